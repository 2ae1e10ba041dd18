/*
 * Renders the web client's top navigation bar and keeps its badges current from a server push
 * stream. The markup is built by hand into a render tree. Each button forwards its click to a
 * handler on the cascaded layout. After the first render, a background loop subscribes to push
 * messages whenever the layout reports a connection. From those messages it updates the task
 * count, server version and update flag, and re-renders only when one of them changed.
 * StopPushTask, Dispose and OnLogout end or restart that loop through a loop number, the
 * keepRunning flag and a shared cancellation token source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Shared
{
    public class TopNavMenu : ComponentBase, IDisposable
    {
        /// <summary>
        /// Supplied by an enclosing layout as a cascading value. The connection check, the
        /// membership color and every button handler dereference it without a null check, so it
        /// must be present before the first render.
        /// </summary>
        [CascadingParameter]
        MainLayout MainLayout { get; set; }

        [Inject]
        private CloudDriveService cloudDriveService { get; set; }
        [Inject]
        private IStringLocalizer<MainLayout> L { get; set; }
        [Inject]
        private NavigationManager navman { get; set; }
        /// <summary>
        /// True starts the collapsible section collapsed. ToggleNavMenu flips it, and
        /// NavMenuCssClass turns it into the CSS class used in the render tree.
        /// </summary>
        private bool collapseNavMenu = true;
        private bool connected = true;

        /// <summary>
        /// Cleared only by Dispose. The push loop reads it on every pass, so clearing it ends the
        /// loop at its next check.
        /// </summary>
        private bool keepRunning = true;
        /// <summary>
        /// Sum of the download, upload and copy counts from the latest transfer-status push. It is
        /// shown as a number badge on the task button only while it is above zero.
        /// </summary>
        private uint taskCount = 0;
        private uint downloadCount = 0;
        private uint uploadCount = 0;

        /// <summary>
        /// Filled from push messages and shown next to the brand text. OnLogout resets it to empty.
        /// </summary>
        private string serverVersion = "";

        /// <summary>
        /// Returns null when the menu is expanded. Concatenating null with a string gives just the
        /// string, so the class becomes " navbar-collapse" when expanded and "collapse
        /// navbar-collapse" when collapsed.
        /// </summary>
        private string NavMenuCssClass
        {
            get
            {
                if (!collapseNavMenu)
                {
                    return null;
                }


                return "collapse";
            }
        }

        /// <summary>
        /// Falls back to an empty string, so a caller gets either the selected server name or ""
        /// but not null.
        /// </summary>
        private string currentServer
        {
            get
            {
                if (!String.IsNullOrEmpty(Program.Servers.SelectedServer))
                    return Program.Servers.SelectedServer;
                return "";
            }
        }

        /// <summary>
        /// Handlers return a Task, and the push loop awaits the invocation before it applies an
        /// UpdateStatus message to its own fields.
        /// </summary>
        public delegate Task PushMessageEventHandler(object sender, CloudDrivePushMessage pushMessage);

        /// <summary>
        /// Raised only for UpdateStatus push messages, with this component as the sender.
        /// </summary>
        public event PushMessageEventHandler PushMessageReceived;

        /// <summary>
        /// Shared by the push loop, StopPushTask, Dispose and OnLogout. The last two of those set
        /// it to null after cancelling, and the loop creates a new one on its next connected pass.
        /// </summary>
        CancellationTokenSource pushTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Set from transfer-status pushes, or true only when an UpdateStatus push reports the
        /// ReadyToUpdate phase. It decides whether the badge shows and which icon it uses.
        /// </summary>
        private bool hasUpdate = false;
        /// <summary>
        /// True when either speed limit in the system settings is above zero. It shows a warning
        /// triangle on the settings button.
        /// </summary>
        private bool hasSystemSettingsWarning = false;

        /// <summary>
        /// Sequence numbers are literal and tied to positions in this method, not to the count of
        /// emitted frames. Conditional blocks such as the badges keep their numbers whether or not
        /// they render, so the diff can match frames across renders. Any edit should keep the
        /// numbers increasing and fixed.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "nav");
            builder.AddAttribute(1, "class", "navbar navbar-expand-lg navbar-dark");
            builder.AddAttribute(2, "style", "background-image: linear-gradient(180deg, rgb(5, 39, 103) 0%, #3a0647 70%);width:100%");

            builder.OpenElement(3, "a");
            builder.AddAttribute(4, "class", "navbar-brand");
            builder.AddAttribute(5, "href", "#");
            builder.AddMarkupContent(6, "\n    CloudDrive\n    ");
            builder.OpenElement(7, "span");
            builder.AddAttribute(8, "style", "font-size: 10px");
            builder.AddContent(9, VersionString());
            builder.CloseElement();
            // The check icon is emitted only when the account status marks this device as trusted.
            if (Program.AccountStatus.IsTrustedDevice)
            {
                builder.OpenElement(10, "i");
                builder.AddAttribute(11, "class", "fa fa-circle-check");
                builder.AddAttribute(12, "style", "color: #28a745; font-size: 0.7em; vertical-align: text-top; margin-left: 4px;");
                builder.AddAttribute(13, "title", (string)L["Certified Device"]);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(14, "\n    ");

            builder.OpenElement(15, "button");
            builder.AddAttribute(16, "class", "navbar-toggler");
            builder.AddAttribute(17, "style", "position: relative");
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleNavMenu));
            builder.AddMarkupContent(19, "<span class=\"navbar-toggler-icon\"></span>");
            // The toggler repeats the status badge, so a collapsed menu on a narrow screen still
            // signals attention.
            if (ShowBadge())
            {
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "icon-badge");
                builder.OpenElement(22, "i");
                builder.AddAttribute(23, "class", BadgeIcon());
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n    ");

            builder.OpenElement(25, "div");
            // With collapseNavMenu true this gives "collapse navbar-collapse". After one toggle it
            // gives " navbar-collapse".
            builder.AddAttribute(26, "class", NavMenuCssClass + " navbar-collapse");
            // Clicks on any button inside this section bubble up to the div and also toggle the
            // collapse, so picking an item on a narrow screen folds the menu again.
            builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleNavMenu));
            builder.AddMarkupContent(28, "<ul class=\"navbar-nav mr-auto\"></ul>\n        ");

            builder.OpenElement(29, "span");
            builder.AddAttribute(30, "class", "m-2 my-lg-0");
            builder.AddAttribute(31, "style", "color:whitesmoke");
            builder.OpenElement(32, "button");
            builder.AddAttribute(33, "class", "btn btn-sm fa fa-cloud-upload-alt");
            builder.AddAttribute(34, "title", (string)L["Backup Manager"]);
            builder.AddAttribute(35, "style", "color:whitesmoke");
            builder.AddAttribute(36, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnBackupManager));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(37, "\n        ");

            builder.OpenElement(38, "span");
            builder.AddAttribute(39, "class", "m-2 my-lg-0");
            builder.AddAttribute(40, "style", "color:whitesmoke");
            builder.OpenElement(41, "button");
            builder.AddAttribute(42, "class", "btn btn-sm fa fa-network-wired");
            builder.AddAttribute(43, "title", (string)L["Online Devices"]);
            builder.AddAttribute(44, "style", "color:whitesmoke");
            builder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnOnlineDevices));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(46, "\n        ");

            builder.OpenElement(47, "span");
            builder.AddAttribute(48, "class", "m-2 my-lg-0");
            builder.AddAttribute(49, "style", "color:whitesmoke");
            builder.OpenElement(50, "button");
            builder.AddAttribute(51, "class", "btn btn-sm fa fa-desktop");
            builder.AddAttribute(52, "title", (string)L["Mount Manager"]);
            builder.AddAttribute(53, "style", "color:whitesmoke");
            builder.AddAttribute(54, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnMountPointManager));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(55, "\n        ");

            builder.OpenElement(56, "span");
            builder.AddAttribute(57, "class", "m-2 my-lg-0 icon-badge-container");
            builder.AddAttribute(58, "style", "color:whitesmoke");
            builder.OpenElement(59, "button");
            builder.AddAttribute(60, "class", "btn btn-sm fa fa-tasks icon-badge-icon");
            builder.AddAttribute(61, "title", (string)L["Task Manager"]);
            builder.AddAttribute(62, "style", "color:whitesmoke");
            builder.AddAttribute(63, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCloudDriveTasks));
            builder.CloseElement();
            // Shown only for a positive count. For example, 2 downloads, 1 upload and 0 copy tasks
            // render the badge text "3".
            if (taskCount > 0)
            {
                builder.OpenElement(64, "div");
                builder.AddAttribute(65, "class", "icon-badge");
                builder.AddContent(66, taskCount.ToString());
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(67, "\n        ");

            builder.OpenElement(68, "span");
            builder.AddAttribute(69, "class", "m-2 my-lg-0 icon-badge-container");
            builder.AddAttribute(70, "style", "color:whitesmoke");
            builder.OpenElement(71, "button");
            builder.AddAttribute(72, "class", "btn btn-sm fa fa-info icon-badge-icon");
            builder.AddAttribute(73, "title", (string)L["Status"]);
            builder.AddAttribute(74, "style", "color:whitesmoke");
            builder.AddAttribute(75, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSystemStatus));
            builder.CloseElement();
            if (ShowBadge())
            {
                builder.OpenElement(76, "div");
                builder.AddAttribute(77, "class", "icon-badge");
                builder.OpenElement(78, "i");
                builder.AddAttribute(79, "class", BadgeIcon());
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(80, "\n        ");

            builder.OpenElement(81, "span");
            builder.AddAttribute(82, "class", "m-2 my-lg-0");
            builder.AddAttribute(83, "style", "color:whitesmoke; position: relative;");
            builder.OpenElement(84, "button");
            builder.AddAttribute(85, "class", "btn btn-sm fa fa-cogs");
            builder.AddAttribute(86, "title", (string)L["System Settings"]);
            builder.AddAttribute(87, "style", "color:whitesmoke");
            builder.AddAttribute(88, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSystemSettings));
            builder.CloseElement();
            if (hasSystemSettingsWarning)
            {
                builder.OpenElement(89, "i");
                builder.AddAttribute(90, "class", "fas fa-exclamation-triangle text-warning");
                builder.AddAttribute(91, "style", "position: absolute; top: -2px; right: -2px; font-size: 0.7em;");
                builder.AddAttribute(92, "title", (string)L["Speed is limited"]);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(93, "\n        ");

            builder.OpenElement(94, "span");
            builder.AddAttribute(95, "class", "m-2 my-lg-0 icon-badge-container");
            builder.AddAttribute(96, "style", "color:whitesmoke");
            builder.OpenElement(97, "button");
            builder.AddAttribute(98, "class", "btn btn-sm fa fa-user-plus icon-badge-icon");
            builder.AddAttribute(99, "title", (string)L["Membership"]);
            // The color is asked from the layout on every render, so it follows membership changes
            // whenever something re-renders this component.
            builder.AddAttribute(100, "style", "color:" + MainLayout.MembershipColor());
            builder.AddAttribute(101, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnMembership));
            builder.CloseElement();
            // A fixed "!" badge appears while Program reports that the membership needs attention.
            if (Program.MembershipNeedsAttention())
            {
                builder.AddMarkupContent(102, "<div class=\"icon-badge\">!</div>");
            }
            builder.CloseElement();
            builder.AddMarkupContent(103, "\n        ");

            builder.OpenElement(104, "span");
            builder.AddAttribute(105, "class", "m-2 my-lg-0");
            builder.AddAttribute(106, "style", "color:whitesmoke");
            builder.OpenElement(107, "button");
            builder.AddAttribute(108, "class", "btn btn-sm fa fa-redo-alt");
            builder.AddAttribute(109, "title", (string)L["RefershWebUI"]);
            builder.AddAttribute(110, "style", "color: whitesmoke");
            builder.AddAttribute(111, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshSite));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(112, "\n        ");

            builder.OpenElement(113, "span");
            builder.AddAttribute(114, "class", "m-2 my-lg-0");
            builder.AddAttribute(115, "style", "color:whitesmoke");
            builder.OpenElement(116, "button");
            builder.AddAttribute(117, "class", "btn btn-sm fa fa-sign-out-alt");
            builder.AddAttribute(118, "title", (string)L["Logout"]);
            builder.AddAttribute(119, "style", "color: whitesmoke");
            builder.AddAttribute(120, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLogout));
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// For example, serverVersion "1.2" with Program.Version "3.4" yields " 1.2(Web3.4)".
        /// Before any push arrives, serverVersion is empty and the result is " (Web3.4)".
        /// </summary>
        private string VersionString()
        {
            return $" {serverVersion}(Web{Program.Version})";
        }

        /// <summary>
        /// Stores this instance in a static on Program, so code outside the component tree can
        /// reach the menu and its public methods.
        /// </summary>
        protected override void OnInitialized()
        {
            Program.TopNavMenu = this;
            
        }

        /// <summary>
        /// The first render starts the push loop without awaiting it; StartPushTask keeps the task.
        /// It then loads the settings warning. On later renders, the account status is refreshed
        /// when flagged. The flag is cleared only after a successful update, so a failed refresh is
        /// tried again on the next render, and while it stays set the badge shows a spinner.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                StartPushTask();
                await UpdateSystemSettingsWarning();
            }
            else
            {
                if (Program.AccountStatusChanged == true)
                {
                    try
                    {
                        await Program.AccountStatus.Update(cloudDriveService);
                        Program.AccountStatusChanged = false;
                    }
                    catch (Grpc.Core.RpcException rex)
                    {
                        Console.WriteLine($"update account status exception {rex.Status} {Program.GetErrorMessage(rex)}");
                        // A null EmailConfirmed makes ShowBadge true and, once the flag is clear,
                        // BadgeIcon returns the exclamation icon.
                        Program.AccountStatus.EmailConfirmed = null;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("update account status exception " + ex.Message);
                        Program.AccountStatus.EmailConfirmed = null;
                    }
                }
            }
        }

        public void StartPushTask()
        {
            // Stopping first bumps pushLoop if a loop is still running, so the new loop captures a
            // number the old one no longer matches. Trace: the old loop captured 0. Stop sets
            // pushLoop to 1 and cancels. The new loop captures 1, and the old one sees 0 != 1 and
            // exits once its current await returns.
            StopPushTask();
            pushTask = DoPushTaskCount(pushLoop);
        }

        /// <summary>
        /// A running loop is told to end by a new loop number and its stream is cancelled; the
        /// next connected pass of a new loop makes a fresh token source.
        /// </summary>
        public void StopPushTask()
        {
            // A completed task needs no signal, so the loop number and the token source are left
            // unchanged in that case.
            if (pushTask != null)
            {
                if(!pushTask.IsCompleted)
                {
                    pushLoop++;
                    pushTokenSource?.Cancel();
                    pushTokenSource = null;
                }
            }
        }

        /// <summary>
        /// pushTask holds the most recently started loop. pushLoop is the current generation number
        /// that each loop compares against the value it captured at start.
        /// </summary>
        Task pushTask;
        int pushLoop;
        private async Task DoPushTaskCount(int loop)
        {
            // The loop ends after Dispose clears keepRunning or StopPushTask moves to a new loop
            // number. While disconnected it checks again every second.
            while (keepRunning && loop == pushLoop)
            {
                try
                {
                    // While the layout reports no connection, the loop only waits a second and
                    // checks again, and no stream is opened.
                    if (MainLayout.IsConnected())
                    {
                        // The source is recreated lazily here because StopPushTask and OnLogout
                        // set it to null after cancelling.
                        if (pushTokenSource == null)
                            pushTokenSource = new CancellationTokenSource();
                        // The callback runs once per received message. When this await completes,
                        // the loop waits a second and subscribes again if it is still the current
                        // generation.
                        await cloudDriveService.PushMessage(async (pushMessage) =>
                        {
                            // These snapshots let the code after the switch re-render only when a
                            // displayed value actually changed.
                            uint old_taskCount = taskCount;
                            bool old_hasUpdate = hasUpdate;
                            string old_version = serverVersion;
                            Console.WriteLine($"received push message {pushMessage}");
                            switch (pushMessage.MessageType)
                            {
                                // The three count message types are handled the same way, because
                                // each carries the full transfer status. For example, 2 downloads,
                                // 1 upload and 4 copies give taskCount 7, whichever type arrived.
                                case CloudDrivePushMessage.Types.MessageType.DownloaderCount:
                                    taskCount = pushMessage.TransferTaskStatus.DownloadCount + pushMessage.TransferTaskStatus.UploadCount + pushMessage.TransferTaskStatus.CopyTaskCount;
                                    serverVersion = pushMessage.TransferTaskStatus.ClouddriveVersion;
                                    hasUpdate = pushMessage.TransferTaskStatus.HasUpdate;
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.UploaderCount:
                                    taskCount = pushMessage.TransferTaskStatus.DownloadCount + pushMessage.TransferTaskStatus.UploadCount + pushMessage.TransferTaskStatus.CopyTaskCount;
                                    serverVersion = pushMessage.TransferTaskStatus.ClouddriveVersion;
                                    hasUpdate = pushMessage.TransferTaskStatus.HasUpdate;
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.CopyTaskCount:
                                    taskCount = pushMessage.TransferTaskStatus.DownloadCount + pushMessage.TransferTaskStatus.UploadCount + pushMessage.TransferTaskStatus.CopyTaskCount;
                                    serverVersion = pushMessage.TransferTaskStatus.ClouddriveVersion;
                                    hasUpdate = pushMessage.TransferTaskStatus.HasUpdate;
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.UpdateStatus:
                                    // Subscribers are awaited before hasUpdate and serverVersion
                                    // change, so they run while the old values are still set.
                                    if (PushMessageReceived != null)
                                        await PushMessageReceived(this, pushMessage);
                                    // Any phase other than ReadyToUpdate sets hasUpdate back to
                                    // false.
                                    hasUpdate = pushMessage.UpdateStatus.UpdatePhase == UpdateStatus.Types.UpdatePhase.ReadyToUpdate;
                                    serverVersion = pushMessage.UpdateStatus.ClouddriveVersion;
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.ForceExit:
                                    Console.WriteLine($"force exit reason {pushMessage.ExitedMessage.ExitReason} message {pushMessage.ExitedMessage.Message}");
                                    // The layout receives the server's exit message to handle the
                                    // logout. The loop itself keeps running afterwards.
                                    await MainLayout.OnLogoutFromServer(pushMessage.ExitedMessage.Message);
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.FileSystemChange:
                                    {
                                        // Copying the static into a local means the null check and
                                        // the call use the same browser instance.
                                        var fileBrowser = Program.FileBrowser;
                                        if (fileBrowser != null)
                                            await fileBrowser.OnFileSystemChanged(pushMessage.FileSystemChange);
                                    }
                                    break;
                                case CloudDrivePushMessage.Types.MessageType.MountPointChange:
                                    // Mount point changes are only logged. The menu's state is not
                                    // touched.
                                    Console.WriteLine($"mount point change {pushMessage.MountPointChange.ActionType} {pushMessage.MountPointChange.Success} {pushMessage.MountPointChange.MountPoint}");
                                    break;
                            }
                            // Only the task count, update flag and version count as changes here,
                            // so ForceExit, FileSystemChange and mount messages never re-render
                            // the menu by themselves. InvokeAsync runs StateHasChanged through the
                            // renderer's dispatcher, because this callback runs outside the normal
                            // render path.
                            if (old_taskCount != taskCount || old_hasUpdate != hasUpdate || old_version != serverVersion)
                                await InvokeAsync(() =>
                                {
                                    StateHasChanged();
                                });
                        }, pushTokenSource.Token);
                        // Waiting after the stream completes keeps a stream that keeps ending at
                        // once from reconnecting in a tight loop.
                        await Task.Delay(1000);
                    }
                    else
                        await Task.Delay(1000);

                }
                catch (Exception ex)
                {
                    // Any failure, including cancellation, is logged and retried after 100 ms. The
                    // loop does not exit on an exception, only when its while condition fails.
                    System.Console.WriteLine(ex.ToString());
                    // This short delay applies after any exception, including the cancellation
                    // raised by StopPushTask, Dispose or OnLogout, before the while condition is
                    // checked again.
                    await Task.Delay(100);
                }
            }
        }

        /// <summary>
        /// Clearing keepRunning and cancelling the stream lets the loop's current await end so its
        /// while check fails. The task is disposed only when already completed, because
        /// Task.Dispose throws on a task that has not finished.
        /// </summary>
        public void Dispose()
        {
            keepRunning = false;
            pushTokenSource?.Cancel();
            if (pushTask != null && pushTask.IsCompleted)
                pushTask.Dispose();
        }

        private void ToggleNavMenu()
        {
            collapseNavMenu = !collapseNavMenu;
        }

        private async Task OnLogout()
        {
            // The version is cleared before the layout logs out, so the next render shows no stale
            // server version.
            serverVersion = "";
            await MainLayout.OnLogout();
            // Cancelling ends the current stream in the loop's catch path. Nulling the source
            // makes the loop create a fresh one the next time the layout reports a connection.
            pushTokenSource.Cancel();
            pushTokenSource = null;
        }

        /// <summary>
        /// This and the handlers below only forward the click to the matching method on the
        /// cascaded layout, which does the actual work.
        /// </summary>
        private async Task OnMountPointManager()
        {
            await MainLayout.OnMountPointManager();
        }

        private async Task OnCloudDriveTasks()
        {
            await MainLayout.OnCloudDriveTasks();
        }

        private async Task OnSystemSettings()
        {
            await MainLayout.OnSystemSettings();
        }

        private async Task OnSystemStatus()
        {
            await MainLayout.OnSystemStatus();
        }

        private async Task OnMembership()
        {
            await MainLayout.OnMemberShip();
        }

        private async Task OnBackupManager()
        {
            await MainLayout.OnBackupManager();
        }

        private async Task OnOnlineDevices()
        {
            await MainLayout.OnOnlineDevices();
        }

        private async Task OnServerChanged(ChangeEventArgs args)
        {
            // The event value is cast straight to string, so the element raising the event must
            // supply a string value.
            await MainLayout.OnServerChanged((string)args.Value);
        }

        private async Task RefreshSite()
        {
            await MainLayout.RefreshSite();
        }

        /// <summary>
        /// Cases: while an account status refresh is pending it returns true. With EmailConfirmed
        /// null or false it returns true. Only a settled, confirmed status lets hasUpdate decide,
        /// so the badge hides only when there is no update.
        /// </summary>
        private bool ShowBadge()
        {
            if (Program.AccountStatusChanged == false && Program.AccountStatus.EmailConfirmed.HasValue && Program.AccountStatus.EmailConfirmed.Value == true)
                return hasUpdate;
            return true;
        }

        /// <summary>
        /// Checks run in this order: a spinner while a status refresh is pending, an exclamation
        /// for unknown or unconfirmed email, then an up arrow for an available update. The final
        /// return is reached only with a confirmed email and no update, a state in which ShowBadge
        /// is false, so that icon is not rendered.
        /// </summary>
        private string BadgeIcon()
        {
            if (Program.AccountStatusChanged == true)
                return "fas fa-spinner fa-spin";
            if (!Program.AccountStatus.EmailConfirmed.HasValue || Program.AccountStatus.EmailConfirmed.Value == false)
                return "fas fa-exclamation";
            else if (hasUpdate)
                return "fas fa-up-long";
            return "fas fa-exclamation";
        }

        /// <summary>
        /// Public, so other code can refresh the warning after settings change. For example, a
        /// download limit of 0 and an upload limit of 512 give true. A re-render is requested only
        /// when the value flips. Any exception is swallowed and leaves the previous value in place.
        /// </summary>
        public async Task UpdateSystemSettingsWarning()
        {
            try
            {
                var settings = await cloudDriveService.GetSystemSettings();
                var lastWarning = hasSystemSettingsWarning;
                hasSystemSettingsWarning = settings.MaxDownloadSpeedKBytesPerSecond > 0 || settings.MaxUploadSpeedKBytesPerSecond > 0;
                if(lastWarning != hasSystemSettingsWarning)
                {
                    await InvokeAsync(StateHasChanged);
                }
            }
            catch
            {
                // ignore
            }
        }
    }
}
