/*
 * Renders FileBrowser in the modal host against a signed-in CloudDriveService and drives it as a
 * user would, with clicks, keys, drags, dialogs and JS interop results, then checks both the
 * component's state and the files on disk. Each test creates its own cloud with NewCloud and opens
 * it with Browse, which returns only once the rendered list matches orderedSubFiles. Actions
 * started from the test thread go through InvokeAsync so they run on the renderer's dispatcher.
 * Plan gates change through SetPlan followed by Program.AccountStatus.Update. The last test
 * renders TreeView alone with in-memory callbacks.
 */
using AngleSharp.Dom;
using Blazored.Modal;
using Bunit;
using CloudDriveServer;
using CloudDriveServer.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

/// <summary>Runs alone: the browser is Program.FileBrowser and the plan gates read Program.AccountStatus.</summary>
[CollectionDefinition(nameof(FileBrowserTests), DisableParallelization = true)]
public class FileBrowserCollection { }

/// <summary>
/// Joins the collection defined above, whose DisableParallelization keeps it from running alongside
/// any other collection.
/// </summary>
[Collection(nameof(FileBrowserTests))]
public class FileBrowserTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public FileBrowserTests(StandInFixture standIn) => this.standIn = standIn;

    /// <summary>
    /// Passed to each WaitForAssertion and WaitForElement here, in place of the context's 30-second
    /// default.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    private StandInState State => standIn.App.Services.GetRequiredService<StandInState>();

    /// <summary>A cloud of the test's own: its folder holds the given files (each holding its own path) and folders ("name/").</summary>
    private string NewCloud(params string[] items)
    {
        // "Cloud@" plus eight hex digits, made directly under CloudsFolder, so the cloud appears
        // as a top-level entry at "/"; the returned path carries a leading slash.
        var cloud = "Cloud@" + Guid.NewGuid().ToString("N")[..8];
        var folder = Path.Combine(CloudDriveFileService.CloudsFolder(State), cloud);
        Directory.CreateDirectory(folder);
        foreach (var item in items)
        {
            // Creates each item's parent folders; for "docs/sub/" the directory name is
            // ".../docs/sub", so an item ending in "/" becomes a folder and no file.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, item))!);
            if (!item.EndsWith("/"))
                File.WriteAllText(Path.Combine(folder, item), item);
        }
        return "/" + cloud;
    }

    private string Local(string path) => CloudDriveFileService.LocalPath(State, path);

    /// <summary>The browser as the start page shows it, opened at path.</summary>
    private static async Task<(IRenderedComponent<CascadingBlazoredModal> cut, FileBrowser fb)> Browse(AppTestContext ctx, string path)
    {
        // A root SelectableItem for "/", passed in with a new MountData and CloudAPIManager built
        // on the same service.
        var root = new SelectableItem(ctx.Service, await ctx.Service.FindFileByPath(null, "/"), "");
        var cut = ctx.RenderInModalHost<FileBrowser>(("Root", root), ("MountDataManager", new MountData(ctx.Service)),
            ("APIManager", new Data.CloudAPIManager(ctx.Service)), ("ReadOnly", false));
        var fb = cut.FindComponent<FileBrowser>().Instance;
        // orderedSubFiles stays null until the first listing has loaded.
        cut.WaitForAssertion(() => Assert.NotNull(fb.orderedSubFiles), Wait);
        if (path != "/")
            await cut.InvokeAsync(() => fb.ChangeLocation(path, ""));
        cut.WaitForAssertion(() => Assert.Equal(path, fb.currentDir.FullPathName), Wait);
        // Waiting until the markup lists exactly orderedSubFiles makes sure the page and the state
        // agree before a test clicks anything.
        cut.WaitForAssertion(() => Assert.Equal(fb.orderedSubFiles.Select(x => x.Name), Listed(cut)), Wait);
        return (cut, fb);
    }

    /// <summary>Clicks the name of an item in the list view, found in the same turn as the click so no render comes between.</summary>
    private static Task ClickName(IRenderedComponent<CascadingBlazoredModal> cut, string name, MouseEventArgs args) =>
        cut.InvokeAsync(() => cut.Find($"td[id='ID_{name}'] > span").ClickAsync(args));

    /// <summary>The last button showing text, once it has rendered.</summary>
    private static IElement Button(IRenderedComponent<CascadingBlazoredModal> cut, string text)
    {
        IElement button = null;
        // The element is captured inside the retried assertion, so the caller gets the button once
        // it has rendered.
        cut.WaitForAssertion(() => button = cut.FindAll("button").Last(b => b.TextContent.Trim() == text), Wait);
        return button;
    }

    /// <summary>The items the list view shows.</summary>
    private static List<string> Listed(IRenderedComponent<CascadingBlazoredModal> cut) => cut.FindAll("td[id^='ID_']").Select(td => td.Id[3..]).ToList();

    /// <summary>In SelectMoveFolder: once it has selected the current folder, selects the folder dest under it.</summary>
    private static void PickFolder(IRenderedComponent<CascadingBlazoredModal> cut, string current, string dest)
    {
        // The small text in the open dialog, showing the path of the folder now selected.
        IElement Label() => cut.Find(".blazored-modal-container small");
        // Waits for the dialog to show current, so the click below goes to a node under it.
        cut.WaitForAssertion(() => Assert.EndsWith(current, Label().TextContent), Wait);
        cut.WaitForAssertion(() =>
        {
            // Single throws when the node is missing or listed twice, so the click is retried
            // until exactly one node has that name and the label ends with the new path.
            cut.FindAll(".blazored-modal-container .treeview-node").Single(n => n.TextContent.Trim() == dest).Click();
            Assert.EndsWith(current + "/" + dest, Label().TextContent);
        }, Wait);
    }

    /// <summary>
    /// Selected names in list order.
    /// </summary>
    private static List<string> Selected(FileBrowser fb) => fb.orderedSubFiles.Where(x => x.IsSelected).Select(x => x.Name).ToList();

    private async Task Paid(AppTestContext ctx)
    {
        // A paid plan with enable_file_encryption set to 1; Update refreshes
        // Program.AccountStatus, which the encryption gates read.
        State.SetPlan(ctx.User, "Yearly", DateTime.Now.AddDays(30), new Dictionary<string, int?> { ["enable_file_encryption"] = 1 });
        await Program.AccountStatus.Update(ctx.Service);
    }

    [Fact]
    public async Task BrowseOpensFoldersSelectsWithClickCtrlShiftAndCheckboxShowsTotalsAndRefreshes()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("docs/a.txt", "docs/b.txt", "docs/c.txt", "docs/sub/");
        var (cut, fb) = await Browse(ctx, "/");

        // The new cloud is listed at the root by its bare name; a plain click on a folder's name
        // opens it.
        await ClickName(cut, cloud[1..], new());
        cut.WaitForAssertion(() => Assert.Contains("docs", Listed(cut)), Wait);
        await ClickName(cut, "docs", new());
        // Folders come before files, so sub is listed ahead of a.txt.
        cut.WaitForAssertion(() => Assert.Equal(new[] { "sub", "a.txt", "b.txt", "c.txt" }, Listed(cut)), Wait);
        // The tree marks the open folder with a skyblue background.
        cut.WaitForAssertion(() => Assert.Contains("docs", cut.Find(".treeview-node[style*=skyblue]").TextContent), Wait);

        // Ctrl-click selects a.txt, and shift-click then selects the range through c.txt, taking
        // b.txt with it.
        await ClickName(cut, "a.txt", new MouseEventArgs { CtrlKey = true });
        await ClickName(cut, "c.txt", new MouseEventArgs { ShiftKey = true });
        Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Selected(fb));
        // Unchecking b.txt's box takes only that item out of the selection.
        await cut.InvokeAsync(() => cut.Find("tr:has(td[id='ID_b.txt']) input[type=checkbox]").ChangeAsync(new ChangeEventArgs { Value = false }));
        Assert.Equal(new[] { "a.txt", "c.txt" }, Selected(fb));
        // Four items: sub and three files. Each file holds its own 10-character path, such as
        // "docs/a.txt", giving a total of 3 × 10 = 30 bytes, and the two selected files give 20.
        Assert.Equal((4, 3 * 10L, 2, 2 * 10L), (fb.TotalItems, fb.TotalSize, fb.TotalSelected, fb.TotalSelectedSize));
        cut.WaitForAssertion(() => Assert.Contains("2 selected", cut.Markup), Wait);

        await cut.InvokeAsync(() => cut.Find("button.fa-th-large").ClickAsync(new()));
        // The thumbnail view shows one thumbnail for each of the four items.
        Assert.Equal(4, cut.FindAll(".thumbnail").Count);

        // Written straight to disk, so it shows only after the sync button refreshes; the
        // selection survives the refresh.
        File.WriteAllText(Local(cloud + "/docs/d.txt"), "new");
        await cut.InvokeAsync(() => cut.Find("button.fa-sync").ClickAsync(new()));
        cut.WaitForAssertion(() => Assert.Equal(5, fb.TotalItems), Wait);
        Assert.Equal(new[] { "a.txt", "c.txt" }, Selected(fb));
    }

    [Fact]
    public async Task NewFolderIsCreatedAndAnEncryptedOneNeedsAPaidPlan()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        var (cut, fb) = await Browse(ctx, cloud);

        // Opens the new-folder dialog; WaitForElement waits for its name box.
        await cut.InvokeAsync(() => cut.Find("button.fa-folder-plus").Click());
        await cut.WaitForElement("#folderName", Wait).ChangeAsync(new ChangeEventArgs { Value = "plain" });
        await cut.Find("form").SubmitAsync();
        cut.WaitForAssertion(() => Assert.Contains(fb.orderedSubFiles, x => x.Name == "plain" && x.IsDirectory), Wait);

        // The shield button creates an encrypted folder; on the signed-in user's plan it opens
        // UpgradeUserPlan instead, which the close button then dismisses.
        await cut.InvokeAsync(() => cut.Find("button.fa-user-shield").Click());
        cut.WaitForAssertion(() => Assert.Single(cut.FindComponents<UpgradeUserPlan>()), Wait);
        await cut.WaitForElement(".blazored-modal-close", Wait).ClickAsync(new());

        await Paid(ctx);
        await cut.InvokeAsync(() => cut.Find("button.fa-user-shield").Click());
        await cut.WaitForElement("#folderName", Wait).ChangeAsync(new ChangeEventArgs { Value = "safe" });
        await cut.WaitForElement("#password", Wait).ChangeAsync(new ChangeEventArgs { Value = "pw" });
        await cut.InvokeAsync(() => cut.Find("#passwordAgain").ChangeAsync(new ChangeEventArgs { Value = "pw" }));
        await cut.Find("form").SubmitAsync();
        // A FileEncryptionType of 2, the value the unlock test sees on an unlocked folder.
        cut.WaitForAssertion(() => Assert.Equal(2, fb.orderedSubFiles.Single(x => x.Name == "safe").FileEncryptionType), Wait);
    }

    [Fact]
    public async Task RenameInlineRenamesOnEnterAndEscapeKeepsTheName()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.txt");
        var (cut, fb) = await Browse(ctx, cloud);
        // Every getInnerText call returns "renamed.txt", the name the rename reads back from the
        // editable span.
        ctx.JSInterop.Setup<string>("getInnerText", _ => true).SetResult("renamed.txt");

        await ClickName(cut, "a.txt", new MouseEventArgs { CtrlKey = true });
        await cut.InvokeAsync(() => cut.Find("button[title=Rename]").ClickAsync(new()));
        // Escape leaves edit mode, and the file keeps its name.
        await cut.InvokeAsync(() => cut.Find("span[contenteditable]").KeyUpAsync(new KeyboardEventArgs { Key = "Escape" }));
        Assert.Empty(cut.FindAll("span[contenteditable]"));
        Assert.True(File.Exists(Local(cloud + "/a.txt")));

        await cut.InvokeAsync(() => cut.Find("button[title=Rename]").ClickAsync(new()));
        // Enter commits the name read through getInnerText.
        await cut.InvokeAsync(() => cut.Find("span[contenteditable]").KeyUpAsync(new KeyboardEventArgs { Key = "Enter" }));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "renamed.txt" }, Listed(cut)), Wait);
        Assert.True(File.Exists(Local(cloud + "/renamed.txt")));
    }

    [Fact]
    public async Task DeleteAsksFirstThenRecyclesOrDeletesPermanently()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.txt", "b.txt", "c.txt");
        var (cut, fb) = await Browse(ctx, cloud);
        // The recycle bin keeps a folder for each cloud under StorageRoot; recycled files turn up
        // there.
        var recycle = Path.Combine(standIn.StorageRoot, "recycle", cloud[1..]);

        await ClickName(cut, "a.txt", new MouseEventArgs { CtrlKey = true });
        await cut.InvokeAsync(() => cut.Find("button.btn-light.fa-trash-alt").Click());
        // Cancel closes the prompt and the file stays.
        await Button(cut, "Cancel").ClickAsync(new());
        Assert.True(File.Exists(Local(cloud + "/a.txt")));
        await cut.InvokeAsync(() => cut.Find("button.btn-light.fa-trash-alt").Click());
        await Button(cut, "Delete").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(new[] { "b.txt", "c.txt" }, Listed(cut)), Wait);
        Assert.True(File.Exists(Path.Combine(recycle, "a.txt")));

        await ClickName(cut, "b.txt", new MouseEventArgs { CtrlKey = true });
        await cut.InvokeAsync(() => cut.Find("button.btn-light.fa-trash-alt").Click());
        // Ticking this box makes the delete permanent, so b.txt never reaches the recycle bin.
        await cut.WaitForElement("#checkbox-logoutclfs", Wait).ChangeAsync(new ChangeEventArgs { Value = true });
        await Button(cut, "Delete").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(new[] { "c.txt" }, Listed(cut)), Wait);
        Assert.False(File.Exists(Path.Combine(recycle, "b.txt")));

        // The item toolbar's delete: one item to the recycle bin, after its own prompt.
        await ClickName(cut, "c.txt", new MouseEventArgs { CtrlKey = true });
        // The trash button in the item toolbar, separate from the list toolbar's one used above.
        await cut.InvokeAsync(() => cut.Find("button.left-btn.fa-trash-alt").Click());
        await Button(cut, "Delete").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Empty(Listed(cut)), Wait);
        Assert.True(File.Exists(Path.Combine(recycle, "c.txt")));
    }

    [Fact]
    public async Task MoveAndCopyToAChosenFolderAskTheConflictPolicy()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.txt", "b.txt", "dest/a.txt");
        var (cut, fb) = await Browse(ctx, cloud);

        await ClickName(cut, "a.txt", new MouseEventArgs { CtrlKey = true });
        await cut.InvokeAsync(() => cut.Find("button.fa-file-export").Click());
        PickFolder(cut, cloud, "dest");
        await Button(cut, "Move").ClickAsync(new());
        // dest already holds an a.txt, so the conflict prompt appears; Rename keeps both, and the
        // moved file becomes "a (1).txt".
        cut.WaitForAssertion(() => Button(cut, "Rename").Click(), Wait);
        cut.WaitForAssertion(() => Assert.Equal(new[] { "dest", "b.txt" }, Listed(cut)), Wait);
        Assert.True(File.Exists(Local(cloud + "/dest/a (1).txt")));

        await ClickName(cut, "b.txt", new MouseEventArgs { CtrlKey = true });
        await cut.InvokeAsync(() => cut.Find("button.fa-file-export").Click());
        PickFolder(cut, cloud, "dest");
        // dest holds no b.txt, so no prompt appears, and copying leaves the original in place.
        await Button(cut, "Copy").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.True(File.Exists(Local(cloud + "/dest/b.txt"))), Wait);
        Assert.True(File.Exists(Local(cloud + "/b.txt")));
    }

    [Fact]
    public async Task DraggingItemsOntoTheTreeMovesThemAndWarnsAcrossClouds()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.txt", "b.txt", "dest/");
        var other = NewCloud();
        var (cut, fb) = await Browse(ctx, cloud);
        IElement TreeNode(string name) => cut.FindAll(".treeview-node").Single(n => n.TextContent.Trim() == name);
        // Waits until the tree lists dest before dragging onto it.
        cut.WaitForAssertion(() => TreeNode("dest"), Wait);

        // Dragging starts on the item's row, and the drop on the tree node moves it.
        await cut.InvokeAsync(() => cut.Find("tr:has(td[id='ID_a.txt'])").DragStartAsync(new DragEventArgs()));
        await TreeNode("dest").DropAsync(new DragEventArgs());
        cut.WaitForAssertion(() => Assert.True(File.Exists(Local(cloud + "/dest/a.txt"))), Wait);

        await cut.InvokeAsync(() => cut.Find("tr:has(td[id='ID_b.txt'])").DragStartAsync(new DragEventArgs()));
        // Dropping onto the other cloud's root node raises a warning that needs Confirm before the
        // move.
        TreeNode(other[1..]).Drop(new DragEventArgs());
        cut.WaitForAssertion(() => Assert.Contains("Moving to a different cloud", cut.Find(".blazored-modal-container").TextContent), Wait);
        await Button(cut, "Confirm").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.True(File.Exists(Local(other + "/b.txt"))), Wait);
        Assert.False(File.Exists(Local(cloud + "/b.txt")));
    }

    [Fact]
    public async Task DroppedFileIsUploadedAndTheToolbarLinkDownloadsIt()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        var (cut, fb) = await Browse(ctx, cloud);
        // 3,000,000 bytes cycling through 0 to 255, so truncation or reordering anywhere changes
        // the bytes compared below.
        var content = Enumerable.Range(0, 3_000_000).Select(i => (byte)i).ToArray();

        // OnFileDropped takes the file's name and its content as base64.
        await cut.InvokeAsync(() => fb.OnFileDropped("big file.bin", Convert.ToBase64String(content)));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "big file.bin" }, Listed(cut)), Wait);
        Assert.Equal(content, File.ReadAllBytes(Local(cloud + "/big file.bin")));

        await ClickName(cut, "big file.bin", new MouseEventArgs { CtrlKey = true });
        var link = cut.Find("a[title=Download]");
        // RequestVersionExact makes the client use HTTP/2 with no fallback to HTTP/1.1, so the
        // download passes only if the link is served over HTTP/2.
        using var http = new HttpClient { DefaultRequestVersion = System.Net.HttpVersion.Version20, DefaultVersionPolicy = HttpVersionPolicy.RequestVersionExact };
        Assert.Equal(content, await http.GetByteArrayAsync(link.GetAttribute("href")));
    }

    [Fact]
    public async Task PropertiesPaneShowsTotalsSetsCacheTimeSyncsListensAndCopiesThePath()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("docs/a.txt", "pic.png");
        var (cut, fb) = await Browse(ctx, cloud);

        // "2 Items" counts docs and pic.png.
        cut.WaitForAssertion(() => Assert.Contains("2 Items", cut.Markup), Wait);
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".progress-bar")), Wait);
        // The cache-time box takes seconds; after the check button saves 120, docs reports it as
        // its effective cache time without a setting of its own.
        await cut.InvokeAsync(() => cut.Find("input[min='0']").ChangeAsync(new ChangeEventArgs { Value = "120" }));
        await cut.InvokeAsync(() => cut.Find("button.fa-check").ClickAsync(new()));
        cut.WaitForAssertion(() => Assert.Contains("Cache: 120 Secs", cut.Markup), Wait);
        Assert.Equal(120ul, await ctx.Service.GetEffectiveDirCacheTime(cloud + "/docs"));
        await cut.InvokeAsync(() => cut.Find("button.fa-clock").Click());
        // Confirms the clock button's prompt; only that the prompt completes is checked.
        await Button(cut, "Confirm").ClickAsync(new());

        // Nothing changed outside the service, so syncing from the cloud reports zero renames,
        // additions and deletions.
        await cut.InvokeAsync(() => cut.Find("button.fa-cloud-arrow-down").Click());
        cut.WaitForAssertion(() => Assert.Contains("0 files renamed(moved), 0 files added, 0 files deleted", cut.Markup), Wait);
        await Button(cut, "OK").ClickAsync(new());
        await cut.InvokeAsync(() => cut.Find(".form-switch input").ChangeAsync(new ChangeEventArgs { Value = true }));
        // Turning on the switch starts the cloud's event listener, checked in the server state.
        Assert.True(State.CloudEventListenerRunning(cloud[1..]));

        await ClickName(cut, "docs", new MouseEventArgs { CtrlKey = true });
        cut.WaitForAssertion(() => Assert.Contains("Total Files", cut.Markup), Wait);
        await cut.InvokeAsync(() => cut.Find("button.btn-link").ClickAsync(new()));
        // JS interop is in Loose mode, so the clipboard call is recorded and its single argument
        // can be checked.
        Assert.Equal(cloud + "/docs", ctx.JSInterop.VerifyInvoke("navigator.clipboard.writeText").Arguments.Single());
        await ClickName(cut, "pic.png", new MouseEventArgs { CtrlKey = true });
        // Selecting the picture shows its content type in the pane.
        cut.WaitForAssertion(() => Assert.Contains("Content type", cut.Markup), Wait);
    }

    [Fact]
    public async Task UnlockStopsAtTheUpgradeOnTheBasicPlanAndUnlocksAndLocksWhenPaid()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        await Paid(ctx);
        // The folder is created and locked while paid; the plan then drops to basic with
        // encryption off, and AccountStatus is refreshed so the page sees the gate.
        await ctx.Service.CreateEncryptedFolder(cloud, "safe", "pw", true);
        var safe = new SelectableItem(ctx.Service, await ctx.Service.FindFileByPath(null, cloud + "/safe"), "");
        await ctx.Service.LockEncryptedItem(safe);
        State.SetPlan(ctx.User, Program.BasicPlanString, null, new Dictionary<string, int?> { ["enable_file_encryption"] = 0 });
        await Program.AccountStatus.Update(ctx.Service);
        var (cut, fb) = await Browse(ctx, cloud);

        await ClickName(cut, "safe", new MouseEventArgs { CtrlKey = true });
        Button(cut, "Unlock").Click();
        cut.WaitForAssertion(() => Assert.Single(cut.FindComponents<UpgradeUserPlan>()), Wait);
        await cut.WaitForElement(".blazored-modal-close", Wait).ClickAsync(new());

        await Paid(ctx);
        Button(cut, "Unlock").Click();
        await cut.WaitForElement("#password", Wait).ChangeAsync(new ChangeEventArgs { Value = "wrong" });
        await cut.Find("form").SubmitAsync();
        // A wrong password keeps the dialog open with its message, so the form can be submitted
        // again with "pw".
        cut.WaitForAssertion(() => Assert.Contains("Wrong password", cut.Markup), Wait);
        await cut.WaitForElement("#password", Wait).ChangeAsync(new ChangeEventArgs { Value = "pw" });
        await cut.Find("form").SubmitAsync();
        cut.WaitForAssertion(() => Assert.Equal(2, fb.orderedSubFiles.Single().FileEncryptionType), Wait);

        cut.WaitForAssertion(() => Button(cut, "Lock").Click(), Wait);
        await Button(cut, "Confirm").ClickAsync(new());
        // Locking, once confirmed, turns FileEncryptionType back to 1.
        cut.WaitForAssertion(() => Assert.Equal(1, fb.orderedSubFiles.Single().FileEncryptionType), Wait);
    }

    [Fact]
    public async Task PicturesOpenInTheGalleryWithTheirPropertiesAndClosingSelectsTheLastOne()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.png", "b.jpg", "notes.txt");
        var (cut, fb) = await Browse(ctx, cloud);

        await ClickName(cut, "a.png", new());
        var gallery = cut.FindComponent<PhotoSwipe>();
        // The third argument lists only the folder's pictures, so notes.txt is left out.
        var opened = ctx.JSInterop.VerifyInvoke("createPhotoSwipeGallery");
        Assert.Equal(new[] { "a.png", "b.jpg" }, ((IEnumerable<PhotoSwipeItem>)opened.Arguments[2]).Select(x => x.title));

        await cut.InvokeAsync(() => cut.Find(".pw__button.fa-info").ClickAsync(new()));
        // OnAfterChange moves the gallery to b.jpg, and the info overlay opened above then shows
        // b.jpg.
        await gallery.InvokeAsync(() => gallery.Instance.OnAfterChange(1, new PhotoSwipeItem { title = "b.jpg" }, 2));
        cut.WaitForAssertion(() => Assert.Contains("b.jpg", cut.Find(".overlay-properties").TextContent), Wait);

        await gallery.InvokeAsync(() => gallery.Instance.OnPhotoSwipeDestroyed());
        // Destroying the gallery removes the PhotoSwipe component and leaves the last picture
        // shown selected in the list.
        Assert.Empty(cut.FindComponents<PhotoSwipe>());
        Assert.Equal(new[] { "b.jpg" }, Selected(fb));
    }

    [Fact]
    public async Task AChangeFromAnotherBrowserReachesTheOpenFolderThroughThePushStream()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud("a.txt");
        var (cut, fb) = await Browse(ctx, cloud);
        using var cts = new CancellationTokenSource();
        // As the top bar does: file-system changes go to the open browser.
        _ = ctx.Service.PushMessage(m => m.MessageType == CloudDrivePushMessage.Types.MessageType.FileSystemChange
            ? Program.FileBrowser.OnFileSystemChanged(m.FileSystemChange) : Task.CompletedTask, cts.Token);
        // Gives the stream time to start before the other session renames the file.
        await Task.Delay(500);

        // A second sign-in is a separate session; its rename can reach this browser only through
        // the push stream.
        var (other, _, _) = await standIn.SignIn();
        await other.RenameFile(await other.FindFileByPath(null, cloud + "/a.txt"), "b.txt");
        cut.WaitForAssertion(() => Assert.Equal(new[] { "b.txt" }, Listed(cut)), Wait);
        cts.Cancel();
    }

    [Fact]
    public async Task TreeNodeShowsAFailedLoadAndOpensWhenItsGlyphLoadsTheChildren()
    {
        // A bare context with none of the app's services, which TreeView does not need here.
        using var ctx = new BunitContext();
        var children = new Dictionary<string, IEnumerable<string>>();
        var expanded = new HashSet<string>();
        // Counts calls to the load callback, so only the first one fails.
        var loads = 0;
        var cut = ctx.Render<Shared.TreeView.TreeView<string>>(p => p
            .Add(t => t.RootNode, "root")
            .Add(t => t.IsNodeExpandedCallback, n => expanded.Contains(n))
            .Add(t => t.ExpandStateChanged, (Shared.TreeView.ExpandedStateChangedArgs<string> a) => { if (a.NewState) expanded.Add(a.Node); else expanded.Remove(a.Node); })
            .Add(t => t.GetChildNodesCallback, n => children.GetValueOrDefault(n))
            .Add(t => t.LoadChildNodesCallback, async n =>
            {
                // Yield makes each load complete asynchronously, after the render that started it.
                await Task.Yield();
                // The first load fails, as when the folder can't be listed; the next one succeeds.
                if (loads++ == 0)
                    throw new InvalidOperationException("listing failed");
                // The children are stored, so GetChildNodesCallback returns them from now on.
                return children[n] = new[] { n + "/child" };
            })
            .Add(t => t.DragOverCallback, n => "")
            .Add(t => t.NodeTemplate, n => b => b.AddContent(0, n)));

        // After the failed first load the node's glyph shows fa-exclamation.
        cut.WaitForAssertion(() => Assert.Contains("fa-exclamation", cut.Find(".treeview-node > span").ClassName), Wait);
        await cut.InvokeAsync(() => cut.Find(".treeview-node").Click());
        // Clicking the glyph brings another load, which succeeds; the child renders in a nested
        // list and the glyph turns to fa-angle-down.
        await cut.InvokeAsync(() => cut.Find(".treeview-node > span").Click());

        cut.WaitForAssertion(() => Assert.Contains("child", cut.Find(".treeview-ul .treeview-ul").TextContent), Wait);
        Assert.Contains("fa-angle-down", cut.Find(".treeview-node > span").ClassName);
    }
}
