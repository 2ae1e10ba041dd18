/*
 * Drives the app's Blazor shell through bUnit against the server that StandInFixture runs in
 * process. It covers the Login dialog (register, sign in, wrong password, reset by e-mail code),
 * MainLayout reconnecting from a token saved in localStorage, logout and a refused call bringing
 * back sign-in, the top bar's version and push updates, the toast, account renaming and a page
 * hosted in the layout. Each test builds its own AppTestContext. ShowLogin opens Login through
 * IModalService inside a CascadingBlazoredModal, and RenderLayout feeds MainLayout a serialized
 * GrpcServers list through the mocked localStorage.getItem call. Fresh random account names keep
 * the tests apart on the one shared server.
 */
using System.Text.Json;
using Blazored.Modal;
using Blazored.Modal.Services;
using Bunit;
using CloudDriveServer;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

/// <summary>
/// All tests in the class share one running server through IClassFixture, so each test registers
/// its own account rather than relying on a clean server.
/// </summary>
public class ShellTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public ShellTests(StandInFixture standIn) => this.standIn = standIn;

    private static string NewUser() => "u" + Guid.NewGuid().ToString("N")[..8] + "@example.com";

    /// <summary>
    /// Resolved from the server's own service container, so a test can read accounts, mint reset
    /// codes and push messages straight into the server's memory.
    /// </summary>
    private StandInState State => standIn.App.Services.GetRequiredService<StandInState>();

    /// <summary>Shows the Login page the way MainLayout does and returns the host and its result.</summary>
    private static async Task<(IRenderedComponent<CascadingBlazoredModal> host, Task<ModalResult> result)> ShowLogin(AppTestContext ctx, string url)
    {
        var host = ctx.Render<CascadingBlazoredModal>();
        var parameters = new ModalParameters();
        parameters.Add(nameof(Login.ServerUrl), url);
        // Stays null until the dispatcher runs the lambda below; awaiting InvokeAsync guarantees
        // it is set before it is returned.
        Task<ModalResult> result = null;
        // Show must run on the renderer's dispatcher, hence InvokeAsync; only the Result task is
        // kept, not awaited, because it completes only when the dialog closes.
        await host.InvokeAsync(() => { result = ctx.Services.GetRequiredService<IModalService>().Show<Login>("Login", parameters).Result; });
        return (host, result);
    }

    /// <summary>Renders MainLayout connected with a stored token, as after a reload, with Body as its page.</summary>
    private static IRenderedComponent<CascadingBlazoredModal> RenderLayout(AppTestContext ctx, string url, string token, RenderFragment body = null)
    {
        // MainLayout reads its server list from localStorage under the key "grpcservers"; this
        // list names the server as current and keeps the token in the Password field, as it is
        // stored after a reload.
        var servers = new GrpcServers();
        servers.SetCurrentServer(url);
        servers.AddServer(new GrpcServerData { Server = url, Email = ctx.User, Password = token });
        ctx.JSInterop.Setup<string>("localStorage.getItem", "grpcservers").SetResult(JsonSerializer.Serialize(servers));
        // An empty Body fragment is used when none is given, so the layout always has content to
        // render.
        return ctx.Render<CascadingBlazoredModal>(p => p.AddChildContent<MainLayout>(l => l.Add(m => m.Body, body ?? (b => { }))));
    }

    /// <summary>Types into a field until it shows the value: a render still on its way may reset it.</summary>
    private static void Type(IRenderedComponent<CascadingBlazoredModal> host, string selector, int index, string value)
    {
        host.WaitForAssertion(() =>
        {
            // Changes the field only when it differs, so a retry after the value has stuck does
            // not fire another change event.
            if (host.FindAll(selector)[index].GetAttribute("value") != value)
                host.FindAll(selector)[index].Change(value);
            // If a pending render reset the field, this assertion fails and WaitForAssertion runs
            // the block again until the value holds.
            Assert.Equal(value, host.FindAll(selector)[index].GetAttribute("value"));
        });
    }

    [Fact]
    public async Task RegisterOnTheLoginPageThenSignInGivesAWorkingToken()
    {
        // A sign-in followed by Logout(true) runs before the dialog opens, so the test works from
        // a signed-out state.
        var (bound, _, _) = await standIn.SignIn();
        await bound.Logout(true);
        using var ctx = new AppTestContext(new CloudDriveService(), "");
        var (host, result) = await ShowLogin(ctx, standIn.Url);
        var user = NewUser();

        // The btn-info button switches the dialog to registration; waiting for a submit button
        // with the same class confirms the register form is shown.
        host.WaitForElement("button.btn-info").Click();
        host.WaitForElement("button[type=submit].btn-info");
        Type(host, "input", 0, user);
        // The two password fields are the password and its confirmation, so both get the same
        // value.
        Type(host, "input[type=password]", 0, "pass-1");
        Type(host, "input[type=password]", 1, "pass-1");
        host.Find("form").Submit();
        // Registration is finished once the register submit button is gone; the dialog is then
        // back in sign-in mode with the new address still filled in, so only the password is typed
        // again.
        host.WaitForAssertion(() => Assert.Empty(host.FindAll("button[type=submit].btn-info")), TimeSpan.FromSeconds(30));
        Assert.Equal(user, host.FindAll("input")[0].GetAttribute("value"));
        Type(host, "input[type=password]", 0, "pass-1");
        host.Find("form").Submit();

        // The dialog's result data is the token, and a fresh service accepting it proves the
        // server issued a working one.
        var token = (string)(await result.WaitAsync(TimeSpan.FromSeconds(30))).Data;
        Assert.True(await new CloudDriveService().CreateClient(standIn.Url, token));
    }

    [Fact]
    public async Task WrongPasswordOnTheLoginPageShowsTheErrorAndKeepsTheDialog()
    {
        var (bound, user, _) = await standIn.SignIn();
        await bound.Logout(true);
        using var ctx = new AppTestContext(new CloudDriveService(), user);
        var (host, result) = await ShowLogin(ctx, standIn.Url);

        // Login renders asynchronously, so the test waits for the password field before typing.
        host.WaitForElement("input[type=password]");
        Type(host, "input[type=password]", 0, "wrong");
        Type(host, "input", 0, user);
        host.Find("form").Submit();

        // The server's error text appears inside the dialog, and the still-pending result shows
        // the dialog did not close.
        host.WaitForAssertion(() => Assert.Contains("invalid user name or password", host.Markup), TimeSpan.FromSeconds(30));
        Assert.False(result.IsCompleted);
    }

    [Fact]
    public async Task ResetByEmailCodeAfterConfirmingSetsTheNewPassword()
    {
        // An address on a country-code domain.
        var user = NewUser().Replace(".com", ".de");
        // The account is registered with the static call rather than through the dialog, so the
        // test starts from an existing account with a known old password.
        await CloudDriveService.RegisterToServer(standIn.Url, user, "old-pass");
        using var ctx = new AppTestContext(new CloudDriveService(), user);
        var (host, _) = await ShowLogin(ctx, standIn.Url);

        // btn-danger opens the reset path; the text input takes the address and the btn-primary
        // button asks the server to send a code.
        host.WaitForElement("button.btn-danger").Click();
        host.WaitForElement("input[type=text]").Change(user);
        host.Find("button[class=btn-primary]").Click();
        host.WaitForAssertion(() => Assert.Contains("reset code", host.Markup), TimeSpan.FromSeconds(30));
        // The reset e-mail is a stand-in: the test takes a fresh code from it instead of a mailbox.
        var code = State.NewResetCode(State.FindAccount(user));
        // The code input has no type attribute, which separates it from the two password fields
        // that follow.
        Type(host, "form input:not([type])", 0, code);
        Type(host, "form input[type=password]", 0, "new-pass");
        Type(host, "form input[type=password]", 1, "new-pass");
        host.Find("form").Submit();
        // The reset is only sent after the ConfirmPrompt is accepted.
        host.WaitForComponent<ConfirmPrompt>().Find("button.btn-primary").Click();

        host.WaitForAssertion(() => Assert.Contains("Account has been reset", host.Markup), TimeSpan.FromSeconds(30));
        await CloudDriveService.LoginToServer(standIn.Url, user, "new-pass", false);
        // A client created with the new password proves the reset took effect on the server.
        Assert.True(await new CloudDriveService().CreateClient(standIn.Url, user, "new-pass"));
    }

    [Fact]
    public async Task StoredTokenConnectsTheLayoutAndLogoutReturnsToSignIn()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var host = RenderLayout(ctx, standIn.Url, ctx.Service.GetToken());
        // The TopNavMenu appearing is taken as the sign that the layout connected with the stored
        // token.
        host.WaitForAssertion(() => Assert.NotNull(host.FindComponent<TopNavMenu>()), TimeSpan.FromSeconds(30));
        // Captured before logout so the same token can be tried against the server afterwards.
        var token = ctx.Service.GetToken();

        // Logging out shows the sign-in dialog, which stays open: the call is not awaited.
        _ = host.InvokeAsync(() => Program.MainLayout.OnLogout());

        // Login replaces the menu, and the old token no longer opens a client, so the logout
        // reached the server and not only the page.
        host.WaitForAssertion(() => Assert.NotNull(host.FindComponent<Login>()), TimeSpan.FromSeconds(30));
        Assert.Empty(host.FindComponents<TopNavMenu>());
        Assert.False(await new CloudDriveService().CreateClient(standIn.Url, token));
    }

    [Fact]
    public async Task UnauthenticatedReplyLogsTheAppOut()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var host = RenderLayout(ctx, standIn.Url, ctx.Service.GetToken());
        host.WaitForAssertion(() => Assert.NotNull(host.FindComponent<TopNavMenu>()), TimeSpan.FromSeconds(30));
        // A second service logs the same token out on the server behind the layout's back, so the
        // layout's next call is refused.
        var other = new CloudDriveService();
        await other.CreateClient(standIn.Url, ctx.Service.GetToken());
        await other.Logout(false);

        // Not awaited: the call's own outcome is not under test, only that the refusal brings up
        // Login.
        _ = host.InvokeAsync(() => ctx.Service.FindFileByPath(null, "/"));

        host.WaitForAssertion(() => Assert.NotNull(host.FindComponent<Login>()), TimeSpan.FromSeconds(30));
    }

    [Fact]
    public async Task TopBarShowsVersionAndBasicPlanAttention()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var host = RenderLayout(ctx, standIn.Url, ctx.Service.GetToken());

        // The brand text carries the web version in the form "(Web" + Program.Version + ")".
        host.WaitForAssertion(() => Assert.Contains("(Web" + Program.Version + ")", host.Find(".navbar-brand").TextContent), TimeSpan.FromSeconds(30));
        // A newly registered account makes MembershipNeedsAttention true, which the menu marks
        // with "!".
        Assert.True(Program.MembershipNeedsAttention());
        Assert.Contains("!", host.FindComponent<TopNavMenu>().Markup);

        // Starting the push loop again replaces the running one, and messages still arrive.
        await host.InvokeAsync(() => host.FindComponent<TopNavMenu>().Instance.StartPushTask());
        // Pushes up to 100 times, 300 ms apart (about 30 seconds), because a message sent before
        // the restarted loop is listening may not arrive.
        for (var i = 0; i < 100 && !host.Find(".navbar-brand").TextContent.Contains("9.9.9"); i++)
        {
            State.Push(new CloudDriveSrv.Protos.CloudDrivePushMessage { MessageType = CloudDriveSrv.Protos.CloudDrivePushMessage.Types.MessageType.UpdateStatus, UpdateStatus = new CloudDriveSrv.Protos.UpdateStatus { ClouddriveVersion = "9.9.9" } });
            await Task.Delay(300);
        }
        // The pushed server version is shown ahead of the web version in the brand text.
        Assert.Contains(" 9.9.9(Web", host.Find(".navbar-brand").TextContent);
    }

    [Fact]
    public async Task ToastServiceShowsAndHidesTheToast()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var toast = ctx.Render<Toast>();
        var service = ctx.Services.GetRequiredService<ToastService>();

        // autoHide false keeps the toast up, so it can be checked before HideToast runs.
        await toast.InvokeAsync(() => service.ShowToast("Saved", "all done", ToastLevel.Success, autoHide: false));
        Assert.Contains("all done", toast.Find(".toast-body").TextContent);
        // The Success level shows as the bg-success class on the header.
        Assert.Contains("bg-success", toast.Find(".toast-header").ClassName);

        await toast.InvokeAsync(() => service.HideToast());
        Assert.Empty(toast.FindAll(".toast"));
    }

    [Fact]
    public async Task ChangeEmailAndPasswordPageRenamesTheAccount()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var page = ctx.Render<ChangeEmailAndPassword>();
        var newUser = NewUser();

        // Skips checkboxes, leaving four inputs in order: new e-mail, its confirmation, new
        // password, its confirmation.
        const string inputs = "input:not([type=checkbox])";
        page.FindAll(inputs)[0].Change(newUser);
        page.FindAll(inputs)[1].Change(newUser);
        page.FindAll(inputs)[2].Change("renamed-pass");
        page.FindAll(inputs)[3].Change("renamed-pass");
        page.Find("form").Submit();

        page.WaitForAssertion(() => Assert.Contains("updated successfully", page.Markup), TimeSpan.FromSeconds(30));
        // Signing in with the new address and password proves the account itself was renamed.
        Assert.True(await new CloudDriveService().CreateClient(standIn.Url, newUser, "renamed-pass"));
    }

    [Fact]
    public async Task CounterPageRendersInsideTheLayout()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // Body is a fragment that renders the Counter page as the layout's content.
        var host = RenderLayout(ctx, standIn.Url, ctx.Service.GetToken(), b => { b.OpenComponent<CloudDriveWasm.Client.Pages.Counter>(0); b.CloseComponent(); });

        host.WaitForAssertion(() => Assert.NotNull(host.FindComponent<TopNavMenu>()), TimeSpan.FromSeconds(30));
        host.FindComponent<CloudDriveWasm.Client.Pages.Counter>().Find("button").Click();
        // One click raising the count to 1 shows the page is live inside the layout and not only
        // rendered.
        host.WaitForAssertion(() => Assert.Contains("Current count: 1", host.Markup), TimeSpan.FromSeconds(30));
        Assert.NotNull(host.FindComponent<MainLayout>());
    }
}
