/*
 * Drives a properties panel for one selected item of a file browser. SetCurrentItem is the entry
 * point: from the item's flags (directory, cloud directory, metadata, cloud properties) it picks
 * which background loaders to start, and it cancels any earlier load of the same kind first. Each
 * loader stores its result in a field and re-renders through InvokeAsync. OnAfterRenderAsync
 * chooses the item on first render, either from InitialItem or from the cascaded FileBrowser. The
 * remaining handlers serve the panel's buttons: they call the cloud drive service or FileBrowser
 * and report results or errors in Blazored modals.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using System.Text;
using System.Threading;

namespace CloudDriveWasm.Pages
{
    public partial class FileProperties : ComponentBase
    {
        /// <summary>
        /// Cascaded from the enclosing browser, which supplies a fallback item on first render and
        /// handles navigation, refresh and locking.
        /// </summary>
        [CascadingParameter]
        private FileBrowser FileBrowser { get; set; }
        [CascadingParameter] public Blazored.Modal.Services.IModalService modal { get; set; }
        [Parameter] public SelectableItemBase InitialItem { get; set; }
        [Parameter] public SelectableItemBase CurrentDir { get; set; }
        /// <summary>
        /// The item every loader and handler works on, set only through SetCurrentItem.
        /// </summary>
        private SelectableItemBase CurrentItem { get; set; }

        private CloudDriveWasm.Data.SpaceInfo spaceInfo;
        /// <summary>
        /// True while GetCloudFolderProperties runs, so that a forced refresh is skipped if one is
        /// already under way.
        /// </summary>
        private bool isGettingCloudFolderProperties = false;
        private Task spaceInfoTask;
        /// <summary>
        /// Each loader kind has its own task and token source, so starting a new load for a
        /// different item cancels only the earlier load of the same kind.
        /// </summary>
        private CancellationTokenSource spaceInfoCts;
        private Task membershipsTask;
        private CancellationTokenSource membershipsCts;
        private Task metaDataTask;
        private CancellationTokenSource metaDataCts;
        private Task cloudFolderPropertiesTask;
        private CancellationTokenSource cloudFolderPropertiesCts;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // An item is chosen only once, on first render. Later renders never replace it from
            // here.
            if (firstRender)
            {
                // InitialItem wins, but only when no item was set before. Otherwise the browser's
                // last selection is preferred over its current directory.
                if (CurrentItem == null && InitialItem != null)
                {
                    SetCurrentItem(InitialItem);
                }
                else if (this.FileBrowser != null && (this.FileBrowser.currentDir != null || this.FileBrowser.lastSelected != null))
                {
                    if (this.FileBrowser.lastSelected != null)
                    {
                        SetCurrentItem(this.FileBrowser.lastSelected);
                    }
                    else
                    {
                        SetCurrentItem(this.FileBrowser.currentDir);
                    }
                }
            }
            else if (!promotionShowed)
            {
                // The QR code is drawn into qrElement after a later render, once the element
                // reference exists. The flag below is set only after the update succeeds, so a
                // failed update is retried on the next render.
                await this.browserService.UpdateQRCode(this.qrElement, "https://www.aliyundrive.com/cpx/member?userCode=YOUR_USER_CODE&disableNav=YES");
                promotionShowed = true;
            }
        }

        /// <summary>
        /// Switches the panel to item and starts fire-and-forget loads for it. Callers get control
        /// back at once, and each load re-renders when its result arrives.
        /// </summary>
        public void SetCurrentItem(SelectableItemBase item)
        {
            CurrentItem = item;
            // Space info is cleared only for items that carry metadata. Other items keep the old
            // value until GetSpaceInfo replaces it.
            if (CurrentItem.HasMetaData)
            {
                this.spaceInfo = null;
            }

            memberships = new List<MembershipInfo>();
           
            // The cache time shown is read for CurrentDir, not for item.
            _ = Task.Run(async () =>
            {
                await GetEffectiveCurrentDirCacheTimeString();
            });

            if (CurrentItem.IsDirectory)
            {
                // Cancel and dispose the previous source before making a new one, so a slow
                // earlier load stops. Every loader kind below follows the same pattern.
                if (spaceInfoCts != null)
                {
                    spaceInfoCts.Cancel();
                    spaceInfoCts.Dispose();
                }
                spaceInfoCts = new CancellationTokenSource();
                spaceInfoTask = Task.Run(async () =>
                {
                    await GetSpaceInfo(false, spaceInfoCts.Token);
                    return;
                });
            }

            // A cloud directory loads memberships instead of metadata. Metadata is requested only
            // when the item supports it and has not loaded it yet.
            if (CurrentItem.IsCloudDirectory)
            {
                if (membershipsCts != null)
                {
                    membershipsCts.Cancel();
                    membershipsCts.Dispose();
                }
                membershipsCts = new CancellationTokenSource();
                membershipsTask = Task.Run(async () =>
                {
                    await GetMemberships(membershipsCts.Token);
                    return;
                });
            }
            else if (CurrentItem.HasMetaData && CurrentItem.MetaData == null)
            {
                if (metaDataCts != null)
                {
                    metaDataCts.Cancel();
                    metaDataCts.Dispose();
                }
                metaDataCts = new CancellationTokenSource();
                metaDataTask = Task.Run(async () =>
                {
                    await ReadMetaData(metaDataCts.Token);
                    return;
                });
            }

            // Cloud properties load independently of the branches above, so a cloud directory can
            // start space info, memberships and cloud properties together.
            if (CurrentItem.HasCloudProperties)
            {
                if (cloudFolderPropertiesCts != null)
                {
                    cloudFolderPropertiesCts.Cancel();
                    cloudFolderPropertiesCts.Dispose();
                }
                cloudFolderPropertiesCts = new CancellationTokenSource();
                cloudFolderPropertiesTask = Task.Run(async () =>
                {
                    await GetCloudFolderProperties(false, cloudFolderPropertiesCts.Token);
                    return;
                });
            }
        }

        /// <summary>
        /// Masks user names longer than 16 characters to their first 4 and last 4 characters, e.g.
        /// "abcdefghijklmnopqrst" becomes "abcd****qrst". Shorter names are returned whole, and a
        /// missing CloudAPI or name gives null.
        /// </summary>
        private string DisplayedUserName()
        {
            if(CurrentItem?.CloudAPI?.UserName?.Length > 16)
            {
                return CurrentItem.CloudAPI.UserName.Substring(0, 4) + "****" + 
                    CurrentItem.CloudAPI.UserName.Substring(CurrentItem.CloudAPI.UserName.Length - 4);
            }
            return CurrentItem?.CloudAPI?.UserName;
        }

        private string NickName()
        {
            return CurrentItem.CloudAPI.NickName;
        }

        /// <summary>
        /// Only forced calls are dropped while a load runs. A non-forced call always proceeds. The
        /// flag is reset and the panel re-rendered in finally, even on the early return or an
        /// exception.
        /// </summary>
        private async Task GetCloudFolderProperties(bool force, CancellationToken token)
        {
            if (force && isGettingCloudFolderProperties)
            {
                return;
            }
            isGettingCloudFolderProperties = true;
            await InvokeAsync(() => StateHasChanged());
            try
            {
                if (CurrentItem.HasCloudProperties)
                {
                    await CurrentItem.GetCloudProperties(force, token);
                }
                else
                {
                    return;
                }
            }
            finally
            {
                isGettingCloudFolderProperties = false;
                await InvokeAsync(() => StateHasChanged());
            }
        }

        private async Task GetSpaceInfo(bool force, CancellationToken token)
        {
            if(CurrentItem == null)
            {
                return;
            }
            // The render runs through InvokeAsync because this method is started on Task.Run, off
            // the renderer's context.
            this.spaceInfo = await CurrentItem.GetSpaceInfo(force, token);
            await InvokeAsync(() => StateHasChanged());
        }

        private async Task GetMemberships(CancellationToken token)
        {
            if (CurrentItem == null || !CurrentItem.IsCloudDirectory)
            {
                return;
            }
            this.memberships = await CurrentItem.GetMemberships(token);
            await InvokeAsync(() => StateHasChanged());
        }

        /// <summary>
        /// Takes the parent directory of the item's original path and turns backslashes into
        /// forward slashes. It then asks the browser to change location there, passing the item's
        /// name along.
        /// </summary>
        private async Task OnGotoOriginalPathClicked()
        {
            var dir = Path.GetDirectoryName(await CurrentItem.GetOriginalPath(CancellationToken.None)).Replace('\\', '/');
            await this.FileBrowser.ChangeLocation(dir, CurrentItem.Name); 
        }

        private async Task OnCloudAPIConfigClicked()
        {
            var parameters = new Blazored.Modal.ModalParameters();
            parameters.Add("CloudAPI", CurrentItem.CloudAPI);

            // The dialog title masks names longer than 16 characters more tightly than
            // DisplayedUserName, to 3 characters on each side, e.g. 17 characters
            // "abcdefghijklmnopq" become "abc***opq".
            var userName = CurrentItem.CloudAPI.UserName.Length > 16 ? CurrentItem.CloudAPI.UserName.Substring(0, 3) + "***" +
                    CurrentItem.CloudAPI.UserName.Substring(CurrentItem.CloudAPI.UserName.Length - 3) : CurrentItem.CloudAPI.UserName;

            await modal.Show<CloudDriveWasm.Client.Pages.CloudAPIConfig>($"{L["CloudAPI Config"]} {CurrentItem.CloudAPI.Name}({userName})",
                parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;
        }

        private async Task OnSyncWithCloudClicked()
        {
            try
            {
                // The service returns rename, create and delete counts, which fill placeholders
                // {0} to {2} of the localized message.
                var statistics = await cloudDriveService.SyncFileChangesFromCloud(CurrentItem.FullPathName);
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("Content", $"{L["{0} files renamed(moved), {1} files added, {2} files deleted", statistics.RenameCount, statistics.CreateCount, statistics.DeleteCount]}");
                parameters.Add("HideCancelButton", true);
                parameters.Add("ConfirmButtonClass", "btn-info");
                parameters.Add("ConfirmButtonTitle", L["OK"].ToString());

                var resultModal = await modal.Show<ConfirmPrompt>(L["Sync Result"], parameters,
                    BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;

            }
            catch (Grpc.Core.RpcException ex)
            {
                // A plan-limit error opens the upgrade dialog. Any other RPC error shows its raw
                // message.
                if (Program.IsInvalidUserPlanException(ex))
                {
                    var parameters = new Blazored.Modal.ModalParameters();
                    parameters.Add("Content", L["You can mount only 1 mountpoints at current plan"].ToString());

                    var resultModal = await modal.Show<UpgradeUserPlan>(L["Upgrade your membership"].ToString(),
                        parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Large)).Result;
                }
                else
                {
                    var parameters = new Blazored.Modal.ModalParameters();
                    parameters.Add("Content", ex.Message);

                    var resultModal = await modal.Show<AlertModal>("Error!", parameters).Result;
                }
            }
            catch (Exception ex)
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("Content", ex.Message);

                await modal.Show<AlertModal>("Error!", parameters).Result;
            }
        }

        private async Task GetEffectiveCurrentDirCacheTimeString()
        {
            // The localized " Secs" suffix is appended to the number, e.g. 60 gives "60" followed
            // by the suffix.
            var sec = await cloudDriveService.GetEffectiveDirCacheTime(CurrentDir.FullPathName);
            EffectiveDirCacheTimeString = $"{sec}{L[" Secs"]}";
            await InvokeAsync(() => StateHasChanged());
        }

        /// <summary>
        /// Same as the method above, but for CurrentItem. It writes to the same display field.
        /// </summary>
        private async Task GetEffectiveCurrentItemCacheTimeString()
        {
            var sec = await cloudDriveService.GetEffectiveDirCacheTime(CurrentItem.FullPathName);
            EffectiveDirCacheTimeString = $"{sec}{L[" Secs"]}";
            await InvokeAsync(() => StateHasChanged());
        }

        private async Task OnDirCacheTimeChanged()
        {
            // Input that is not a whole non-negative number, including empty text and values like
            // "-5", is sent as null. For example, "30" is sent as 30 seconds.
            if (ulong.TryParse(dirCacheTime, out var sec))
            {
                await cloudDriveService.SetDirCacheTime(CurrentDir.FullPathName, sec);
            }
            else
            {
                await cloudDriveService.SetDirCacheTime(CurrentDir.FullPathName, null);
            }
            // The input box is cleared, and the shown value is re-read from the service rather
            // than taken from what was typed.
            dirCacheTime = "";

            await GetEffectiveCurrentDirCacheTimeString();
        }

        private async Task OnExpireClicked()
        {
            var parameters = new Blazored.Modal.ModalParameters();
            parameters.Add("Content", L["Confirm to recursively expire the folder's cache?"].ToString());
            parameters.Add("ConfirmButtonTitle", L["Confirm"].ToString());
            parameters.Add("CancelButtonTitle", L["No"].ToString());
            var resultModal = await modal.Show<ConfirmPrompt>(L["Confirm to expire cache"],
                parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;

            // The cache is expired only after confirmation, and always for CurrentDir rather than
            // CurrentItem.
            if (!resultModal.Cancelled)
            {
                await cloudDriveService.ForceExpireDirCache(CurrentDir.FullPathName);
            }
        }

        /// <summary>
        /// Shown only for clouds with promotions whose name differs from the one fixed name that
        /// OnPromotionClicked and PromotionText also test.
        /// </summary>
        private bool ShowBetaBadge()
        {
            return CurrentItem.CloudAPI.HasPromotions && CurrentItem.CloudAPI.Name != "阿里云盘Open";
        }

        /// <summary>
        /// For the fixed cloud name only the cloud name is passed. Every other cloud also passes
        /// its user name to the dialog.
        /// </summary>
        private async Task OnPromotionClicked()
        {
            if (CurrentItem.CloudAPI.Name == "阿里云盘Open")
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("CloudName", CurrentItem.CloudAPI.Name);
                await modal.Show<Promotions>("促销活动",
                    parameters, BlazoredModalData.GetModalOptions(false, true, false, Blazored.Modal.ModalSize.Automatic)).Result;
            }
            else
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("CloudName", CurrentItem.CloudAPI.Name);
                parameters.Add("CloudUserName", CurrentItem.CloudAPI.UserName);
                await modal.Show<Promotions>("促销活动",
                    parameters, BlazoredModalData.GetModalOptions(false, true, false, Blazored.Modal.ModalSize.Automatic)).Result;
            }

        }

        /// <summary>
        /// The returned text contains a &lt;br&gt; tag, so it is meant to be rendered as markup.
        /// Other clouds get an empty string.
        /// </summary>
        private string PromotionText()
        {
            if (CurrentItem.CloudAPI.Name == "阿里云盘Open")
            {
                return "购买阿里云盘三方应用权益包<br>享双重特惠";
            }
            return "";
        }

        private async Task UpgradeUserPlanClicked()
        {
            var parameters = new Blazored.Modal.ModalParameters();
            await modal.Show<Membership>(L["Membership"],
                parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;
        }

        private async Task UnlockEncryptedFileClicked()
        {
            // The unlock dialog is offered only when file encryption is enabled. After a confirmed
            // unlock the browser listing is refreshed without forcing.
            if (Program.FileEncryptionEnabled())
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("EncryptedItem", CurrentItem);
                var resultModal = await modal.Show<UnlockEncryptedFile>(L["Unlock encrypted file"].ToString(),
                    parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;
                if (!resultModal.Cancelled)
                {
                    await this.FileBrowser.RefreshSubFiles(force:false, refreshDir:true);
                }
            }
            else
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("Content", L["You can't create encrypted folders"].ToString());

                // This dialog is not awaited, so the method returns while it is still open.
                _ = modal.Show<UpgradeUserPlan>(L["Upgrade your membership"].ToString(),
                    parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Large));
            }
        }

        private async Task LockEncryptedFileClicked()
        {
            var parameters = new Blazored.Modal.ModalParameters();
            parameters.Add("Content", L["Confirm to lock the encrypted file? The file will be inaccessible until you unlock it with password again."].ToString());
            parameters.Add("ConfirmButtonTitle", L["Confirm"].ToString());
            parameters.Add("CancelButtonTitle", L["No"].ToString());
            var resultModal = await modal.Show<ConfirmPrompt>(L["Confirm to lock"],
                parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Automatic)).Result;

            if (!resultModal.Cancelled)
            {
                // Locking is delegated to the browser only after the user confirms.
                await this.FileBrowser.LockFile(CurrentItem);
            }
        }

        private async Task OnCloudEventListenerChanged(ChangeEventArgs e)
        {
            // The change event value is cast straight to bool, as a checkbox supplies it.
            var isRunning = (bool)e.Value;
            try
            {
                if (isRunning)
                {
                    await cloudDriveService.StartCloudEventListener(CurrentItem.FullPathName);
                }
                else
                {
                    await cloudDriveService.StopCloudEventListener(CurrentItem.FullPathName);
                }
                // The running flag, which EyeIcon reads, changes only after the start or stop call
                // succeeds. On error it keeps its previous state.
                CurrentItem.CloudAPI.IsCloudEventListenerRunning = isRunning;
            }
            catch (Grpc.Core.RpcException ex)
            {
                var parameters = new Blazored.Modal.ModalParameters();
                // RPC errors go through Program.GetErrorMessage, while other exceptions show their
                // raw message.
                parameters.Add("Content", Program.GetErrorMessage(ex));

                var resultModal = await modal.Show<AlertModal>("Error!", parameters).Result;
            }
            catch (Exception ex)
            {
                var parameters = new Blazored.Modal.ModalParameters();
                parameters.Add("Content", ex.Message);

                await modal.Show<AlertModal>("Error!", parameters).Result;
            }
        }

        private string EyeIcon()
        {
            if(CurrentItem.CloudAPI.IsCloudEventListenerRunning)
            {
                return "fa-eye";
            }
            return "fa-eye-slash";
        }

        /// <summary>
        /// An Identity of "Membership" counts as no identity. Examples: Identity "VIP" with Level
        /// "2" gives "VIP(2)", Identity "Membership" with Level "Gold" gives "Gold", and empty
        /// Identity with no Level gives "".
        /// </summary>
        private string MemberShipString(MembershipInfo m)
        {
            if(m == null)
            {
                return "";
            }
            var hasIdentity = !string.IsNullOrEmpty(m.Identity) && m.Identity != "Membership";
            StringBuilder sb = new StringBuilder();
            if (hasIdentity)
            {
                sb.Append($"{m.Identity}");
            }
            if (m.Level != null)
            {
                if(hasIdentity)
                {
                    sb.Append("(");
                }
                sb.Append($"{m.Level}");
                if (hasIdentity)
                {
                    sb.Append(")");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sets copied for 400 ms so the view can show feedback. Empty or null paths are ignored.
        /// </summary>
        private async Task OnCopyClicked(string path)
        {
            if(!String.IsNullOrEmpty(path))
            {
                await browserService.CopyTextToClipboard(path);
                copied = true;
                // Called directly rather than through InvokeAsync because this handler runs from a
                // UI event.
                StateHasChanged();
                await Task.Delay(400);
                copied = false;
                StateHasChanged();
            }
        }

        /// <summary>
        /// The "..." suffix comes on top of maxLength, so with "abcdefgh" and 5 the result is
        /// "abcde...", which is 8 characters.
        /// </summary>
        private string LimitLength(string text, int maxLength)
        {
            if(text.Length > maxLength)
            {
                return text.Substring(0, maxLength) + "...";
            }
            return text;
        }
    }
}
