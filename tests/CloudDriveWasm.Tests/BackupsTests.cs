/*
 * Drives the BackupManagement page through bunit against a signed-in CloudDriveService, then
 * checks the effect on real folders on the disk that the StandInFixture's app serves. Each test
 * makes its own cloud folder with NewCloud, named from a new GUID, so tests sharing the class
 * fixture work on separate files. ManagementWithBackup adds a backup through the service, waits
 * for its first copy and renders the page, giving most tests a known starting point. File checks
 * poll with WaitFor, since copying goes on in the background after the UI or service call returns,
 * and folder pickers are driven by PickFolder clicking tree nodes in order.
 */
using AngleSharp.Dom;
using Blazored.Modal;
using Bunit;
using CloudDriveServer;
using CloudDriveServer.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Pages;
using Microsoft.Extensions.DependencyInjection;

namespace CloudDriveWasm.Tests;

public class BackupsTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public BackupsTests(StandInFixture standIn)
    {
        this.standIn = standIn;
        // DefaultWaitTimeout is set through the type, so it is static: this 30-second wait applies
        // to every bunit context created afterwards in the process, not only to those of this
        // class.
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(30);
    }

    /// <summary>
    /// Resolved from the fixture app's services on each use; LocalPath and SetPlan go through it.
    /// </summary>
    private StandInState State => standIn.App.Services.GetRequiredService<StandInState>();

    /// <summary>A new cloud holding a source folder with a.txt and b.jpg, and an empty folder to back up to; returns the cloud's path.</summary>
    private string NewCloud()
    {
        // "/Disk" plus the first six hex digits of a new GUID, e.g. "/Disk3fa9c2"; the "N" format
        // has no dashes, so the only separator is the leading slash.
        var cloud = "/Disk" + Guid.NewGuid().ToString("N")[..6];
        Directory.CreateDirectory(Local(cloud + "/Src"));
        Directory.CreateDirectory(Local(cloud + "/Dest"));
        // Both files exist before any backup does, so they reach the destination through the
        // backup's first scan; ManagementWithBackup relies on this even with watching off.
        File.WriteAllText(Local(cloud + "/Src/a.txt"), "a");
        File.WriteAllText(Local(cloud + "/Src/b.jpg"), "b");
        return cloud;
    }

    /// <summary>
    /// Maps a cloud path to its folder on the local disk, so tests can write and check files
    /// directly instead of through the service.
    /// </summary>
    private string Local(string path) => CloudDriveFileService.LocalPath(State, path);

    /// <summary>
    /// One enabled destination, Recycle on delete and Overwrite on replace; with watch false, files
    /// written later are copied only by a scan, which the restart-scan test relies on.
    /// </summary>
    private static Backup NewBackup(string cloud, bool watch = true) => new Backup
    {
        SourcePath = cloud + "/Src",
        Destinations = { new BackupDestination { DestinationPath = cloud + "/Dest", IsEnabled = true } },
        IsEnabled = true,
        FileDeleteRule = FileDeleteRule.Recycle,
        FileReplaceRule = FileReplaceRule.Overwrite,
        FileSystemWatchEnabled = watch
    };

    private static async Task WaitFor(Func<bool> condition)
    {
        // Polls up to 100 times at 100 ms, about ten seconds, then asserts once more, so a timeout
        // fails the test instead of returning quietly.
        for (var i = 0; i < 100 && !condition(); i++)
            await Task.Delay(100);
        Assert.True(condition());
    }

    /// <summary>
    /// Last throws when no button has exactly this trimmed text, which lets a surrounding
    /// WaitForAssertion retry until the button has rendered.
    /// </summary>
    private static IElement Button(IRenderedComponent<CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("button").Last(b => b.TextContent.Trim() == text);

    /// <summary>In the last folder picker, opens each named folder in turn down the tree, then picks the last one.</summary>
    private static void PickFolder(IRenderedComponent<CascadingBlazoredModal> cut, params string[] names)
    {
        // Each click sits in WaitForAssertion, so a node whose children have not loaded yet makes
        // Last throw and the click is retried after the next render; the last .treeview-standalone
        // is the picker opened most recently.
        foreach (var name in names)
            cut.WaitForAssertion(() => cut.FindAll(".treeview-standalone").Last().QuerySelectorAll(".treeview-node")
                .Last(n => n.TextContent.Trim() == name).Click());
        // Select stays disabled until the picker accepts the clicked folder; clicking it earlier
        // would do nothing.
        cut.WaitForAssertion(() => Assert.False(Button(cut, "Select").HasAttribute("disabled")));
        Button(cut, "Select").Click();
    }

    /// <summary>
    /// Adds the backup through the service instead of the wizard, and renders the page only once
    /// a.txt has reached Dest, so the list shows the backup and the first copy has started.
    /// </summary>
    private async Task<(AppTestContext ctx, IRenderedComponent<CascadingBlazoredModal> cut, string cloud)> ManagementWithBackup(bool watch = true)
    {
        var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        await ctx.Service.BackupAdd(NewBackup(cloud, watch));
        await WaitFor(() => File.Exists(Local(cloud + "/Dest/a.txt")));
        var cut = ctx.RenderInModalHost<BackupManagement>();
        cut.WaitForAssertion(() => Assert.Contains(cloud + "/Src", cut.Markup));
        return (ctx, cut, cloud);
    }

    [Fact]
    public async Task ListShowsTheBackupsAndRefreshFetchesNewOnes()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        var cut = ctx.RenderInModalHost<BackupManagement>();
        // "Add Backup" showing means the first load finished; with no .card-body the list starts
        // empty for the user signed in here.
        cut.WaitForAssertion(() => Assert.Contains("Add Backup", cut.Markup));
        Assert.Empty(cut.FindAll(".card-body"));

        // Added behind the page's back, so the card appears only after the refresh icon refetches
        // the list.
        await ctx.Service.BackupAdd(NewBackup(cloud));
        cut.Find(".refresh-icon i").Click();

        cut.WaitForAssertion(() => Assert.Contains(cloud + "/Src", cut.Find(".card-body").TextContent));
        Assert.Contains("Destinations(1)", cut.Markup);
    }

    [Fact]
    public async Task WizardAddsABackupThatCopiesTheSourceToTheDestination()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var cloud = NewCloud();
        var cut = ctx.RenderInModalHost<BackupManagement>();
        // Retried until the page has rendered the button.
        cut.WaitForAssertion(() => Button(cut, "Add Backup").Click());

        cut.WaitForAssertion(() => Assert.Contains("Select Source Folder", cut.Markup));
        // cloud[1..] drops the leading slash, since the tree shows a cloud by its bare name, e.g.
        // "/Disk3fa9c2" becomes "Disk3fa9c2".
        PickFolder(cut, cloud[1..], "Src");
        cut.WaitForAssertion(() => Assert.Contains("Destinations(0)", cut.Markup));
        Button(cut, "Add").Click();
        // The destination picker offers to create a folder named after the source, so picking Dest
        // gives Dest/Src as the destination, as the next assertion checks.
        cut.WaitForAssertion(() => Assert.Contains("Auto create \"Src\" under current selected", cut.Markup));
        PickFolder(cut, cloud[1..], "Dest");
        cut.WaitForAssertion(() => Assert.Contains(cloud + "/Dest/Src", cut.Markup));
        Button(cut, "Next").Click();
        cut.WaitForAssertion(() => Button(cut, "Complete").Click());

        cut.WaitForAssertion(() => Assert.Contains("Destinations(1)", cut.Markup));
        // The files land under Dest/Src, not directly under Dest, following that auto-created
        // folder.
        await WaitFor(() => File.Exists(Local(cloud + "/Dest/Src/a.txt")) && File.Exists(Local(cloud + "/Dest/Src/b.jpg")));
        Assert.Equal(cloud + "/Src", Assert.Single(await ctx.Service.BackupGetAll()).Backup.SourcePath);
    }

    [Fact]
    public async Task PastThePlansOneBackupAddOpensTheUpgradeDialog()
    {
        // The backup added by ManagementWithBackup already uses the plan's single allowed backup.
        var (ctx, cut, _) = await ManagementWithBackup();
        // The context comes out of the tuple, so this using declaration is what disposes it when
        // the test ends.
        using var _ctx = ctx;

        Button(cut, "Add Backup").Click();

        cut.WaitForAssertion(() => Assert.Contains("You can't add more backups at current plan", cut.Markup));
        Assert.DoesNotContain("Select Source Folder", cut.Markup);
    }

    [Fact]
    public async Task WizardRefusesASourceThatIsBackedUpAlready()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;
        // Raising max_backups to 2 lets the add go ahead, so the refusal seen next comes from the
        // duplicate source and not from the plan limit.
        State.SetPlan(ctx.User, "Yearly", DateTime.Now.AddDays(30), new Dictionary<string, int?> { ["max_backups"] = 2 });

        Button(cut, "Add Backup").Click();
        PickFolder(cut, cloud[1..], "Src");

        // After the refusal the wizard stays on the source step, as the next assertion checks.
        cut.WaitForAssertion(() => Assert.Contains($"Source path \"{cloud}/Src\" already exists in backup list", cut.Find(".alert-danger").TextContent));
        Assert.Contains("Select Source Folder", cut.Markup);
    }

    [Fact]
    public async Task StopHaltsTheBackupAndStartCopiesWhatCameMeanwhile()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;

        cut.Find("button[title='Stop Backup']").Click();
        cut.WaitForAssertion(() => Assert.NotNull(cut.Find("button[title='Start Backup']")));
        // The page's button changes before the backup is disabled; waiting for the Disabled status
        // keeps c.txt from being copied by a watcher that is still running.
        await WaitFor(() => ctx.Service.BackupGetStatus(cloud + "/Src").Result.Status == BackupStatus.Types.Status.Disabled);
        File.WriteAllText(Local(cloud + "/Src/c.txt"), "c");
        // A timed check: after a second with the backup stopped, c.txt has still not been copied.
        await Task.Delay(1000);
        Assert.False(File.Exists(Local(cloud + "/Dest/c.txt")));

        // Starting again copies c.txt, which arrived while the backup was stopped.
        cut.Find("button[title='Start Backup']").Click();

        await WaitFor(() => File.Exists(Local(cloud + "/Dest/c.txt")));
        Assert.True((await ctx.Service.BackupGetStatus(cloud + "/Src")).Backup.IsEnabled);
    }

    [Fact]
    public async Task RestartScanCopiesFilesTheBackupDidNotWatch()
    {
        // With watching off, c.txt written after the first copy stays in Src alone until a scan
        // runs.
        var (ctx, cut, cloud) = await ManagementWithBackup(watch: false);
        using var _ctx = ctx;
        File.WriteAllText(Local(cloud + "/Src/c.txt"), "c");
        await Task.Delay(1000);
        Assert.False(File.Exists(Local(cloud + "/Dest/c.txt")));

        cut.Find("button[title='Restart Scan']").Click();

        await WaitFor(() => File.Exists(Local(cloud + "/Dest/c.txt")));
    }

    [Fact]
    public async Task ModifiedDestinationsAreAppliedAndBackedUpTo()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;
        // Made on disk before the Modify dialog opens, so the picker's tree lists it.
        Directory.CreateDirectory(Local(cloud + "/Second"));

        cut.Find("button[title='Modify']").Click();
        cut.WaitForAssertion(() => Button(cut, "Add").Click());
        PickFolder(cut, cloud[1..], "Second");
        cut.WaitForAssertion(() => Assert.Contains("Destinations(2)", cut.Markup));
        Button(cut, "Apply").Click();

        // The added destination receives Src under Second, like the wizard's auto-created folder.
        await WaitFor(() => File.Exists(Local(cloud + "/Second/Src/a.txt")));
        Assert.Equal(2, Assert.Single(await ctx.Service.BackupGetAll()).Backup.Destinations.Count);
    }

    [Fact]
    public async Task ModifiedFilterRuleLeavesMatchingFilesOut()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;

        cut.Find("button[title='Modify Rules']").Click();
        // Adds a rule row; its extensions box is then found by its placeholder.
        cut.WaitForAssertion(() => cut.Find(".fa-plus[title='Add']").Click());
        cut.Find("input[placeholder='e.g. tmp,swp,crdownload']").Change("txt");
        Button(cut, "Apply").Click();
        cut.WaitForAssertion(() => Assert.Contains("File Filter Rules", cut.Markup));
        // The rule must be saved on the server before the files are written, or c.txt could be
        // copied under the old rules.
        await WaitFor(() => ctx.Service.BackupGetAll().Result.Single().Backup.FileBackupRules.Count == 1);
        File.WriteAllText(Local(cloud + "/Src/c.txt"), "c");
        File.WriteAllText(Local(cloud + "/Src/d.jpg"), "d");

        // d.jpg arriving shows the watcher has handled both writes; only after that does the
        // absence of c.txt prove the blacklist worked.
        await WaitFor(() => File.Exists(Local(cloud + "/Dest/d.jpg")));
        Assert.False(File.Exists(Local(cloud + "/Dest/c.txt")));
        var rule = Assert.Single(Assert.Single(await ctx.Service.BackupGetAll()).Backup.FileBackupRules);
        Assert.True(rule.IsBlackList);
        Assert.Equal("txt", rule.Extensions);

        // The rule turned into a MinSize that is no number is refused before anything changes.
        cut.Find("button[title='Modify Rules']").Click();
        // Turns the existing rule into a MinSize rule by choosing it in the select that offers it;
        // the size box then has placeholder "e.g. 1024".
        cut.WaitForAssertion(() => cut.FindAll("select").Last(s => s.InnerHtml.Contains("MinSize")).Change("MinSize"));
        cut.Find("input[placeholder='e.g. 1024']").Change("abc");
        // The click itself throws FormatException for "abc", and both the component's Backup and
        // the saved backup still hold the one txt rule.
        Assert.Throws<FormatException>(() => Button(cut, "Apply").Click());
        Assert.Equal("txt", Assert.Single(cut.FindComponent<BackupRules>().Instance.Backup.FileBackupRules).Extensions);
        Assert.Single(Assert.Single(await ctx.Service.BackupGetAll()).Backup.FileBackupRules);
    }

    [Fact]
    public async Task DeletingTheSourceAfterBackupForcesKeepInTheDestination()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;

        cut.Find("button[title='Modify Rules']").Click();
        // Choosing DeleteSource disables the delete-rule select, and the test waits for that
        // before applying.
        cut.WaitForAssertion(() => cut.Find("#fileCompletionRule").Change(nameof(FileCompletionRule.DeleteSource)));
        cut.WaitForAssertion(() => Assert.True(cut.Find("#fileDeleteRule").HasAttribute("disabled")));
        Button(cut, "Apply").Click();

        // Once both source files are gone, the copies must remain in Dest, and the saved
        // FileDeleteRule is Keep although NewBackup set Recycle.
        await WaitFor(() => !File.Exists(Local(cloud + "/Src/a.txt")) && !File.Exists(Local(cloud + "/Src/b.jpg")));
        Assert.True(File.Exists(Local(cloud + "/Dest/a.txt")) && File.Exists(Local(cloud + "/Dest/b.jpg")));
        var backup = Assert.Single(await ctx.Service.BackupGetAll()).Backup;
        Assert.Equal(FileDeleteRule.Keep, backup.FileDeleteRule);
    }

    [Fact]
    public async Task DeleteRemovesTheBackupOnlyOnceConfirmed()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;

        cut.Find("button[title='Delete Backup']").Click();
        // No closes the prompt without deleting; the service still returns the one backup.
        cut.WaitForAssertion(() => Button(cut, "No").Click());
        cut.WaitForAssertion(() => Assert.DoesNotContain("Confirm to delete", cut.Markup));
        Assert.Single(await ctx.Service.BackupGetAll());

        cut.Find("button[title='Delete Backup']").Click();
        cut.WaitForAssertion(() => Button(cut, "Confirm").Click());

        cut.WaitForAssertion(() => Assert.DoesNotContain(cloud + "/Src", cut.Markup));
        Assert.Empty(await ctx.Service.BackupGetAll());
    }

    [Fact]
    public async Task StatusDetailsFollowTheBackupAsItCopies()
    {
        var (ctx, cut, cloud) = await ManagementWithBackup();
        using var _ctx = ctx;

        cut.Find("button[title='Status']").Click();
        // The status view shows Watching, then Finished once the first scan is done.
        cut.WaitForAssertion(() => Assert.Contains("Watching", cut.Markup));
        cut.WaitForAssertion(() => Assert.Contains("Finished", cut.Markup));
        // The badge with a pointer cursor opens the scan details; "2 files found" counts a.txt and
        // b.jpg.
        cut.Find(".badge[style*='pointer']").Click();
        cut.WaitForAssertion(() => Assert.Contains("2 files found", cut.Find(".alert-info").TextContent));

        File.WriteAllText(Local(cloud + "/Src/c.txt"), "c");

        // The count rises to 3 after c.txt is written, with no further click, so the details
        // follow the running backup.
        cut.WaitForAssertion(() => Assert.Contains("3 files found", cut.Find(".alert-info").TextContent));
    }
}
