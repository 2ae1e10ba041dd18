/*
 * Drives the app's mount and cloud-account screens through bUnit against a StandInFixture server,
 * then checks both the rendered markup and what the service reports. A test signs in with
 * AppTestContext.SignedIn and usually adds an account through AddCloud. It then renders a
 * component inside a modal host and clicks through it with the Button, PickTmp and BrowseRoot
 * helpers. Steps that finish asynchronously are awaited with WaitForAssertion or WaitForElement,
 * each bounded by Wait. Calls such as GetMountInfos, GetAllCloudAPIs and RootNames then confirm
 * the state the clicks left behind. Plan limits shape several tests: a second mount point and a
 * third account are both refused.
 */
using AngleSharp.Dom;
using Blazored.Modal;
using Blazored.Modal.Services;
using Bunit;
using Bunit.TestDoubles;
using CloudDriveWasm.Client.Pages;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

/// <summary>
/// The clouds are the stand-in's folders, shared by its accounts, and the plan limits how many
/// there may be, so each test starts a stand-in of its own.
/// </summary>
public class MountsAndCloudsTests : IAsyncLifetime
{
    /// <summary>
    /// xUnit creates a new class instance for every test, so InitializeAsync and DisposeAsync start
    /// and stop a separate server around each test.
    /// </summary>
    private readonly StandInFixture standIn = new();
    /// <summary>
    /// Upper bound for every WaitForAssertion and WaitForElement in this class; only the QR login
    /// test waits longer, on its own task.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    public Task InitializeAsync() => standIn.InitializeAsync();
    public Task DisposeAsync() => standIn.DisposeAsync();

    /// <summary>
    /// Takes the last button whose trimmed text matches, so a dialog's button rendered after the
    /// page's button of the same label is the one clicked; Last throws if no button matches.
    /// </summary>
    private static IElement Button(IRenderedComponent<CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("button").Last(b => b.TextContent.Trim() == text);

    /// <summary>Adds an account through a refresh-token login; gives its cloud folder.</summary>
    private static async Task<SelectableItem> AddCloud(AppTestContext ctx, string token)
    {
        // After the login, the newest account is taken as the last entry of GetAllCloudAPIs, so
        // the helper depends on that list being in order of addition.
        await ctx.Service.LoginAliyunDriveRefreshToken(token, false);
        var api = (await ctx.Service.GetAllCloudAPIs()).Last();
        // The account's folder sits at the root under Name@UserName; FindFileByPath resolves it
        // from there and the result is wrapped as a selectable item with an empty last argument.
        return new SelectableItem(ctx.Service, await ctx.Service.FindFileByPath(null, $"/{api.Name}@{api.UserName}"), "");
    }

    /// <summary>
    /// Lists only the names of the root's direct children, the account folders, so tests can count
    /// and match accounts after logins or deletions.
    /// </summary>
    private static async Task<List<string>> RootNames(AppTestContext ctx) =>
        (await ctx.Service.GetSubFiles(await ctx.Service.FindFileByPath(null, "/"), CancellationToken.None)).Select(f => f.Name).ToList();

    /// <summary>
    /// Renders a bare modal host, then shows T through the registered IModalService, with the type
    /// name as title and each name/value pair as a parameter; Show runs inside InvokeAsync so it
    /// happens on the renderer's dispatcher.
    /// </summary>
    private static async Task<IRenderedComponent<CascadingBlazoredModal>> OpenModal<T>(AppTestContext ctx, params (string name, object value)[] parameters) where T : IComponent
    {
        var cut = ctx.Render<CascadingBlazoredModal>();
        var p = new ModalParameters();
        foreach (var (name, value) in parameters)
            p.Add(name, value);
        await cut.InvokeAsync(() => ctx.Services.GetRequiredService<IModalService>().Show<T>(typeof(T).Name, p));
        return cut;
    }

    /// <summary>In AddMountPoint: Select, pick the machine's /tmp in the folder tree, Select.</summary>
    private static void PickTmp(IRenderedComponent<CascadingBlazoredModal> cut)
    {
        // Opens the folder picker; its tree appears asynchronously, so the next line waits for a
        // node before looking for the tmp entry.
        Button(cut, "Select").Click();
        cut.WaitForElement(".treeview-node", Wait);
        // Single throws if the tree shows no entry, or more than one entry, whose text is exactly
        // tmp.
        cut.FindAll(".filetext").Single(s => s.TextContent == "tmp").Click();
        // The picker's Select button is disabled until the click on tmp registers, so the test
        // waits for the attribute to go before clicking.
        cut.WaitForAssertion(() => Assert.False(cut.Find("button[aria-label=Select]").HasAttribute("disabled")), Wait);
        cut.Find("button[aria-label=Select]").Click();
        // No tree nodes left means the picker has closed and handed the chosen path back to the
        // form.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".treeview-node")), Wait);
    }

    [Fact]
    public async Task MountingTheCurrentFolderOnALocalFolderAndItsRowsUnmountAndDelete()
    {
        // The using disposes the context at the end of the test, before the class's DisposeAsync
        // stops the server.
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        // CurrentDir is the cloud folder to mount; MountData wraps the same service, so the
        // component's writes are visible to GetMountInfos below.
        var cut = ctx.RenderInModalHost<AddMountPoint>(("CurrentDir", cloud), ("MountDataManager", new MountData(ctx.Service)));
        // The checkbox showing up marks the form as rendered and ready for input.
        cut.WaitForElement("input[type=checkbox]", Wait);

        PickTmp(cut);
        // The form proposes the picked folder plus the cloud's name, for example /tmp/ followed by
        // the Name@UserName folder name.
        var mountPoint = "/tmp/" + cloud.Name;
        cut.WaitForAssertion(() => Assert.Contains(mountPoint, cut.Markup), Wait);
        // The form's submit button is found by its px-5 class, not its text.
        await cut.Find("button.px-5").ClickAsync(new MouseEventArgs());

        cut.WaitForAssertion(() => Assert.Contains("Already mounted:", cut.Markup), Wait);
        // Each column of the row has its header.
        var table = cut.FindAll("table").Last();
        // A row with more or fewer cells than the header has columns fails this check.
        Assert.Equal(table.QuerySelectorAll("thead th").Length, table.QuerySelectorAll("tbody td").Length);
        var added = (await ctx.Service.GetMountInfos()).Values.Single();
        // The new entry's RootPath is the cloud folder's full path, and it starts out mounted.
        Assert.Equal((mountPoint, cloud.FullPathName, true), (added.MountPoint, added.RootPath, added.IsMounted));

        await Button(cut, "Unmount").ClickAsync(new MouseEventArgs());
        // Unmounting keeps the entry and only clears IsMounted, which is why Delete can follow.
        Assert.False((await ctx.Service.GetMountInfos()).Values.Single().IsMounted);
        // Delete stays disabled until the row re-renders as unmounted.
        cut.WaitForAssertion(() => Assert.False(Button(cut, "Delete").HasAttribute("disabled")), Wait);
        await Button(cut, "Delete").ClickAsync(new MouseEventArgs());
        cut.WaitForAssertion(() => Assert.DoesNotContain("Already mounted:", cut.Markup), Wait);
        Assert.Empty(await ctx.Service.GetMountInfos());
    }

    [Fact]
    public async Task ASecondMountPointIsRefusedByThePlanAndOpensTheUpgrade()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        // One mount point is created directly through the service, so the form's submit below is
        // the second one and meets the plan's limit.
        await ctx.Service.AddMountPoint(new MountInfo { RootPath = cloud.FullPathName, MountPoint = "/tmp/first" });
        var cut = ctx.RenderInModalHost<AddMountPoint>(("CurrentDir", cloud), ("MountDataManager", new MountData(ctx.Service)));
        cut.WaitForElement("input[type=checkbox]", Wait);

        PickTmp(cut);
        // The submit is neither awaited nor checked here; the test waits for the upgrade dialog's
        // title instead.
        cut.Find("button.px-5").Click();

        cut.WaitForAssertion(() => Assert.Equal("Upgrade your membership", cut.Find(".blazored-modal-title").TextContent), Wait);
        // The refused request left only the first mount point in place.
        Assert.Single(await ctx.Service.GetMountInfos());
    }

    [Fact]
    public async Task MountManagerUnmountsEditsMountsAndRemoves()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        await ctx.Service.AddMountPoint(new MountInfo { RootPath = cloud.FullPathName, MountPoint = "/tmp/m" });
        var cut = ctx.RenderInModalHost<MountManager>(("MountDataManager", new MountData(ctx.Service)));
        // Passes once Button finds an Unmount button, which means the manager has loaded the row.
        cut.WaitForAssertion(() => Button(cut, "Unmount"), Wait);
        await Button(cut, "Unmount").ClickAsync(new MouseEventArgs());

        // The row's first checkbox sets ReadOnly and its select sets DriveType; each change is
        // saved at once, as the service read below shows while the mount stays unmounted.
        await cut.FindAll("tbody input[type=checkbox]")[0].ChangeAsync(new ChangeEventArgs { Value = true });
        await cut.Find("tbody select").ChangeAsync(new ChangeEventArgs { Value = "Local" });
        var edited = (await ctx.Service.GetMountInfos()).Values.Single();
        Assert.Equal((true, MountDriveType.Local, false), (edited.ReadOnly, edited.DriveType, edited.IsMounted));

        // Mounting from the manager sets IsMounted again, and the row then offers Unmount, which
        // must come before Delete.
        await Button(cut, "Mount").ClickAsync(new MouseEventArgs());
        Assert.True((await ctx.Service.GetMountInfos()).Values.Single().IsMounted);
        await Button(cut, "Unmount").ClickAsync(new MouseEventArgs());
        await Button(cut, "Delete").ClickAsync(new MouseEventArgs());
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
        Assert.Empty(await ctx.Service.GetMountInfos());
    }

    [Fact]
    public async Task QrLoginDrawsTheCodeAndTheNewAccountShowsAtTheRoot()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // OnLoginComplete completes this with its bool, so the test awaits the callback rather
        // than polling the markup.
        var completed = new TaskCompletionSource<bool>();
        var cut = ctx.RenderInModalHost<LoginCloudAliyunDrive>(("APIManager", new CloudAPIManager(ctx.Service)), ("UseOpenAPI", false),
            ("CloudName", "CloudAliyunDrive"), ("OnLoginComplete", EventCallback.Factory.Create<bool>(this, ok => completed.SetResult(ok))));

        // Not awaited: the QR flow carries on until the callback fires.
        Button(cut, "QRScan").Click();

        // WaitAsync throws a TimeoutException if the callback has not run within ten seconds, and
        // the result must be true.
        Assert.True(await completed.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        // The single updateQRCode JS call carries the code's text as its second argument, checked
        // here by its prefix.
        Assert.StartsWith("standin-qr-login:", ctx.JSInterop.Invocations["updateQRCode"].Single().Arguments[1] as string);
        Assert.Contains("Login success", cut.Markup);
        // Assert.Single returns the only root entry, the folder of the account the QR login added.
        Assert.StartsWith("阿里云盘@qr", Assert.Single(await RootNames(ctx)));
    }

    [Fact]
    public async Task RefreshTokenLoginsAddAccountsUpToThePlansTwo()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var completions = 0;
        // One callback is shared by both panels, so completions counts successful logins across
        // both providers; a false result adds zero.
        var done = EventCallback.Factory.Create<bool>(this, ok => completions += ok ? 1 : 0);
        var aliyun = ctx.RenderInModalHost<LoginCloudAliyunDrive>(("APIManager", new CloudAPIManager(ctx.Service)), ("UseOpenAPI", false), ("OnLoginComplete", done));
        await Button(aliyun, "RefreshToken").ClickAsync(new MouseEventArgs());
        // InputAsync raises the oninput event that the token field binds to.
        await aliyun.Find("input").InputAsync(new ChangeEventArgs { Value = "token-a" });
        await Button(aliyun, "Login").ClickAsync(new MouseEventArgs());
        aliyun.WaitForAssertion(() => Assert.Equal(1, completions), Wait);

        var google = ctx.RenderInModalHost<LoginGoogleDrive>(("APIManager", new CloudAPIManager(ctx.Service)), ("OnLoginComplete", done));
        await Button(google, "RefreshToken").ClickAsync(new MouseEventArgs());
        // The three inputs are taken by position: client id, client secret, then refresh token.
        await google.FindAll("input")[0].ChangeAsync(new ChangeEventArgs { Value = "client-id" });
        await google.FindAll("input")[1].ChangeAsync(new ChangeEventArgs { Value = "client-secret" });
        await google.FindAll("input")[2].ChangeAsync(new ChangeEventArgs { Value = "token-g" });
        // This panel logs in by submitting its form rather than through a Login button.
        await google.Find("form").SubmitAsync(new EventArgs());
        google.WaitForAssertion(() => Assert.Equal(2, completions), Wait);

        // A third account exceeds the plan's limit of two: the panel shows the error, and the
        // callback reports no new success.
        await aliyun.Find("input").InputAsync(new ChangeEventArgs { Value = "token-b" });
        await Button(aliyun, "Login").ClickAsync(new MouseEventArgs());
        aliyun.WaitForAssertion(() => Assert.Contains("invalid user plan", aliyun.Markup), Wait);
        Assert.Equal(2, completions);
        var names = await RootNames(ctx);
        Assert.Equal(2, names.Count);
        Assert.Contains(names, n => n.StartsWith("GoogleDrive@"));
    }

    [Fact]
    public async Task WebAuthLeavesForTheProvidersAndTheReturnPageAddsTheAccount()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        var app = nav.BaseUri;
        // Each authorize request must carry the app's base address, escaped, as its state
        // parameter.
        var state = "&state=" + Uri.EscapeDataString(app);
        // Each entry pairs a panel renderer, the button that starts its web login and the start of
        // the provider's authorize address.
        var panels = new (Func<IRenderedComponent<CascadingBlazoredModal>> render, string button, string address)[]
        {
            (() => ctx.RenderInModalHost<LoginOneDrive>(), "Open Auth Page", "https://login.microsoftonline.com/common/oauth2/v2.0/authorize?client_id="),
            (() => ctx.RenderInModalHost<LoginCloudAliyunDrive>(), "Open Auth Page", "https://open.aliyundrive.com/oauth/authorize?client_id="),
            (() => ctx.RenderInModalHost<LoginGoogleDrive>(), "Connect To Google Drive", "https://accounts.google.com/o/oauth2/v2/auth?client_id="),
        };
        foreach (var (render, button, address) in panels)
        {
            // Leaving for a provider's address left the app: come back to it.
            nav.NavigateTo(app);
            var cut = render();
            await Button(cut, button).ClickAsync(new MouseEventArgs());
            // The button navigated away from the app to the provider's authorize address.
            Assert.StartsWith(address, nav.Uri);
            Assert.Contains(state, nav.Uri);
        }

        // Arrives at the callback page with the tokens in the query string, as a provider's
        // redirect would.
        nav.NavigateTo(app + "aliyundrivecallback?refresh_token=r-1&access_token=a-1&expires_in=7200");
        var callback = ctx.Render<AliyundriveCallback>();

        // The page goes back to the app's root, with the port the address had.
        callback.WaitForAssertion(() => Assert.Equal("http://localhost:80", ((BunitNavigationManager)nav).History.First().Uri), Wait);
        Assert.StartsWith("阿里云盘Open@user", Assert.Single(await RootNames(ctx)));
    }

    /// <summary>The start page's browser at "/", with the account manager Index hands it.</summary>
    private static async Task<IRenderedComponent<CascadingBlazoredModal>> BrowseRoot(AppTestContext ctx, int clouds)
    {
        // Wraps the root folder the same way AddCloud wraps an account folder.
        var root = new SelectableItem(ctx.Service, await ctx.Service.FindFileByPath(null, "/"), "");
        var cut = ctx.RenderInModalHost<FileBrowser>(("Root", root), ("MountDataManager", new MountData(ctx.Service)),
            ("APIManager", new CloudAPIManager(ctx.Service)), ("ReadOnly", false));
        // Each account at the root renders a cell whose id starts with ID_; reaching the expected
        // count shows the listing has loaded.
        cut.WaitForAssertion(() => Assert.Equal(clouds, cut.FindAll("td[id^='ID_']").Count), Wait);
        return cut;
    }

    [Fact]
    public async Task DeletingACloudAtTheRootRemovesTheAccount()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        var cut = await BrowseRoot(ctx, 1);

        // Found and clicked in one step: the list may still re-render after the tree's selection.
        await cut.InvokeAsync(() => cut.Find($"td[id='ID_{cloud.Name}'] > span").Click(new MouseEventArgs { CtrlKey = true }));
        // The trash button acts on the selection made by the Ctrl-click above.
        await cut.InvokeAsync(() => cut.Find("button.btn-light.fa-trash-alt").Click());
        cut.WaitForElement(".blazored-modal-dialog", Wait);
        // Confirms in the dialog; Button picks the dialog's Delete because it is rendered last.
        await cut.InvokeAsync(() => Button(cut, "Delete").Click());

        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("td[id^='ID_']")), Wait);
        Assert.Empty(await ctx.Service.GetAllCloudAPIs());
        // Deleting the account also removes its folder under the server's storage root, at
        // clouds/Name.
        Assert.False(Directory.Exists(Path.Combine(standIn.StorageRoot, "clouds", cloud.Name)));
    }

    [Fact]
    public async Task AddCloudAtThePlansLimitOpensTheUpgrade()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // The first account uses one of the plan's two places.
        await AddCloud(ctx, "token-a");
        var cut = await BrowseRoot(ctx, 1);
        await cut.InvokeAsync(() => Button(cut, "GoogleDrive").Click());
        // Below the limit, the Google Drive button opens its login panel.
        cut.WaitForAssertion(() => Assert.Single(cut.FindComponents<LoginGoogleDrive>()), Wait);
        // A second account, added through the service rather than the page, fills the plan, so the
        // next add must be refused.
        await AddCloud(ctx, "token-b");

        // Click, not ClickAsync: the click's handler waits for the upgrade dialog to close.
        await cut.InvokeAsync(() => Button(cut, "AliyunDrive").Click());

        cut.WaitForAssertion(() => Assert.Contains("You can add only 2 cloud accounts at current plan", cut.Markup), Wait);
        // The refusal means the login panel for the second provider never opens.
        Assert.Empty(cut.FindComponents<LoginCloudAliyunDrive>());
    }

    [Fact]
    public async Task AccountSettingsAreShownAndSavedWithTheProxy()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        // CloudAPIConfig gets the account's API object, and OpenModal shows it through the modal
        // service.
        var cut = await OpenModal<CloudAPIConfig>(ctx, ("CloudAPI", cloud.CloudAPI));
        cut.WaitForElement("select", Wait);

        // The panel's only number input sets MaxDownloadThreads.
        await cut.Find("input[type=number]").ChangeAsync(new ChangeEventArgs { Value = "4" });
        // The first select is the API proxy's type; host and port below belong to that proxy.
        await cut.FindAll("select")[0].ChangeAsync(new ChangeEventArgs { Value = CloudDriveSrv.Protos.ProxyType.Http.ToString() });
        await cut.Find("#host").ChangeAsync(new ChangeEventArgs { Value = "127.0.0.1" });
        await cut.Find("#port").ChangeAsync(new ChangeEventArgs { Value = "8080" });
        await Button(cut, "Apply").ClickAsync(new MouseEventArgs());

        // Apply closes the dialog; no modal title left means it is gone.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".blazored-modal-title")), Wait);
        var saved = await ctx.Service.GetCloudAPIConfig(cloud.CloudAPI.Name, cloud.CloudAPI.UserName);
        Assert.Equal(4, saved.MaxDownloadThreads);
        Assert.Equal((CloudDriveSrv.Protos.ProxyType.Http, "127.0.0.1", 8080u), (saved.ApiProxy.ProxyType, saved.ApiProxy.Host, saved.ApiProxy.Port));
        // The data proxy was not touched and keeps the System type.
        Assert.Equal(CloudDriveSrv.Protos.ProxyType.System, saved.DataProxy.ProxyType);
    }

    [Fact]
    public async Task PromotionsOfTheCloudShowAndAReportedPurchaseCreditsNothing()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = await AddCloud(ctx, "token-a");
        // The account must offer promotions for the Promotions dialog to have anything to show.
        Assert.True(cloud.CloudAPI.HasPromotions);
        var cut = await OpenModal<Promotions>(ctx, ("CloudName", cloud.CloudAPI.Name), ("CloudUserName", cloud.CloudAPI.UserName));
        // The heading shows the account's PromotionTitle once the promotions have loaded.
        cut.WaitForAssertion(() => Assert.Equal(cloud.CloudAPI.PromotionTitle, cut.Find("h1").TextContent), Wait);

        await Button(cut, "我已阅读并同意下列规则").ClickAsync(new MouseEventArgs());
        // Agreeing to the rules draws a QR code through updateQRCode_v2, with the purchase address
        // as its second argument.
        Assert.Equal("https://example.com/standin-promotion", ctx.JSInterop.Invocations["updateQRCode_v2"].Single().Arguments[1]);
        await Button(cut, "我已完成充值").ClickAsync(new MouseEventArgs());

        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".blazored-modal-title")), Wait);
        // Reporting a purchase the server never recorded leaves the account balance at zero.
        Assert.Equal(0, (await ctx.Service.GetAccountStatus()).AccountBalance);
    }
}
