/*
 * Shows the state of a download manager: a global throughput line, then a scrollable table with
 * one row per entry in DownloadManager.FileList. Values are read straight from the manager on each
 * render. RefreshValues asks the manager to update its status, and RefreshStatus repeats that
 * about once a second, re-rendering after each update, while the refresh flag stays set. Dispose
 * clears that flag so the polling loop ends. A Debug column, controlled by showDetail, adds each
 * entry's DetailInfo split into lines.
 */
using Blazored.LocalStorage;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    public class DownloadStatus : ComponentBase, IDisposable
    {
        /// <summary>
        /// Required, because the render method dereferences it without a null check.
        /// </summary>
        [Parameter]
        public CloudDriveFileDownloadManagerBase DownloadManager { get; set; }

        /// <summary>
        /// Loop condition for RefreshStatus; only Dispose clears it here.
        /// </summary>
        bool refresh = true;
        bool showDetail = false;

        [Inject]
        IStringLocalizer<DownloadStatus> L { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Global speed
            builder.OpenElement(0, "p");
            builder.OpenElement(1, "b");
            builder.AddContent(2, L["Global BPS:"].Value);
            builder.CloseElement();
            // GlobalBPS is treated as bytes per second and shown twice: multiplied by 8 as bits,
            // then unchanged as bytes. A value of 1000 feeds 8000 into the b/s figure and 1000
            // into the bracketed B/s figure; ToHString gets an empty unit suffix for both.
            builder.AddContent(3, FormatterTools.ToHString(DownloadManager.GlobalBPS * 8d, ""));
            builder.AddContent(4, "b/s(");
            builder.AddContent(5, FormatterTools.ToHString(DownloadManager.GlobalBPS, ""));
            builder.AddContent(6, "B/s)");
            builder.CloseElement();

            builder.AddMarkupContent(7, "\n\n\n");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "style", "overflow:auto; height:60vh");
            builder.OpenElement(12, "table");
            builder.AddAttribute(13, "class", "table table-borderless");

            // Header
            builder.OpenElement(14, "thead");
            // The sticky header stays visible while the 60vh container scrolls.
            builder.AddAttribute(15, "style", "position:sticky; top:0");
            builder.OpenElement(16, "tr");

            builder.OpenElement(17, "th");
            builder.AddAttribute(18, "width", "40%");
            builder.AddContent(19, L["File"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(20, "\n                    ");

            builder.OpenElement(21, "th");
            builder.AddAttribute(22, "width", "20px");
            builder.AddContent(23, L["Size"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n                    ");

            builder.OpenElement(25, "th");
            builder.AddContent(26, L["Memory Used"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(27, "\n                    ");

            builder.OpenElement(28, "th");
            builder.AddAttribute(29, "width", "20%");
            builder.AddContent(30, L["Processes"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(31, "\n                    ");

            builder.OpenElement(32, "th");
            builder.AddContent(33, L["Threads"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(34, "\n                    ");

            builder.OpenElement(35, "th");
            builder.AddContent(36, L["Message"].Value);
            builder.CloseElement();

            if (showDetail)
            {
                builder.OpenElement(37, "th");
                builder.AddContent(38, L["Debug"].Value);
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();

            // Rows
            if (DownloadManager.FileList != null)
            {
                builder.OpenElement(39, "tbody");
                builder.AddAttribute(40, "style", "max-height: calc(100% - 40px); overflow:auto");

                foreach (CloudDriveFileDownloadInfo c in DownloadManager.FileList)
                {
                    builder.OpenElement(41, "tr");

                    builder.OpenElement(42, "td");
                    builder.OpenElement(43, "span");
                    builder.AddAttribute(44, "style", "overflow:hidden");
                    builder.AddAttribute(45, "title", c.FilePath);
                    // Only the file name is shown in the cell; the full path appears in the
                    // tooltip.
                    builder.AddContent(46, Path.GetFileName(c.FilePath));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(47, "\n                            ");

                    builder.OpenElement(48, "td");
                    builder.OpenElement(49, "span");
                    builder.AddAttribute(50, "title", c.FileLength.ToString("#,#0") + " Bytes");
                    builder.AddContent(51, FormatterTools.ToHString(c.FileLength, "B"));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(52, "\n                            ");

                    builder.OpenElement(53, "td");
                    builder.OpenElement(54, "span");
                    builder.AddAttribute(55, "title", c.TotalBufferUsed.ToString("#,#0") + " Bytes");
                    builder.AddContent(56, FormatterTools.ToHString(c.TotalBufferUsed, "B"));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(57, "\n                            ");

                    builder.OpenElement(58, "td");
                    builder.OpenElement(59, "span");
                    builder.AddAttribute(60, "style", "overflow:hidden");
                    // Each process string goes in its own div, so each one sits on its own line.
                    foreach (string process in c.Processes)
                    {
                        builder.OpenElement(61, "div");
                        builder.AddContent(62, process);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(63, "\n                            ");

                    builder.OpenElement(64, "td");
                    builder.OpenElement(65, "span");
                    builder.AddContent(66, c.DownloadThreadCount);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(67, "\n                            ");

                    builder.OpenElement(68, "td");
                    builder.OpenElement(69, "span");
                    builder.AddContent(70, c.LastErrorMessage);
                    builder.CloseElement();
                    builder.CloseElement();

                    // This conditional cell matches the header's conditional Debug column, so the
                    // columns line up.
                    if (showDetail)
                    {
                        builder.OpenElement(71, "td");
                        builder.OpenElement(72, "span");
                        // Splitting on each character separately means a "\r\n" pair yields an
                        // empty string between them. For example, "a\r\nb" gives "a", "", "b",
                        // rendered as three lines each followed by a break, with the middle one
                        // blank.
                        foreach (string line in c.DetailInfo.Split(new char[] { '\r', '\n' }))
                        {
                            builder.AddContent(73, line);
                            builder.AddMarkupContent(74, " <br>");
                        }
                        builder.CloseElement();
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                }

                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async void OnAfterRender(bool firstRender)
        {
        }

        /// <summary>
        /// Takes effect when RefreshStatus next checks its loop condition, so a running loop can
        /// finish its current update, re-render and delay first.
        /// </summary>
        public void Dispose()
        {
            refresh = false;
        }

        /// <summary>
        /// Only updates the manager's status; no StateHasChanged call is made here.
        /// </summary>
        public async Task Refresh()
        {
            await RefreshValues();
        }

        async Task RefreshStatus()
        {
            while(refresh)
            {
                await RefreshValues();
                // InvokeAsync runs StateHasChanged on the renderer's dispatcher, because the loop
                // resumes after awaits outside any Blazor event handler.
                await InvokeAsync(() => { StateHasChanged(); });
                // The polling period is one second plus however long the update and re-render
                // take.
                await Task.Delay(1000);
            }
        }

        async Task RefreshValues()
        {
            try
            {
                // Exceptions from the update are caught and not rethrown, so a failed update
                // neither ends the polling loop nor reaches the caller of Refresh.
                await DownloadManager.UpdateStatus();
            }
            catch (Exception ex)
            {

            }
        }
    }

}
