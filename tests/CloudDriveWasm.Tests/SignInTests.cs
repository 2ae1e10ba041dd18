/*
 * Checks the sign-in token at the gRPC level against the fixture's server: a signed-in
 * CloudDriveService can read its account status while a channel without a token is refused as
 * Unauthenticated, a stored token opens a new client while a made-up one does not, and a wrong
 * password makes CreateClient throw Unauthenticated.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;

namespace CloudDriveWasm.Tests;

public class SignInTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public SignInTests(StandInFixture standIn) => this.standIn = standIn;

    [Fact]
    public async Task TokenFromSignInOpensProtectedCallsAndNoTokenIsRefused()
    {
        var (service, user, _) = await standIn.SignIn();

        var status = await service.GetAccountStatus();
        Assert.Equal(user, status.UserName);

        // A bare gRPC-Web channel with no token attached, so the refusal comes from the server's
        // check and not from the client.
        var channel = GrpcChannel.ForAddress(standIn.Url, new GrpcChannelOptions { HttpHandler = new GrpcWebHandler(new HttpClientHandler()) });
        var anonymous = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);
        var refused = await Assert.ThrowsAsync<RpcException>(async () => await anonymous.GetAccountStatusAsync(new Empty()));
        Assert.Equal(StatusCode.Unauthenticated, refused.StatusCode);
    }

    [Fact]
    public async Task StoredTokenIsReusedAndAForgedOneIsRejected()
    {
        var (service, _, _) = await standIn.SignIn();

        // CreateClient with a token alone returns false rather than throwing when the server
        // rejects the token.
        Assert.True(await new CloudDriveService().CreateClient(standIn.Url, service.GetToken()));
        Assert.False(await new CloudDriveService().CreateClient(standIn.Url, "forged-token"));
    }

    [Fact]
    public async Task WrongPasswordGetsNoToken()
    {
        var (_, user, _) = await standIn.SignIn();

        // Unlike the token overload, the password overload throws the server's RpcException.
        var ex = await Assert.ThrowsAsync<RpcException>(() => new CloudDriveService().CreateClient(standIn.Url, user, "wrong"));
        Assert.Equal(StatusCode.Unauthenticated, ex.StatusCode);
    }
}
