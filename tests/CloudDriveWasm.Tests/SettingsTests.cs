/*
 * Drives the SystemConfigs settings dialog tab by tab through bUnit against one StandInFixture
 * server shared by the class. Each change is checked through the service's settings calls and,
 * where needed, through the server's StandInState. Settings renders the dialog, waits for loading
 * to end and opens a tab; Tab clicks a nav link; Change raises one change event. Paid grants every
 * enable_ role on a Yearly plan and refreshes the static Program.AccountStatus that the plan gates
 * read. When a click's handler waits on a dialog, the test starts the click, answers the dialog,
 * and only then awaits the click.
 */
using AngleSharp.Dom;
using Blazored.Modal;
using Bunit;
using CloudDriveServer;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Components;
using CloudDriveWasm.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

/// <summary>Program.AccountStatus is one static the plan gates read, so these tests run alone.</summary>
[CollectionDefinition(nameof(SettingsTests), DisableParallelization = true)]
public class SettingsCollection { }

/// <summary>
/// Belonging to the named collection is what applies its DisableParallelization setting to this
/// class.
/// </summary>
[Collection(nameof(SettingsTests))]
public class SettingsTests : IClassFixture<StandInFixture>
{
    /// <summary>
    /// Shared by every test in the class through IClassFixture; each test signs in on its own
    /// before touching settings.
    /// </summary>
    private readonly StandInFixture standIn;

    public SettingsTests(StandInFixture standIn) => this.standIn = standIn;

    /// <summary>
    /// Upper bound for each wait in this class, covering settings loads and the saves that follow
    /// changes.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The server's own state, taken from the fixture app's services, lets tests set plans, find
    /// accounts and read the log folder directly.
    /// </summary>
    private StandInState State => standIn.App.Services.GetRequiredService<StandInState>();

    private static IElement Button(IRenderedComponent<CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("button").Last(b => b.TextContent.Trim() == text);

    /// <summary>
    /// Find takes the first match for the selector and throws if there is none; the change event
    /// carries the value the bound field saves.
    /// </summary>
    private static Task Change(IRenderedComponent<CascadingBlazoredModal> cut, string selector, object value) =>
        cut.Find(selector).ChangeAsync(new ChangeEventArgs { Value = value });

    /// <summary>SystemConfigs with its settings loaded, on the given tab.</summary>
    private static async Task<IRenderedComponent<CascadingBlazoredModal>> Settings(AppTestContext ctx, string tab = "General")
    {
        var cut = ctx.RenderInModalHost<SystemConfigs>();
        // Tabs are looked up only after the loading text is gone, when the settings have arrived.
        cut.WaitForAssertion(() => Assert.DoesNotContain("Loading settings...", cut.Markup), Wait);
        await Tab(cut, tab);
        return cut;
    }

    /// <summary>
    /// Clicks the first nav link whose trimmed text equals the tab name; Settings passes General by
    /// default.
    /// </summary>
    private static Task Tab(IRenderedComponent<CascadingBlazoredModal> cut, string tab) =>
        cut.FindAll(".nav-link").First(b => b.TextContent.Trim() == tab).ClickAsync(new());

    private async Task<AppTestContext> Paid()
    {
        var ctx = await AppTestContext.SignedIn(standIn);
        // Grants each basic role whose key starts with enable_, each with the value 1, on a Yearly
        // plan ending 30 days from now.
        State.SetPlan(ctx.User, "Yearly", DateTime.Now.AddDays(30), StandInState.BasicRoles().Keys.Where(k => k.StartsWith("enable_")).ToDictionary(k => k, _ => (int?)1));
        // The UI reads the plan gates from Program.AccountStatus, so it is refreshed from the
        // service after the server-side change.
        await Program.AccountStatus.Update(ctx.Service);
        return ctx;
    }

    [Fact]
    public async Task GeneralTabSavesEachSettingAndReadsItBack()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = await Settings(ctx);

        // The device name field is found by its 32-character maxlength.
        await Change(cut, "input[maxlength='32']", "desk-1");
        // Each change is saved as it happens; the single GetSystemSettings read after the four
        // changes checks all of them.
        await Change(cut, ".tab-content input[type=number]", "300");
        // The second text input on the tab is the temporary file location.
        await cut.FindAll(".tab-content input[type=text]")[1].ChangeAsync(new ChangeEventArgs { Value = "/tmp/uploads" });
        await Change(cut, "#updateChannelBeta", true);

        var saved = await ctx.Service.GetSystemSettings();
        Assert.Equal(("desk-1", 300ul, "/tmp/uploads", UpdateChannel.Beta), (saved.DeviceName, saved.DirCacheTimeToLiveSecs, saved.TempFileLocation, saved.UpdateChannel));
        // Switching away and back re-renders General from the saved values, which the two checks
        // below read from the markup.
        await Tab(cut, "Logs");
        await Tab(cut, "General");
        Assert.Equal("desk-1", cut.Find("input[maxlength='32']").GetAttribute("value"));
        Assert.True(cut.Find("#updateChannelBeta").HasAttribute("checked"));
    }

    [Fact]
    public async Task RoleGatedSettingsAskForAnUpgradeOnTheBasicPlan()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = await Settings(ctx);
        // On the basic plan the General tab shows two upgrade buttons in place of gated controls,
        // and no dir cache persistence switch.
        Assert.Equal(2, cut.FindAll("button").Count(b => b.TextContent == "Upgrade plan to enable"));
        Assert.Empty(cut.FindAll("#dirCachePersistence"));

        await Tab(cut, "Download/Upload");
        Assert.Equal(2, cut.FindAll("button").Count(b => b.TextContent == "Upgrade plan to enable"));

        // Left unawaited, as the upgrade dialog stays open; the test waits for a modal titled
        // Membership instead.
        _ = Button(cut, "Upgrade plan to enable").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Contains("Membership", cut.FindAll(".blazored-modal-title").Select(t => t.TextContent)), Wait);
    }

    [Fact]
    public async Task PaidPlanSavesDirCachePersistenceAndTheProcessBlackList()
    {
        using var ctx = await Paid();
        var cut = await Settings(ctx);

        await Change(cut, "#dirCachePersistence", true);
        // Typed text is taken as it is typed: Enter adds it, as the + button does.
        await cut.Find("input[placeholder='Add new item...']").InputAsync(new ChangeEventArgs { Value = "backup.exe" });
        // Pressing Enter adds backup.exe to the list.
        await cut.Find("input[placeholder='Add new item...']").KeyPressAsync(new Microsoft.AspNetCore.Components.Web.KeyboardEventArgs { Key = "Enter" });
        await cut.Find("input[placeholder='Add new item...']").InputAsync(new ChangeEventArgs { Value = "indexer" });
        // The + button adds indexer the same way.
        await cut.Find(".add-button").ClickAsync(new());
        // The first badge's delete removes backup.exe, so only indexer is saved.
        await cut.FindAll(".badge-delete")[0].ClickAsync(new());

        var saved = await ctx.Service.GetSystemSettings();
        Assert.True(saved.DirCachePersistence);
        Assert.Equal(new[] { "indexer" }, saved.ProcessBlackList);
    }

    [Fact]
    public async Task DownloadTabSavesRatesTaskCountsAndIgnoredExtensionsAndATaskCountOverFiveCanBeDeclined()
    {
        using var ctx = await Paid();
        var cut = await Settings(ctx, "Download/Upload");

        // The download rate keeps the unit its select already shows; the saved 1536 KB/s below is
        // 1.5 × 1024.
        await cut.FindAll(".tab-content input[type=number]")[0].ChangeAsync(new ChangeEventArgs { Value = "1.5" });
        // The second select is the upload rate's unit; with KB/s chosen, 300 is saved as 300.
        await cut.FindAll(".tab-content select")[1].ChangeAsync(new ChangeEventArgs { Value = "KB/s" });
        await cut.FindAll(".tab-content input[type=number]")[1].ChangeAsync(new ChangeEventArgs { Value = "300" });
        // After these changes a warning triangle shows on a tab link.
        Assert.NotEmpty(cut.FindAll(".nav-link .fa-exclamation-triangle"));
        await Change(cut, "#maxPreProcessTasksInput", "3");
        // The fifth number input on the tab holds UploadDelaySecs, saved as 30.
        await cut.FindAll(".tab-content input[type=number]")[4].ChangeAsync(new ChangeEventArgs { Value = "30" });
        await cut.Find("input[placeholder='Add new item...']").InputAsync(new ChangeEventArgs { Value = ".part" });
        await cut.Find(".add-button").ClickAsync(new());

        // Read before the declined change, to compare both the reset field and the stored value
        // afterwards.
        var original = (await ctx.Service.GetSystemSettings()).MaxProcessTasks;
        // A count over five asks for confirmation, so the change is started unawaited and finishes
        // only after the dialog is answered.
        var declined = cut.Find("#maxProcessTasksInput").ChangeAsync(new ChangeEventArgs { Value = "8" });
        cut.WaitForAssertion(() => Button(cut, "No, Cancel"), Wait);
        await Button(cut, "No, Cancel").ClickAsync(new());
        await declined;
        // Declining calls resetInputValue with the input's id and the stored count, putting the
        // old number back into the field.
        var reset = ctx.JSInterop.VerifyInvoke("resetInputValue");
        Assert.Equal(new object[] { "maxProcessTasksInput", original }, reset.Arguments);
        Assert.Equal(original, (await ctx.Service.GetSystemSettings()).MaxProcessTasks);

        var accepted = cut.Find("#maxProcessTasksInput").ChangeAsync(new ChangeEventArgs { Value = "8" });
        cut.WaitForAssertion(() => Button(cut, "Yes, Continue"), Wait);
        await Button(cut, "Yes, Continue").ClickAsync(new());
        await accepted;

        var saved = await ctx.Service.GetSystemSettings();
        // Download 1.5 × 1024 = 1536, upload 300, pre-process tasks 3, process tasks 8 after the
        // accepted dialog, and upload delay 30.
        Assert.Equal((1536d, 300d, 3ul, 8ul, 30ul), (saved.MaxDownloadSpeedKBytesPerSecond, saved.MaxUploadSpeedKBytesPerSecond, saved.MaxPreProcessTasks, saved.MaxProcessTasks, saved.UploadDelaySecs));
        Assert.Equal(new[] { ".part" }, saved.UploadIgnoredExtensions);
    }

    [Fact]
    public async Task LogsTabSavesTheLevelsAndListsTheLogFiles()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cut = await Settings(ctx, "Logs");

        // Each of the three level selects saves on change, checked together by the read below.
        await Change(cut, "#fileLogLevel", "Debug");
        await Change(cut, "#terminalLogLevel", "Warn");
        await Change(cut, "#backupLogLevel", "Error");

        var saved = await ctx.Service.GetSystemSettings();
        Assert.Equal((LogLevel.Debug, LogLevel.Warn, LogLevel.Error), (saved.FileLogLevel, saved.TerminalLogLevel, saved.BackupLogLevel));
        // A second dialog reloads the settings; its Logs tab lists the log files, among them
        // daemon.log.
        var reopened = await Settings(ctx, "Logs");
        reopened.WaitForAssertion(() => Assert.Contains("daemon.log", reopened.Find("table").TextContent), Wait);
        // The settings change was also written to daemon.log in the server's LogFolder.
        Assert.Contains("system settings changed", File.ReadAllText(Path.Combine(State.LogFolder, "daemon.log")));
    }

    [Fact]
    public async Task AccountTabRefusesEmptyOrMismatchedFieldsAndChangesPasswordAndEmail()
    {
        // SignIn also returns the password, which the account forms need, so the context is built
        // from the service and user by hand.
        var (service, user, password) = await standIn.SignIn();
        using var ctx = new AppTestContext(service, user);
        var cut = await Settings(ctx, "Account");
        // The account record is held, so later checks see the password and name that the forms
        // change.
        var account = State.FindAccount(user);

        // Fills the inputs of the form with the given index in order, then submits it.
        async Task Fill(int form, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                await cut.FindAll("form")[form].QuerySelectorAll("input")[i].ChangeAsync(new ChangeEventArgs { Value = values[i] });
            await cut.FindAll("form")[form].SubmitAsync();
        }

        // Form 0 changes the password: current, new, confirmation; a mismatched confirmation
        // leaves a validation message.
        await Fill(0, password, "new-secret", "other-secret");
        Assert.NotEmpty(cut.FindAll("form")[0].QuerySelectorAll(".validation-message"));
        // Form 1 changes the email: new email, confirmation, password; empty email fields are
        // refused.
        await Fill(1, "", "", password);
        Assert.NotEmpty(cut.FindAll("form")[1].QuerySelectorAll(".validation-message"));
        // Neither refused form changed the account's password or name.
        Assert.True(StandInState.CheckPassword(account, password));
        Assert.Equal(user, account.Name);

        await Fill(0, password, "new-secret", "new-secret");
        cut.WaitForAssertion(() => Assert.Contains("Password changed", cut.Find(".alert-success").TextContent), Wait);
        Assert.True(StandInState.CheckPassword(account, "new-secret"));

        // The account's Name holds the email address, so the new address is the old one with n in
        // front.
        var newEmail = "n" + user;
        await Fill(1, newEmail, newEmail, "new-secret");
        cut.WaitForAssertion(() => Assert.Contains("Email changed successfully", cut.FindAll(".alert-success").Last().TextContent), Wait);
        Assert.Equal(newEmail, account.Name);
    }

    [Fact]
    public async Task WebDavTabSetsTheServerAndItsAccessAndHidesUsersOnTheBasicPlan()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // Starts from a disabled server, so the status button turns it on.
        await ctx.Service.SetDavServerConfig(enableDavServer: false);
        var cut = await Settings(ctx, "WebDAV");
        cut.WaitForAssertion(() => cut.Find(".status-button"), Wait);

        await cut.Find(".status-button").ClickAsync(new());
        // The server URL shown is the fixture's address without its trailing slash, plus /dav/.
        cut.WaitForAssertion(() => Assert.Equal(standIn.Url.TrimEnd('/') + "/dav/", cut.Find(".server-url code").TextContent), Wait);
        await cut.Find(".server-url button").ClickAsync(new());
        // The copy button passes that same URL to the clipboard's writeText call.
        Assert.Equal(standIn.Url.TrimEnd('/') + "/dav/", ctx.JSInterop.VerifyInvoke("navigator.clipboard.writeText").Arguments[0]);
        await Change(cut, "#cloudDriveAccountEnabled", true);
        await Change(cut, "#cloudDriveAccountRootPath", "/docs");
        await Change(cut, "#cloudDriveAccountReadonly", true);
        await Change(cut, "#anonymousEnabled", true);
        await Change(cut, "#anonymousRootPath", "/public");
        // A path the server refuses leaves the field showing the one it holds.
        await Change(cut, "#anonymousRootPath", "public");
        Assert.Equal("/public", cut.Find("#anonymousRootPath").GetAttribute("value"));
        await Change(cut, "#anonymousReadonly", true);

        var config = await ctx.Service.GetWebDavServerConfig();
        Assert.Equal((true, true, "/docs", true, true, "/public", true),
            (config.DavServerEnabled, config.EnableClouddriveAccount, config.ClouddriveAccountRootPath, config.ClouddriveAccountReadOnly, config.EnableAnonymousAccess, config.AnonymousRootPath, config.AnonymousReadOnly));
        // On the basic plan the users section offers a plan upgrade instead of the user list.
        Assert.Contains("Upgrade Plan", cut.Find(".users-section").TextContent);

        await cut.Find(".status-button").ClickAsync(new());
        // A second click on the status button turns the server off again.
        Assert.False((await ctx.Service.GetWebDavServerConfig()).DavServerEnabled);
    }

    [Fact]
    public async Task WebDavUsersAreAddedEditedToggledAndDeletedAfterConfirming()
    {
        using var ctx = await Paid();
        // Starts with the server on, so the users section is shown.
        await ctx.Service.SetDavServerConfig(enableDavServer: true);
        var cut = await Settings(ctx, "WebDAV");
        cut.WaitForAssertion(() => cut.Find(".users-section"), Wait);

        // Left unawaited: the handler only returns once the user dialog is closed.
        var adding = Button(cut, "Add User").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.True(cut.FindAll(".user-form input").Count >= 3), Wait);
        await cut.FindAll(".user-form input")[0].InputAsync(new ChangeEventArgs { Value = "alice" });
        await cut.FindAll(".user-form input")[1].InputAsync(new ChangeEventArgs { Value = "pw" });
        await cut.FindAll(".user-form input")[2].InputAsync(new ChangeEventArgs { Value = "media" });
        // A root path without a leading slash keeps the save button disabled.
        Assert.True(cut.Find(".modal-footer .btn-primary").HasAttribute("disabled"));
        await cut.FindAll(".user-form input")[2].InputAsync(new ChangeEventArgs { Value = "/media" });
        await cut.Find(".modal-footer .btn-primary").ClickAsync(new());
        await adding;
        cut.WaitForAssertion(() => Assert.Equal("alice", cut.Find(".user-name").TextContent), Wait);

        // Editing opens the same form; awaiting editing after Save lets the list refresh.
        var editing = cut.Find("button[title='Edit User']").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.True(cut.FindAll(".user-form input").Count >= 3), Wait);
        await cut.FindAll(".user-form input")[2].InputAsync(new ChangeEventArgs { Value = "/music" });
        await Change(cut, "#readOnlySwitch", true);
        await cut.Find(".modal-footer .btn-primary").ClickAsync(new());
        await editing;
        cut.WaitForAssertion(() => Assert.Equal("/music", cut.Find(".user-path code").TextContent), Wait);
        // Disable clears Enabled, and the row's button becomes Enable.
        await cut.Find("button[title='Disable']").ClickAsync(new());
        cut.WaitForAssertion(() => cut.Find("button[title='Enable']"), Wait);
        var user = (await ctx.Service.GetWebDavServerConfig()).Users.Single();
        Assert.Equal(("/music", true, false), (user.RootPath, user.ReadOnly, user.Enabled));

        // Delete User opens a confirmation, and its Delete button lets the pending handler finish.
        var deleting = cut.Find("button[title='Delete User']").ClickAsync(new());
        await Button(cut, "Delete").ClickAsync(new());
        await deleting;
        cut.WaitForAssertion(() => Assert.Contains("No WebDAV users configured", cut.Markup), Wait);
        Assert.Empty((await ctx.Service.GetWebDavServerConfig()).Users);
    }

    [Fact]
    public async Task WebhooksAreAddedFromTheTemplateEditedAndRemovedAndAnEmptyNameIsRefused()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // Every confirm call returns true, so Remove goes through without a dialog to answer.
        ctx.JSInterop.Setup<bool>("confirm", _ => true).SetResult(true);
        var cut = await Settings(ctx, "WebHook");

        await Button(cut, "Add Webhook").ClickAsync(new());
        // A new webhook starts from a template containing a url key, read from the value attribute
        // or, failing that, the text.
        Assert.Contains("\"url\"", cut.Find("textarea").GetAttribute("value") ?? cut.Find("textarea").TextContent);
        // A name of only spaces is refused with a JS alert, and nothing is saved.
        await Change(cut, "input[placeholder='Enter file name']", "  ");
        await Button(cut, "Save").ClickAsync(new());
        ctx.JSInterop.VerifyInvoke("alert");
        Assert.Empty(await ctx.Service.GetWebhookList());

        await Change(cut, "input[placeholder='Enter file name']", "notify");
        await Button(cut, "Save").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Contains("notify", cut.Find("tbody").TextContent), Wait);
        Assert.True((await ctx.Service.GetWebhookList()).Single().IsValid);

        await Button(cut, "Edit").ClickAsync(new());
        // Text that is not JSON is still saved as written, and its row is marked with a warning.
        await Change(cut, "textarea", "not json");
        await Button(cut, "Save").ClickAsync(new());
        cut.WaitForAssertion(() => cut.Find("tbody .text-warning"), Wait);
        Assert.Equal("not json", (await ctx.Service.GetWebhookList()).Single().Content);

        await Button(cut, "Remove").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
        Assert.Empty(await ctx.Service.GetWebhookList());
    }

    [Fact]
    public async Task TooltipShowsOnHoverOnWideScreensAndOpensAPanelOnClick()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // The width check passed to eval returns true, so the component treats the screen as wide.
        ctx.JSInterop.Setup<bool>("eval", "window.innerWidth > 768").SetResult(true);
        var cut = ctx.Render<MobileTooltip>(p => p.Add(t => t.Text, "Save dir cache to local disk"));

        await cut.Find(".mobile-tooltip-icon").MouseEnterAsync(new());
        await cut.Find(".mobile-tooltip-icon").MouseLeaveAsync(new());
        // On a wide screen, hovering in and out calls the showTooltip and hideTooltip JS
        // functions.
        ctx.JSInterop.VerifyInvoke("showTooltip");
        ctx.JSInterop.VerifyInvoke("hideTooltip");

        // A click opens a panel with a backdrop and the text; the close button removes the panel's
        // content.
        await cut.Find(".mobile-tooltip-icon").ClickAsync(new());
        cut.WaitForAssertion(() => cut.Find(".mobile-tooltip-backdrop"), Wait);
        Assert.Equal("Save dir cache to local disk", cut.Find(".mobile-tooltip-text").TextContent);
        await cut.Find(".mobile-tooltip-close").ClickAsync(new());
        Assert.Empty(cut.FindAll(".mobile-tooltip-content"));
    }
}
