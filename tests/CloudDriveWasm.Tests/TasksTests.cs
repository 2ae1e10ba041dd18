/*
 * Tests the task manager dialog, TasksModal, against live transfers on the fixture's server:
 * copies between two clouds, downloads and uploads, their counts, paging, filtering and bulk
 * actions, plus the Pagination component on its own. A cloud is a folder under "clouds" in the
 * server's storage root, so tests create source files on disk directly and check results there.
 * Interactions go through helpers that wait up to Wait for a button or row and then act inside the
 * renderer's dispatcher, because the dialog renders again every second and replaces elements.
 * Tests that leave uploads behind cancel them, so later tests on the shared server see the counts
 * they expect.
 */
using System.Net;
using System.Text.Json;
using AngleSharp.Dom;
using Blazored.Modal;
using Bunit;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Data;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.AspNetCore.Components;

namespace CloudDriveWasm.Tests;

public class TasksTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture standIn;

    public TasksTests(StandInFixture standIn) => this.standIn = standIn;

    /// <summary>
    /// One timeout for every wait in this class, both bUnit assertions and Eventually's polling.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

    /// <summary>Two new clouds (folders under the storage root) and their local folders.</summary>
    private (string a, string b, string localA, string localB) TwoClouds()
    {
        // Six hex digits of a new Guid give both clouds a shared suffix, e.g. "A4f09e1" and
        // "B4f09e1", distinct from other tests' clouds.
        var id = Guid.NewGuid().ToString("N")[..6];
        var (a, b) = ("A" + id, "B" + id);
        var localA = Directory.CreateDirectory(Path.Combine(standIn.StorageRoot, "clouds", a)).FullName;
        var localB = Directory.CreateDirectory(Path.Combine(standIn.StorageRoot, "clouds", b)).FullName;
        return (a, b, localA, localB);
    }

    /// <summary>
    /// megabytes &lt;&lt; 20 multiplies by 1,048,576, so 16 gives a zero-filled file of 16,777,216
    /// bytes.
    /// </summary>
    private static void WriteFile(string local, int megabytes) => File.WriteAllBytes(local, new byte[megabytes << 20]);

    /// <summary>
    /// The tests address files by full path alone.
    /// </summary>
    private static CloudDriveFile At(string path) => new CloudDriveFile { FullPathName = path };

    /// <summary>
    /// Matches trimmed text or the title attribute, so buttons labelled only by a title are found
    /// too; First throws when nothing matches, which the waits treat as not yet.
    /// </summary>
    private static IElement FindButton(IRenderedComponent<CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("button").First(b => b.TextContent.Trim() == text || b.GetAttribute("title") == text);

    /// <summary>
    /// Waits for the button with this text or title, then finds and clicks it in one go, since the
    /// task manager renders again every second.
    /// </summary>
    private static void Click(IRenderedComponent<CascadingBlazoredModal> cut, string text)
    {
        // The wait only proves the button exists; finding it again inside InvokeAsync clicks the
        // current element instead of one a later render has replaced.
        cut.WaitForAssertion(() => FindButton(cut, text), Wait);
        cut.InvokeAsync(() => FindButton(cut, text).Click()).Wait();
    }

    /// <summary>
    /// Single throws when no row or several rows contain the text, so callers pass text unique to
    /// one row.
    /// </summary>
    private static IElement Row(IRenderedComponent<CascadingBlazoredModal> cut, string text) =>
        cut.FindAll("tbody tr").Single(r => r.TextContent.Contains(text));

    private static void Confirm(IRenderedComponent<CascadingBlazoredModal> cut) =>
        cut.WaitForComponent<ConfirmPrompt>().Find("button.btn-primary").Click();

    /// <summary>
    /// Reads the server's task list fresh on each call, so values compared across calls reflect the
    /// task's progress.
    /// </summary>
    private static async Task<CopyTask> CopyTaskOf(AppTestContext ctx, string source) =>
        (await ctx.Service.GetCopyTasks()).Single(t => t.SourcePath == source);

    /// <summary>
    /// Polls every 50 ms; once Wait has passed with the condition still false, the Assert fails the
    /// test.
    /// </summary>
    private static async Task Eventually(Func<Task<bool>> condition)
    {
        var end = DateTime.UtcNow + Wait;
        while (!await condition())
        {
            Assert.True(DateTime.UtcNow < end);
            await Task.Delay(50);
        }
    }

    private static IRenderedComponent<CascadingBlazoredModal> OpenTab(AppTestContext ctx, string tab)
    {
        // Clicking a tab label such as "CopyTasks(1)" also waits until that exact count is shown.
        var cut = ctx.RenderInModalHost<TasksModal>();
        Click(cut, tab);
        return cut;
    }

    [Fact]
    public async Task TaskManagerOpensFromTheTopBarAndPollsTheCounts()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        // The same saved-server setup as the layout tests, so MainLayout connects and shows the
        // Task Manager button.
        var servers = new GrpcServers();
        servers.SetCurrentServer(standIn.Url);
        servers.AddServer(new GrpcServerData { Server = standIn.Url, Email = ctx.User, Password = ctx.Service.GetToken() });
        ctx.JSInterop.Setup<string>("localStorage.getItem", "grpcservers").SetResult(JsonSerializer.Serialize(servers));
        var host = ctx.Render<CascadingBlazoredModal>(p => p.AddChildContent<MainLayout>(l => l.Add(m => m.Body, b => { })));
        Click(host, "Task Manager");
        host.WaitForAssertion(() => Assert.Contains("Uploads(0)", host.FindComponent<TasksModal>().Markup), Wait);

        var (a, _, _, _) = TwoClouds();
        // Creating a file opens an upload task, which the polling count must pick up as
        // Uploads(1).
        await ctx.Service.CreateFile("/" + a, "counted.bin");

        host.WaitForAssertion(() => Assert.Contains("Uploads(1)", host.FindComponent<TasksModal>().Markup), Wait);
        await ctx.Service.CancelUploadTasks(new List<string> { $"/{a}/counted.bin" });
        host.WaitForAssertion(() => Assert.Contains("Uploads(0)", host.FindComponent<TasksModal>().Markup), Wait);
    }

    [Fact]
    public async Task CopyBetweenCloudsIsPausedResumedRestartedAndCleared()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, b, localA, localB) = TwoClouds();
        // Large enough that the copy is still running when Pause is clicked.
        WriteFile(Path.Combine(localA, "big.bin"), 16);
        await ctx.Service.CopyFile(new[] { At($"/{a}/big.bin") }, At("/" + b), CancellationToken.None);
        var cut = OpenTab(ctx, "CopyTasks(1)");

        Click(cut, "Pause");
        cut.WaitForAssertion(() => FindButton(cut, "Resume"), Wait);
        var copied = (await CopyTaskOf(ctx, $"/{a}/big.bin")).UploadedBytes;
        await Task.Delay(300);
        // UploadedBytes unchanged after 300 ms shows the pause is holding.
        Assert.Equal(copied, (await CopyTaskOf(ctx, $"/{a}/big.bin")).UploadedBytes);
        Click(cut, "Resume");
        // Read before Restart; a later StartTime below proves the task began again.
        var started = (await CopyTaskOf(ctx, $"/{a}/big.bin")).StartTime;
        Click(cut, "Restart");
        Confirm(cut);
        await Eventually(async () => (await CopyTaskOf(ctx, $"/{a}/big.bin")).StartTime > started);
        // text-success on the row marks the finished copy, and the target holds the full 16 MB.
        cut.WaitForAssertion(() => Assert.Equal("text-success", Row(cut, "/" + a).ClassName), Wait);
        Assert.Equal(16 << 20, new FileInfo(Path.Combine(localB, "big.bin")).Length);

        Click(cut, "Clear Completed");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
    }

    [Fact]
    public async Task CancelledCopyLeavesNoPartOfTheFile()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, b, localA, localB) = TwoClouds();
        Directory.CreateDirectory(Path.Combine(localA, "dir"));
        // 32 MB inside a folder, so the folder copy is still under way when it is cancelled.
        WriteFile(Path.Combine(localA, "dir", "big.bin"), 32);
        await ctx.Service.CopyFile(new[] { At($"/{a}/dir") }, At("/" + b), CancellationToken.None);
        var cut = OpenTab(ctx, "CopyTasks(1)");

        Click(cut, "Cancel");
        Confirm(cut);

        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
        Assert.DoesNotContain(await ctx.Service.GetCopyTasks(), t => t.SourcePath == $"/{a}/dir");
        // Also waited on, since the partial file may be removed after the task has already left
        // the list.
        cut.WaitForAssertion(() => Assert.False(File.Exists(Path.Combine(localB, "dir", "big.bin"))), Wait);
    }

    [Fact]
    public async Task DownloadIsListedWhileItIsSent()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, _, localA, _) = TwoClouds();
        WriteFile(Path.Combine(localA, "video.bin"), 64);
        // DownloadFileURL is the HTTP address the app uses to download this file.
        var url = new SelectableItem(ctx.Service, At($"/{a}/video.bin"), null).DownloadFileURL;
        // Exact HTTP/2 with no fallback, since the fixture's server accepts only cleartext HTTP/2.
        using var http = new HttpClient { DefaultRequestVersion = HttpVersion.Version20, DefaultVersionPolicy = HttpVersionPolicy.RequestVersionExact };
        // ResponseHeadersRead returns once the headers arrive, leaving the 64 MB body in progress
        // so the download stays listed.
        var response = await http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);

        var cut = OpenTab(ctx, "Downloads(1)");

        cut.WaitForAssertion(() => Assert.Contains("64M", Row(cut, "video.bin").TextContent), Wait);
        // Disposing the response ends the transfer, after which its row must go away.
        response.Dispose();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
    }

    [Fact]
    public async Task UploadsArePagedAndFiltered()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, _, _, _) = TwoClouds();
        // 51 uploads are one more than a page of 50; the D2 format names them part00 to part50, so
        // page 2 holds only part50.bin.
        for (var i = 0; i < 51; i++)
            await ctx.Service.CreateFile("/" + a, $"part{i:D2}.bin");
        var cut = OpenTab(ctx, "Uploads(51)");

        cut.WaitForAssertion(() => Assert.Equal(50, cut.FindAll("tbody tr").Count), Wait);
        Click(cut, "2");
        cut.WaitForAssertion(() => Assert.Contains("part50.bin", Assert.Single(cut.FindAll("tbody tr")).TextContent), Wait);

        // The filter "part1" matches part10 to part19, ten rows.
        cut.InvokeAsync(() => cut.Find("input[placeholder=Filter]").Input("part1")).Wait();
        cut.WaitForAssertion(() => Assert.Equal(10, cut.FindAll("tbody tr").Count), Wait);

        // Cancelled so later tests on the shared server start without these uploads.
        await ctx.Service.CancelAllUploadTasks();
    }

    [Fact]
    public void PagerReportsOnlyAChosenPageNotParametersComingBackUnchanged()
    {
        using var ctx = new BunitContext();
        var pages = new List<int>();
        // The callback records every page the pager reports.
        var cut = ctx.Render<Pagination>(p => p.Add(x => x.CurrentPage, 2).Add(x => x.TotalPages, 3).Add(x => x.OnPageChanged, (int page) => pages.Add(page)));
        // The upload list passes the same page back after it has loaded it.
        cut.Render(p => p.Add(x => x.CurrentPage, 2).Add(x => x.TotalPages, 3));
        cut.FindAll("button.page-link").Single(b => b.TextContent == "3").Click();

        Assert.Equal(new[] { 3 }, pages);
    }

    [Fact]
    public async Task UploadsArePausedResumedAndCancelledAllOrSelected()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, _, localA, _) = TwoClouds();
        var first = await ctx.Service.CreateFile("/" + a, "one.bin");
        await ctx.Service.CreateFile("/" + a, "two.bin");
        var cut = OpenTab(ctx, "Uploads(2)");
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count), Wait);

        Click(cut, "Pause All");
        cut.WaitForAssertion(() => Assert.All(cut.FindAll("tbody tr"), r => Assert.Contains("Pause", r.TextContent)), Wait);
        // A write to a paused upload is started but not awaited; still running after 300 ms shows
        // the pause blocks it, and Resume All must let it finish.
        var write = ctx.Service.WriteFile(first, new MemoryStream(new byte[1000]));
        await Task.Delay(300);
        Assert.False(write.IsCompleted);
        Click(cut, "Resume All");
        await write.WaitAsync(Wait);
        cut.WaitForAssertion(() => Assert.Contains("Transfer", Row(cut, "two.bin").TextContent), Wait);

        // Clicking a row selects it for the Selected actions.
        cut.InvokeAsync(() => Row(cut, "two.bin").Click()).Wait();
        Click(cut, "Pause Selected");
        cut.WaitForAssertion(() => Assert.Contains("Pause", Row(cut, "two.bin").TextContent), Wait);
        Click(cut, "Resume Selected");
        cut.WaitForAssertion(() => Assert.Contains("Transfer", Row(cut, "two.bin").TextContent), Wait);
        Click(cut, "Cancel Selected");
        Confirm(cut);
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
        // Cancelling two.bin deletes its file, while one.bin keeps its 1000 written bytes.
        Assert.False(File.Exists(Path.Combine(localA, "two.bin")));
        Assert.Equal(1000, new FileInfo(Path.Combine(localA, "one.bin")).Length);

        // A fresh upload gives Cancel All something to remove.
        await ctx.Service.CreateFile("/" + a, "three.bin");
        cut.WaitForAssertion(() => Row(cut, "three.bin"), Wait);
        Click(cut, "Cancel All");
        Confirm(cut);
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr")), Wait);
    }

    [Fact]
    public async Task ClearRemovesOnlyTheFailedUploads()
    {
        using var ctx = await AppTestContext.SignedIn(standIn);
        var (a, _, localA, _) = TwoClouds();
        var broken = await ctx.Service.CreateFile("/" + a, "broken.bin");
        await ctx.Service.CreateFile("/" + a, "fine.bin");
        // Deleting the file under the server makes its write fail, leaving that task in
        // FatalError.
        File.Delete(Path.Combine(localA, "broken.bin"));
        await Assert.ThrowsAsync<RpcException>(() => ctx.Service.WriteFile(broken, new MemoryStream(new byte[10])));
        var cut = OpenTab(ctx, "Uploads(2)");

        cut.WaitForAssertion(() => Assert.Contains("FatalError", Row(cut, "broken.bin").TextContent), Wait);
        Click(cut, "Clear");
        Confirm(cut);

        // Clear removes only the failed task; fine.bin stays listed until the final cancel.
        cut.WaitForAssertion(() => Assert.Contains("fine.bin", Assert.Single(cut.FindAll("tbody tr")).TextContent), Wait);
        await ctx.Service.CancelAllUploadTasks();
    }
}
