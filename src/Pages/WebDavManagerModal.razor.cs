/*
 * A modal Blazor component that shows the WebDAV server configuration held by cloudDriveService
 * and manages its users. LoadWebDavSettings fetches one DavServerConfig and copies its fields into
 * the component fields the markup reads. It runs on init and again after a user dialog closes
 * without cancelling, or after a user enable/disable or delete succeeds. Setting changes flow the
 * other way: each handler sets its local field first, sends only that field through
 * SetDavServerConfig, and restores the previous value if the call throws. User add, edit and
 * delete dialogs are opened through IModalService.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using CloudDriveSrv.Protos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm.Pages
{
    public partial class WebDavManagerModal : ComponentBase
    {
        [CascadingParameter] BlazoredModalInstance modal { get; set; }

        [Inject] IModalService modalService { get; set; }
        [Inject] IStringLocalizer<WebDavManagerModal> L { get; set; }

        [Inject]
        BrowserService browserService { get; set; }
        [Inject]
        CloudDriveService cloudDriveService { get; set; }

        /// <summary>
        /// Starts true so any render that happens before the first load finishes already sees the
        /// loading state.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// An empty string means no URL is known. CopyUrl and TestConnection pass it along
        /// unchanged even then.
        /// </summary>
        private string webdavUrl = "";
        private List<DavUser> davUsers = new();
        
        // CloudDriveAccount settings
        private bool webdavEnabled = false;
        private bool cloudDriveAccountEnabled = false;
        private bool cloudDriveAccountReadonly = false;
        /// <summary>
        /// The "/" defaults stay in place until a load succeeds, and also cover a null path in the
        /// reply.
        /// </summary>
        private string cloudDriveAccountRootPath = "/";

        // Anonymous settings
        private bool anonymousEnabled = false;
        private string anonymousRootPath = "/";
        private bool anonymousReadonly = false;

        protected override async Task OnInitializedAsync()
        {
            await LoadWebDavSettings();
        }

        private async Task LoadWebDavSettings()
        {
            try
            {
                // StateHasChanged is called before the await so the loading state renders while
                // the request is pending.
                isLoading = true;
                StateHasChanged();
                DavServerConfig reply = await cloudDriveService.GetWebDavServerConfig();
                webdavEnabled = reply.DavServerEnabled;
                cloudDriveAccountEnabled = reply.EnableClouddriveAccount;
                // A null root path from the server falls back to "/", the same default the field
                // starts with.
                cloudDriveAccountRootPath = reply.ClouddriveAccountRootPath ?? "/";
                cloudDriveAccountReadonly = reply.ClouddriveAccountReadOnly;
                anonymousEnabled = reply.EnableAnonymousAccess;
                anonymousRootPath = reply.AnonymousRootPath ?? "/";
                anonymousReadonly = reply.AnonymousReadOnly;
                
                // Build absolute WebDAV URL
                if (!string.IsNullOrEmpty(reply.DavServerPath))
                {
                    var baseUri = new Uri(cloudDriveService.baseAddress);
                    var davUri = new Uri(baseUri, reply.DavServerPath);
                    webdavUrl = davUri.ToString(); // e.g. http://localhost:39798/dav/
                }
                else
                {
                    webdavUrl = "";
                }

                // The user list is replaced only when everything above succeeded. If an exception
                // occurs earlier, the old list stays.
                davUsers = reply.Users.ToList();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The fields keep whatever the reply had set before the
                // throw, or their previous values.
                Console.WriteLine("Error loading WebDAV settings: " + ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the loading state never stays on.
                isLoading = false;
                StateHasChanged();
            }
        }

        private async Task OnWebDavToggleChanged(ChangeEventArgs e)
        {
            // Separates a failed set call, which must be reverted, from a failed refetch after the
            // setting was already stored.
            bool applied = false;
            try
            {
                // The flag is set before the server call so the button flips at once. The catch
                // block negates it again when the server did not take it, which restores the old
                // value only because this assignment has already run.
                webdavEnabled = (bool)e.Value;

                // Call SetDavServerConfig
                await cloudDriveService.SetDavServerConfig(enableDavServer: webdavEnabled);
                // From here on the server holds the new value, so a later exception must not flip
                // the toggle back.
                applied = true;

                // After changing, fetch updated settings from server if needed
                if (webdavEnabled)
                {
                    // The config is fetched again only to learn the DavServerPath. The other
                    // settings fields are not refreshed here. The URL is built the same way as in
                    // LoadWebDavSettings.
                    var reply = await cloudDriveService.GetWebDavServerConfig();
                    if (!string.IsNullOrEmpty(reply.DavServerPath))
                    {
                        var baseUri = new Uri(cloudDriveService.baseAddress);
                        var davUri = new Uri(baseUri, reply.DavServerPath);
                        webdavUrl = davUri.ToString(); // e.g. http://localhost:39798/dav/
                    }
                    else
                    {
                        webdavUrl = "";
                    }
                }
                else
                {
                    // Disabling the server clears the URL without another request.
                    webdavUrl = "";
                }

                StateHasChanged();
            }
            catch (Exception ex)
            {
                // Revert toggle on error, unless only the fetch after it failed
                if (!applied)
                    webdavEnabled = !webdavEnabled;
                Console.WriteLine("Error toggling WebDAV: " + ex.Message);
                StateHasChanged();
            }
        }

        /// <summary>
        /// Passes the negated flag as a checkbox value. For example, webdavEnabled false sends
        /// Value true, which enables the server.
        /// </summary>
        private async Task ToggleWebDavStatus()
        {
            // Simulate a toggle event and call OnWebDavToggleChanged
            await OnWebDavToggleChanged(new ChangeEventArgs { Value = !webdavEnabled });
        }

        private async Task ShowAddUserModal()
        {
            var parameters = new ModalParameters();
            // Add mode passes no ExistingUser. The edit dialog below passes the DavUser it was
            // given.
            parameters.Add("IsEditMode", false);
            var options = new ModalOptions
            {
                Size = ModalSize.Large,
                HideHeader = true
            };
            var formModal = modalService.Show<WebDavUserModal>(L["Add WebDAV User"], parameters, options);
            var result = await formModal.Result;

            // Only a result that was not cancelled triggers a reload. Closing the dialog otherwise
            // leaves the list as it is.
            if (!result.Cancelled)
            {
                await LoadWebDavSettings();
            }
        }

        private async Task ShowEditUserModal(DavUser user)
        {
            var parameters = new ModalParameters();
            parameters.Add("IsEditMode", true);
            parameters.Add("ExistingUser", user);
            var options = new ModalOptions
            {
                Size = ModalSize.Large,
                HideHeader = true
            };
            var formModal = modalService.Show<WebDavUserModal>(L["Edit WebDAV User"], parameters, options);
            var result = await formModal.Result;

            if (!result.Cancelled)
            {
                await LoadWebDavSettings();
            }
        }

        private async Task ToggleUserEnabled(DavUser user)
        {
            try
            {
                // Sends the opposite of the user's current Enabled flag and leaves the local
                // DavUser untouched. The reload then shows whatever the server now holds. On
                // failure, nothing is reloaded.
                await cloudDriveService.ChangeDavUserEnabled(user.UserName, !user.Enabled);
                await LoadWebDavSettings();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error toggling user status: " + ex.Message);
            }
        }

        private async Task ShowDeleteUserConfirm(DavUser user)
        {
            ModalParameters parameters = new ModalParameters();
            // The localized text takes the user name as its {0} argument.
            parameters.Add("Content", L["Are you sure you want to delete user '{0}'? This action cannot be undone.", user.UserName].ToString());
            parameters.Add("ConfirmButtonTitle", L["Delete"].ToString());
            var options = BlazoredModalData.GetModalOptions(disableBackgroundCancel: false, hideHeader: false, hideCloseButton: false, size: ModalSize.Automatic);

            var confirmModal = modalService.Show<ConfirmPrompt>(L["Confirm Delete"].ToString(), parameters, options);
            var result = await confirmModal.Result;

            // The user is removed only after the confirm dialog returns without cancelling.
            if (!result.Cancelled)
            {
                try
                {
                    await cloudDriveService.RemoveDavUser(user.UserName);
                    await LoadWebDavSettings();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error deleting user: " + ex.Message);
                }
            }
        }

        private async Task CopyUrl()
        {
            // Copies webdavUrl as it stands, which is empty when the server is off or the path is
            // unknown.
            await browserService.CopyTextToClipboard(webdavUrl);
        }

        private async Task TestConnection()
        {
            await browserService.OpenUrlInNewTab(webdavUrl);
        }

        private void Close() => modal.CloseAsync();

        /// <summary>
        /// Sends one change; a failure is logged and reported as false, so the caller puts back
        /// the value the server holds.
        /// </summary>
        private async Task<bool> Applied(Func<Task> change)
        {
            try
            {
                // Awaiting the delegate here makes an exception from the service call reach the
                // catch below instead of escaping to the handler.
                await change();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error changing WebDAV config: " + ex.Message);
                return false;
            }
        }

        // Configuration handlers
        private async Task OnAnonymousEnabledChanged(ChangeEventArgs e)
        {
            // Each handler sends only the one field that changed. Like the server toggle, the
            // local value is reverted if the call throws.
            anonymousEnabled = (bool)e.Value;
            // A boolean setting is restored by negating it. For example, checking the box sets
            // true; if the call fails, it goes back to false.
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(enableAnonymousAccess: anonymousEnabled)))
                anonymousEnabled = !anonymousEnabled;
            StateHasChanged();
        }

        private async Task OnAnonymousRootPathChanged(ChangeEventArgs e)
        {
            // A path cannot be restored by negation, so the old value is saved before it is
            // overwritten.
            var oldPath = anonymousRootPath;
            // A null input value is stored and sent as "/".
            anonymousRootPath = e.Value?.ToString() ?? "/";
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(anonymousRootPath: anonymousRootPath)))
                anonymousRootPath = oldPath;
            StateHasChanged();
        }

        private async Task OnAnonymousReadonlyChanged(ChangeEventArgs e)
        {
            anonymousReadonly = (bool)e.Value;
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(anonymousReadOnly: anonymousReadonly)))
                anonymousReadonly = !anonymousReadonly;
            StateHasChanged();
        }

        private async Task OnCloudDriveAccountEnabledChanged(ChangeEventArgs e)
        {
            cloudDriveAccountEnabled = (bool)e.Value;
            // Sends only the account access flag. The other settings keep their server values.
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(enableClouddriveAccountAccess: cloudDriveAccountEnabled)))
                cloudDriveAccountEnabled = !cloudDriveAccountEnabled;
            StateHasChanged();
        }

        private async Task OnCloudDriveAccountRootPathChanged(ChangeEventArgs e)
        {
            var oldPath = cloudDriveAccountRootPath;
            // Same null-to-"/" rule and restore-on-failure rule as the anonymous root path.
            cloudDriveAccountRootPath = e.Value?.ToString() ?? "/";
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(clouddriveAccountRootPath: cloudDriveAccountRootPath)))
                cloudDriveAccountRootPath = oldPath;
            StateHasChanged();
        }

        private async Task OnCloudDriveAccountReadonlyChanged(ChangeEventArgs e)
        {
            cloudDriveAccountReadonly = (bool)e.Value;
            // Restored by negation on failure, like the other boolean settings.
            if (!await Applied(() => cloudDriveService.SetDavServerConfig(clouddriveAccountReadOnly: cloudDriveAccountReadonly)))
                cloudDriveAccountReadonly = !cloudDriveAccountReadonly;
            StateHasChanged();
        }

        private async Task MembershipPageClicked()
        {
            ModalParameters parameters = new ModalParameters();
            var modalOptions = BlazoredModalData.GetModalOptions();
            
            // Opens the Membership dialog and waits for it to close. Its result is not used and
            // nothing is reloaded.
            var modalResult = modalService.Show<Membership>(L["Membership"], parameters, modalOptions);
            await modalResult.Result;
        }
    }
}
