/*
 * Shows a live status card for one backup source path. A polling loop, started after the first
 * render, fetches the backup status every second through the cloud drive service, stores it in a
 * single field and asks for a re-render. BuildRenderTree reads that field to draw the run status,
 * the watcher status and the error count. Three show flags, flipped by clicking those parts,
 * decide whether the status message, the watcher message and the error table are expanded. The
 * badge text and colour come from the switch helpers, and Dispose ends the loop by clearing the
 * flag the loop checks.
 */
using CloudDriveWasm.Client;
using CloudDriveSrv.Protos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Google.Protobuf.WellKnownTypes;

namespace CloudDriveWasm.Pages
{
    /// <summary>
    /// The framework must dispose the component for the polling loop to stop, since Dispose is the
    /// only place that clears the loop flag.
    /// </summary>
    public class BackupStatusDetails : ComponentBase, IDisposable
    {
        /// <summary>
        /// Guard for the DoRefresh loop. Only Dispose clears it, after which the loop finishes its
        /// current pass and exits.
        /// </summary>
        private bool doRefresh = true;
        /// <summary>
        /// Starts as an empty message, so the first render, which happens before any poll
        /// completes, sees zero errors and empty messages. Each successful poll replaces the whole
        /// object.
        /// </summary>
        private BackupStatus backupStatus = new BackupStatus();

        /// <summary>
        /// Read again on every poll, so a new value from the parent takes effect on the next
        /// request without restarting the loop.
        /// </summary>
        [Parameter]
        public required string SourcePath { get; set; }
        /// <summary>
        /// Keys are looked up in the resources of BackupManagement, not of this component.
        /// </summary>
        [Inject]
        private IStringLocalizer<BackupManagement> L { get; set; } = default!;
        [Inject]
        private CloudDriveService cloudDriveService { get; set; } = default!;
        
        /// <summary>
        /// Toggled by clicking the status badge. While the status is WalkingThrough the message is
        /// shown whatever this flag holds.
        /// </summary>
        private bool showStatusMessage = false;
        /// <summary>
        /// Toggled by the watcher badge. The watcher message needs both this flag and a non-empty
        /// message.
        /// </summary>
        private bool showWatcherStatusMessage = false;
        /// <summary>
        /// The click handler flips this only while at least one error exists. The value survives
        /// the list becoming empty, so the table reappears expanded if errors come back.
        /// </summary>
        private bool showErrorTable = false;

        /// <summary>
        /// Sequence numbers are fixed per call site so Blazor's diff can match nodes between
        /// renders. Rows inside the error loop reuse the same numbers on each pass.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h5");
            builder.AddContent(1, SourcePath);
            builder.CloseElement();
            builder.AddMarkupContent(2, "\n");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card mb-3");
            builder.AddAttribute(5, "style", "overflow:auto; max-width: 85vw; max-height: 60vh;");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "card-body");

            builder.OpenElement(8, "p");
            builder.AddAttribute(9, "class", "d-flex justify-content-between align-items-center");
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "key");
            builder.AddContent(12, L["Current Status"]);
            builder.CloseElement();
            builder.AddMarkupContent(13, "\n");
            builder.OpenElement(14, "span");
            // The colour class follows the current run status. For example, Finished gives
            // bg-success and any value the switch does not list gives bg-dark.
            builder.AddAttribute(15, "class", $"badge {GetStatusBadgeClass()} rounded-pill");
            builder.AddAttribute(16, "style", "cursor: pointer;");
            // The EventCallback is bound to this component, so the click re-renders it and the
            // chevron and message follow the new flag value.
            builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                showStatusMessage = !showStatusMessage;
            }));
            builder.AddContent(18, GetStatusText());
            builder.AddMarkupContent(19, "\n");
            builder.OpenElement(20, "i");
            // The chevron points up while the message is expanded and down while it is collapsed.
            builder.AddAttribute(21, "class", $"fas fa-chevron-{(showStatusMessage ? "up" : "down")} ms-1");
            builder.AddAttribute(22, "aria-hidden", "true");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            if (!string.IsNullOrEmpty(backupStatus.StatusMessage))
            {
                // While the source is WalkingThrough the message appears without a click; in every
                // other state it needs the toggle.
                if (backupStatus.Status == BackupStatus.Types.Status.WalkingThrough || showStatusMessage)
                {
                    builder.OpenElement(23, "div");
                    // The alert is red only for the Error status and blue for every other status.
                    builder.AddAttribute(24, "class", $"alert {(backupStatus.Status == BackupStatus.Types.Status.Error ? "alert-danger" : "alert-info")} py-2 mb-3");
                    builder.OpenElement(25, "small");
                    builder.AddContent(26, backupStatus.StatusMessage);
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }

            builder.OpenElement(27, "p");
            builder.AddAttribute(28, "class", "d-flex justify-content-between align-items-center");
            builder.OpenElement(29, "span");
            builder.AddAttribute(30, "class", "key");
            builder.AddContent(31, L["Watcher Status"]);
            builder.CloseElement();
            builder.AddMarkupContent(32, "\n");
            builder.OpenElement(33, "span");
            builder.AddAttribute(34, "class", $"badge {GetWatcherStatusBadgeClass()} rounded-pill");
            builder.AddAttribute(82, "style", "cursor: pointer;");
            builder.AddAttribute(83, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                showWatcherStatusMessage = !showWatcherStatusMessage;
            }));
            builder.AddContent(35, GetWatcherStatusText());
            builder.CloseElement();
            builder.CloseElement();

            // The watcher message shows after the user toggles the watcher badge.
            if (!string.IsNullOrEmpty(backupStatus.WatcherStatusMessage) && showWatcherStatusMessage)
            {
                builder.OpenElement(36, "div");
                // The alert is red only for WatcherError and blue for every other watcher status.
                builder.AddAttribute(37, "class", $"alert {(backupStatus.WatcherStatus == BackupStatus.Types.FileWatchStatus.WatcherError ? "alert-danger" : "alert-info")} py-2 mb-3");
                builder.OpenElement(38, "small");
                builder.AddContent(39, backupStatus.WatcherStatusMessage);
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.OpenElement(40, "p");
            builder.AddAttribute(41, "class", "d-flex justify-content-between align-items-center");
            builder.OpenElement(42, "span");
            builder.AddAttribute(43, "class", "key");
            builder.AddContent(44, L["Errors"]);
            builder.CloseElement();
            builder.AddMarkupContent(45, "\n");
            builder.OpenElement(46, "span");
            // With zero errors the class and cursor are empty strings, so the count looks like
            // plain text.
            builder.AddAttribute(47, "class", backupStatus.Errors.Count > 0 ? "text-danger fw-bold" : "");
            builder.AddAttribute(48, "style", backupStatus.Errors.Count > 0 ? "cursor: pointer;" : "");
            builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                // Clicking a zero count does nothing because of this check.
                if (backupStatus.Errors.Count > 0)
                {
                    showErrorTable = !showErrorTable;
                }
            }));
            builder.AddContent(50, backupStatus.Errors.Count);
            // The chevron is drawn only when there is something to expand.
            if (backupStatus.Errors.Count > 0)
            {
                builder.OpenElement(51, "i");
                builder.AddAttribute(52, "class", $"fas fa-chevron-{(showErrorTable ? "up" : "down")} ms-1");
                builder.AddAttribute(53, "aria-hidden", "true");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            if (backupStatus.Errors.Count > 0 && showErrorTable)
            {
                // The header and body are two separate tables. Only the body div scrolls within
                // 250px, and the shared 180px first-column width keeps the time column aligned in
                // both tables.
                builder.OpenElement(54, "div");
                builder.AddAttribute(55, "class", "mt-4");
                builder.OpenElement(56, "div");
                builder.AddAttribute(57, "class", "table-responsive");
                builder.AddAttribute(58, "style", "position: relative; max-height: 300px;");
                builder.OpenElement(59, "table");
                builder.AddAttribute(60, "class", "table table-sm mb-0");
                builder.OpenElement(61, "thead");
                builder.OpenElement(62, "tr");
                builder.OpenElement(63, "th");
                builder.AddAttribute(64, "style", "width: 180px;");
                builder.AddContent(65, L["Time"]);
                builder.CloseElement();
                builder.AddMarkupContent(66, "\n");
                builder.OpenElement(67, "th");
                builder.AddContent(68, L["ErrorMessage"]);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(69, "\n");
                builder.OpenElement(70, "div");
                builder.AddAttribute(71, "style", "overflow-y: auto; max-height: 250px;");
                builder.OpenElement(72, "table");
                builder.AddAttribute(73, "class", "table table-sm table-hover");
                builder.OpenElement(74, "tbody");
                // Newest errors come first. An error whose Time is null gives a null key, which
                // the default comparer ranks below every date, so it lands last in descending
                // order.
                foreach (TaskError error in backupStatus.Errors.OrderByDescending(e => e.Time?.ToDateTime()))
                {
                    builder.OpenElement(75, "tr");
                    builder.OpenElement(76, "td");
                    builder.AddAttribute(77, "style", "width: 180px;");
                    // A null time renders as an empty cell.
                    builder.AddContent(78, ConvertTimestampToLocal(error.Time));
                    builder.CloseElement();
                    builder.AddMarkupContent(79, "\n");
                    builder.OpenElement(80, "td");
                    builder.AddContent(81, error.Message);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                // Closes, in order, the tbody, the body table, the scrolling div, the
                // table-responsive div and the outer mt-4 div.
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes card-body and then the card opened at the top.
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // The loop starts only after the first render, so the empty status is on screen
                // before the first request. The task is discarded rather than awaited, so this
                // call returns at once.
                _ = DoRefresh();
            }
        }

        public void Dispose()
        {
            // This only stops future passes; a request or delay already running still completes
            // before the loop sees the flag.
            doRefresh = false;
        }

        private async Task DoRefresh()
        {
            // Each pass fetches, re-renders, then waits, so the interval is one second plus the
            // request time.
            while (doRefresh)
            {
                // A failed call is logged and the next poll tries again.
                try
                {
                    // If the call throws, this assignment is skipped and the previous status stays
                    // on screen.
                    backupStatus = await cloudDriveService.BackupGetStatus(SourcePath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("BackupGetStatus Error: " + ex.Message);
                }
                // InvokeAsync runs StateHasChanged through the component's dispatcher. It runs
                // even after a failed call.
                await InvokeAsync(StateHasChanged);
                await Task.Delay(1000);
            }
        }

        private string GetStatusText()
        {
            // Any run status the switch does not list falls to the Unknown key.
            return backupStatus.Status switch
            {
                BackupStatus.Types.Status.Idle => L["Idle"].ToString(),
                BackupStatus.Types.Status.Disabled => L["Disabled"].ToString(),
                BackupStatus.Types.Status.Finished => L["Finished"].ToString(),
                BackupStatus.Types.Status.Scanned => L["Scanned"].ToString(),
                BackupStatus.Types.Status.WalkingThrough => L["WalkingThrough"].ToString(),
                BackupStatus.Types.Status.Error => L["Error"].ToString(),
                _ => L["Unknown"].ToString()
            };
        }

        private string GetStatusBadgeClass()
        {
            // Pairs case by case with GetStatusText; unlisted values get bg-dark.
            return backupStatus.Status switch
            {
                BackupStatus.Types.Status.Idle => "bg-warning",
                BackupStatus.Types.Status.Disabled => "bg-secondary",
                BackupStatus.Types.Status.Finished => "bg-success",
                BackupStatus.Types.Status.Scanned => "bg-info",
                BackupStatus.Types.Status.WalkingThrough => "bg-primary",
                BackupStatus.Types.Status.Error => "bg-danger",
                _ => "bg-dark"
            };
        }

        private string GetWatcherStatusText()
        {
            // Watcher labels reuse the Idle, Disabled and Error keys of the run status; unlisted
            // values give Unknown.
            return backupStatus.WatcherStatus switch
            {
                BackupStatus.Types.FileWatchStatus.WatcherIdle => L["Idle"].ToString(),
                BackupStatus.Types.FileWatchStatus.WatcherDisabled => L["Disabled"].ToString(),
                BackupStatus.Types.FileWatchStatus.WatcherError => L["Error"].ToString(),
                BackupStatus.Types.FileWatchStatus.Watching => L["Watching"].ToString(),
                _ => L["Unknown"].ToString()
            };
        }

        private string GetWatcherStatusBadgeClass()
        {
            // WatcherError shares bg-danger with the run Error status, and Watching is the green
            // state.
            return backupStatus.WatcherStatus switch
            {
                BackupStatus.Types.FileWatchStatus.WatcherIdle => "bg-warning",
                BackupStatus.Types.FileWatchStatus.WatcherDisabled => "bg-secondary",
                BackupStatus.Types.FileWatchStatus.WatcherError => "bg-danger",
                BackupStatus.Types.FileWatchStatus.Watching => "bg-success",
                _ => "bg-dark"
            };
        }

        private string ConvertTimestampToLocal(Timestamp timestamp)
        {
            if (timestamp == null)
            {
                return string.Empty;
            }

            // The protobuf Timestamp converts to a UTC DateTime, which is shifted to local time
            // and formatted as year-month-day with 24-hour time and seconds.
            DateTime localDateTime = timestamp.ToDateTime().ToLocalTime();
            return localDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
