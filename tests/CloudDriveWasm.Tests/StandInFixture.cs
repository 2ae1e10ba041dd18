using CloudDriveServer;
using CloudDriveWasm.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;

// The app keeps its session in statics (Program.AccountStatus, Program.MainLayout), as a browser tab
// does, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CloudDriveWasm.Tests;

/// <summary>
/// Starts the daemon stand-in in process on a free port of 127.0.0.1, over a fresh storage root.
/// </summary>
public sealed class StandInFixture : IAsyncLifetime
{
    public WebApplication App { get; private set; }
    public string Url { get; private set; }
    public string StorageRoot { get; } = Path.Combine(Path.GetTempPath(), "clouddrive-tests-" + Guid.NewGuid().ToString("N"));

    public async Task InitializeAsync()
    {
        // The app's channel speaks HTTP/2 outside a browser, so the test server takes cleartext HTTP/2.
        App = StandIn.Build(new[] { "--urls", "http://127.0.0.1:0", "--StorageRoot", StorageRoot, "--Kestrel:EndpointDefaults:Protocols", "Http2" });
        await App.StartAsync();
        Url = App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
    }

    public async Task DisposeAsync()
    {
        await App.StopAsync();
        await App.DisposeAsync();
        // A background task of the stand-in (a backup, a copy) may still be writing in it.
        try { Directory.Delete(StorageRoot, true); } catch (IOException) { }
    }

    /// <summary>Registers a new account and signs the service in the way the Login page does.</summary>
    public async Task<(CloudDriveService service, string user, string password)> SignIn()
    {
        var user = "u" + Guid.NewGuid().ToString("N")[..8] + "@example.com";
        var password = "secret-" + user;
        var registered = await CloudDriveService.RegisterToServer(Url, user, password);
        Assert.True(registered.Success, registered.ErrorMessage);
        Assert.True(await CloudDriveService.LoginToServer(Url, user, password, true));
        var service = new CloudDriveService();
        Assert.True(await service.CreateClient(Url, user, password));
        return (service, user, password);
    }
}
