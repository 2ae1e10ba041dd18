using AngleSharp.Dom;
using Bunit;
using CloudDriveServer;
using CloudDrivePushMessage = CloudDriveSrv.Protos.CloudDrivePushMessage;
using CloudDriveWasm.Client;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

/// <summary>Runs alone: the pages read the static Program.AccountStatus, which other classes' sign-ins replace.</summary>
[CollectionDefinition(nameof(AccountTests), DisableParallelization = true)]
public class AccountTestsCollection { }

/// <summary>
/// This attribute ties the class to the definition above. Without it the tests would run alongside
/// other classes, whose sign-ins replace Program.AccountStatus while a page is reading it.
/// </summary>
[Collection(nameof(AccountTests))]
public class AccountTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public AccountTests(StandInFixture standIn)
    {
        // DefaultWaitTimeout is static, so setting it here also lengthens the waits of every other
        // bunit context in the process.
        this.standIn = standIn;
        // The pages wait on real calls to the stand-in; bunit's 1 s default is short on a busy machine.
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(30);
    }

    /// <summary>
    /// This is the state object the daemon's own calls read and change, so edits made here are seen
    /// by the pages.
    /// </summary>
    private StandInState State => standIn.App.Services.GetRequiredService<StandInState>();

    /// <summary>
    /// Last with a predicate throws when no button matches. Where the same text appears more than
    /// once, the match that comes last in the markup is clicked.
    /// </summary>
    private static IElement Button(IRenderedComponent<Blazored.Modal.CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("button").Last(b => b.TextContent.Trim() == text);

    /// <summary>Renders Membership and waits until it has loaded (the referral code comes last).</summary>
    private IRenderedComponent<Blazored.Modal.CascadingBlazoredModal> OpenMembership(AppTestContext ctx)
    {
        var cut = ctx.RenderInModalHost<Membership>();
        // The referral code is eight hex characters made when the account is added, so finding it
        // in the markup shows the account data has arrived.
        cut.WaitForAssertion(() => Assert.Contains(State.FindAccount(ctx.User).ReferralCode, cut.Markup));
        return cut;
    }

    /// <summary>Fills the form's inputs in order (each change re-renders, so they are found again each time).</summary>
    private static void Fill(IRenderedComponent<Blazored.Modal.CascadingBlazoredModal> cut, params string[] values)
    {
        // Each input is looked up again by index because every Change re-renders the form and
        // leaves earlier element references stale.
        for (int i = 0; i < values.Length; i++)
            cut.FindAll("form input")[i].Change(values[i]);
    }

    [Fact]
    public async Task MembershipShowsTheAccountAndPlansAndJoiningIsRefused()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = OpenMembership(ctx);
        Assert.Contains("Yearly", cut.Markup);
        Assert.Contains(ctx.User, cut.Markup);
        Assert.Contains(Program.BasicPlanString, cut.Markup);

        cut.FindAll("button").First(b => b.TextContent == "Join").Click();

        cut.WaitForAssertion(() => Assert.Contains("Plans can't be joined", cut.Find(".alert").TextContent));
        Assert.Equal(Program.BasicPlanString, (await ctx.Service.GetAccountStatus()).AccountPlan);
    }

    [Fact]
    public async Task CouponAndActivationCodesAreRefusedAndAPaidPlanSetByATestShows()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        foreach (var (placeholder, button) in new[] { ("Coupon code", "Check"), ("Activation code", "Activate") })
        {
            // A fresh Membership page is opened for each code so that the first refusal's alert
            // can't satisfy the second wait.
            var cut = OpenMembership(ctx);
            cut.Find($"input[placeholder='{placeholder}']").Change("CODE-1");
            Button(cut, button).Click();
            cut.WaitForAssertion(() => Assert.Contains("Plans can't be joined", cut.Find(".alert").TextContent));
        }

        // The page shows the end date as a local yyyy-MM-dd day, so local time is used here too.
        var end = DateTime.Now.AddDays(30);
        State.SetPlan(ctx.User, "Yearly", end, null);
        var paid = OpenMembership(ctx);
        Assert.Contains(end.ToString("yyyy-MM-dd"), paid.Markup);
        Assert.DoesNotContain(Program.BasicPlanString, paid.Markup);
    }

    [Fact]
    public async Task UpgradePromptOpensMembership()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = ctx.Render<Blazored.Modal.CascadingBlazoredModal>();
        var modal = ctx.Services.GetRequiredService<Blazored.Modal.Services.IModalService>();
        var p = new Blazored.Modal.ModalParameters();
        p.Add(nameof(UpgradeUserPlan.Content), "Only one mount point on this plan.");
        await cut.InvokeAsync(() => modal.Show<UpgradeUserPlan>("Upgrade your membership", p));

        Button(cut, "Check membership").Click();

        cut.WaitForAssertion(() => Assert.Contains("Yearly", cut.Markup));
        // A single modal title shows that the upgrade prompt closed and Membership took its place,
        // rather than stacking over it.
        Assert.Equal(new[] { "Membership" }, cut.FindAll(".blazored-modal-title").Select(t => t.TextContent));
    }

    [Fact]
    public async Task BalanceLogListsTheAccountsChanges()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        State.AddBalance(ctx.User, 12.5, "alipay");

        var cut = ctx.Render<BalanceLogManager>();

        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("tbody tr")));
        var cells = cut.FindAll("tbody td").Select(c => c.TextContent).ToList();
        // The first cell is skipped. The next three are the signed change, the balance after it
        // and the source label, so "alipay" must show as "AliPay".
        Assert.Equal(new[] { "+12.50", "12.5", "AliPay" }, cells.Skip(1).Take(3));
    }

    [Fact]
    public async Task TransferMovesTheBalanceToTheOtherAccount()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var to = "to" + Guid.NewGuid().ToString("N")[..8] + "@example.com";
        Assert.True((await CloudDriveService.RegisterToServer(standIn.Url, to, "secret")).Success);
        State.AddBalance(ctx.User, 20);
        var cut = OpenMembership(ctx);
        Assert.Contains("20.00", cut.Markup);

        Button(cut, "Transfer balance").Click();
        cut.WaitForAssertion(() => cut.Find("form"));
        // The inputs are the recipient, the recipient again, the amount and the sender's password,
        // in that order. Moving 7.5 from 20 leaves the 12.50 waited for below.
        Fill(cut, to, to, "7.5", "secret-" + ctx.User);
        cut.Find("form input[type=checkbox]").Change(true);
        cut.Find("form").Submit();

        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("form")));
        cut.WaitForAssertion(() => Assert.Contains("12.50", cut.Markup));
        Assert.Equal(7.5, State.FindAccount(to).Balance);
    }

    [Fact]
    public async Task TransferIsRefusedOverTheBalanceAndWithAWrongPassword()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var to = "to" + Guid.NewGuid().ToString("N")[..8] + "@example.com";
        Assert.True((await CloudDriveService.RegisterToServer(standIn.Url, to, "secret")).Success);
        State.AddBalance(ctx.User, 5);
        // TransferBalance reads the static account status, so that status is refreshed to hold the
        // balance of 5 before the page renders.
        await Program.AccountStatus.Update(ctx.Service);
        var cut = ctx.RenderInModalHost<TransferBalance>();

        // An amount of 6 is over the balance of 5, so the balance refusal comes before the
        // password is checked.
        Fill(cut, to, to, "6", "wrong");
        cut.Find("form input[type=checkbox]").Change(true);
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Contains("Insufficient balance", cut.Markup));

        // An amount of 5 equals the balance and passes the balance check, since only amounts above
        // it are refused. That leaves the wrong password as the next refusal.
        cut.FindAll("form input")[2].Change("5");
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Contains("Incorrect password", cut.Markup));
        // Neither refusal moved anything: the sender still has 5 and the recipient still has 0.
        Assert.Equal(5, State.FindAccount(ctx.User).Balance);
        Assert.Equal(0, State.FindAccount(to).Balance);
    }

    [Fact]
    public async Task ChangeEmailRenamesTheAccountAndAWrongPasswordIsShown()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var newEmail = "n" + Guid.NewGuid().ToString("N")[..8] + "@example.org";
        var cut = OpenMembership(ctx);
        Button(cut, "Change Email").Click();
        cut.WaitForAssertion(() => cut.Find("form"));

        Fill(cut, newEmail, "wrong");
        cut.Find("form input[type=checkbox]").Change(true);
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Contains("Incorrect password", cut.Markup));

        // The refused submit may still be rendering: the new password is typed until it shows.
        cut.WaitForAssertion(() =>
        {
            // The value is typed only when it is not already there, so a retry doesn't fire
            // another change that re-renders the form.
            if (cut.FindAll("form input")[1].GetAttribute("value") != "secret-" + ctx.User)
                cut.FindAll("form input")[1].Change("secret-" + ctx.User);
            Assert.Equal("secret-" + ctx.User, cut.FindAll("form input")[1].GetAttribute("value"));
        });
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("form")));
        cut.WaitForAssertion(() => Assert.Contains(newEmail, cut.Markup));
        // The rename keeps the same account object, so the signed-in token still works and now
        // reports the new name.
        Assert.Equal(newEmail, (await ctx.Service.GetAccountStatus()).UserName);
    }

    [Fact]
    public async Task OnlineDevicesListsTokensAndSignsOneOut()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var other = new CloudDriveService();
        // A second sign-in to the same account gives the devices list its second row, which the
        // button in row index 1 signs out.
        Assert.True(await other.CreateClient(standIn.Url, ctx.User, "secret-" + ctx.User));

        var pushed = new List<CloudDrivePushMessage>();
        // The push stream is opened before the sign-out so that the ForceExit message has a
        // listener. The stream's task ends after that message.
        var push = other.PushMessage(async m => { lock (pushed) pushed.Add(m); }, CancellationToken.None);

        var cut = ctx.Render<OnlineDevices>();
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        cut.FindAll("tbody tr button")[1].Click();

        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("tbody tr")));
        await push.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(CloudDrivePushMessage.Types.MessageType.ForceExit, pushed.Last().MessageType);
        // The signed-out client's token is refused, while the next call checks that the page's own
        // token still works.
        var ex = await Assert.ThrowsAsync<RpcException>(() => other.GetAccountStatus());
        Assert.Equal(StatusCode.Unauthenticated, ex.StatusCode);
        await ctx.Service.GetAccountStatus();
    }

    [Fact]
    public async Task SystemStatusShowsRuntimeSaysNoUpdateAndRestarts()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = ctx.RenderInModalHost<SystemStatus>();
        cut.WaitForAssertion(() => Assert.Contains("Daemon stand-in", cut.Markup));
        Assert.Contains("No update available", cut.Find(".update-status").TextContent);

        Button(cut, "Check Update").Click();
        cut.WaitForAssertion(() => Assert.Contains("No update available", cut.Find(".update-status").TextContent));
        Assert.DoesNotContain(cut.FindAll("button"), b => b.TextContent == "Update");

        // Waiting just over a second guarantees the shown uptime, at one-second resolution, is no
        // longer zero before the restart resets it.
        await Task.Delay(1100);
        Button(cut, "Refresh").Click();
        cut.WaitForAssertion(() => Assert.NotEqual("0.00:00:00", cut.Find(".uptime").TextContent));
        Button(cut, "Restart Service").Click();
        // The confirm dialog renders asynchronously, so the click is retried until its Yes button
        // exists.
        cut.WaitForAssertion(() => Button(cut, "Yes").Click());
        cut.WaitForAssertion(() => Assert.Equal("0.00:00:00", cut.Find(".uptime").TextContent));
    }

    [Fact]
    public async Task SystemStatusConfirmsTheEmailWithTheSentCodeAfterAWrongOne()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = ctx.RenderInModalHost<SystemStatus>();
        cut.WaitForAssertion(() => cut.Find(".uptime"));
        // The click is awaited so the code is stored on the account before it is read below.
        await Button(cut, "Send Confirm Code").ClickAsync(new());

        cut.Find("input[placeholder='Confirm Code']").Change("wrong");
        Button(cut, "Confirm Email").Click();
        cut.WaitForAssertion(() => Assert.Contains("Invalid confirm code", cut.Markup));

        // The flag is cleared first, so the final assertion shows it was the confirmation that set
        // it.
        Program.AccountStatusChanged = false;
        cut.Find("input[placeholder='Confirm Code']").Change(State.FindAccount(ctx.User).ConfirmCode);
        Button(cut, "Confirm Email").Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("input[placeholder='Confirm Code']")));
        Assert.True(State.FindAccount(ctx.User).EmailConfirmed);
        Assert.True(Program.AccountStatusChanged);
    }
}
