/*
 * Backs a modal form that either creates a WebDAV user or edits one, keeping the form fields,
 * per-field error flags and submit state in private fields the markup binds to. In edit mode
 * OnInitialized copies the existing user's settings into those fields, and each change handler
 * stores the new input and revalidates that one field. HandleSubmit reruns every check through
 * IsFormValid and then calls the service: one add call when creating, or a series of per-setting
 * change calls when editing. On success the modal closes with an Ok(true) result; on failure the
 * error text is shown and the form stays open.
 */
using Microsoft.AspNetCore.Components;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Client;
using CloudDriveSrv.Protos;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    public partial class WebDavUserModal : ComponentBase
    {
        /// <summary>
        /// Supplied by the surrounding modal host; HandleSubmit and Close dereference it without a
        /// null check, so the component must be shown inside a modal.
        /// </summary>
        [CascadingParameter] BlazoredModalInstance? modal { get; set; }
        [Parameter] public bool IsEditMode { get; set; }
        [Parameter] public DavUser? ExistingUser { get; set; }

        private string username = "";
        private string password = "";
        /// <summary>
        /// Starts at "/" so a new user's default root passes ValidateRootPath.
        /// </summary>
        private string rootPath = "/";
        private bool readOnly = false;
        private bool guest = false;
        private bool enabled = true;
        
        private bool showPassword = false;
        private bool isSubmitting = false;
        
        private bool usernameError = false;
        private bool passwordError = false;
        private bool rootPathError = false;
        
        private string usernameErrorMessage = "";
        private string passwordErrorMessage = "";
        private string rootPathErrorMessage = "";
        private string generalError = "";

        [Inject]
        private IStringLocalizer<WebDavUserModal> L { get; set; } = null!;

        [Inject]
        private CloudDriveService cloudDriveService { get; set; } = null!;

        protected override void OnInitialized()
        {
            // Both conditions must hold; edit mode without a user keeps the create defaults. The
            // password is not copied, so it stays empty when editing.
            if (IsEditMode && ExistingUser != null)
            {
                username = ExistingUser.UserName;
                // A null root path falls back to "/".
                rootPath = ExistingUser.RootPath ?? "/";
                readOnly = ExistingUser.ReadOnly;
                guest = ExistingUser.Guest;
                enabled = ExistingUser.Enabled;
            }
        }

        private void OnUsernameChanged(ChangeEventArgs e)
        {
            username = e.Value?.ToString() ?? "";
            ValidateUsername();
        }

        private void OnPasswordChanged(ChangeEventArgs e)
        {
            password = e.Value?.ToString() ?? "";
            ValidatePassword();
        }

        private void OnRootPathChanged(ChangeEventArgs e)
        {
            // A null value becomes "", which ValidateRootPath then reports as missing.
            rootPath = e.Value?.ToString() ?? "";
            ValidateRootPath();
        }

        private void ValidateUsername()
        {
            // Flags are reset first so an error disappears once the input becomes valid.
            usernameError = false;
            usernameErrorMessage = "";

            if (string.IsNullOrWhiteSpace(username))
            {
                usernameError = true;
                usernameErrorMessage = L["Username is required"];
                return;
            }
        }

        private void ValidatePassword()
        {
            passwordError = false;
            passwordErrorMessage = "";
        }

        private void ValidateRootPath()
        {
            rootPathError = false;
            rootPathErrorMessage = "";

            if (string.IsNullOrWhiteSpace(rootPath))
            {
                rootPathError = true;
                rootPathErrorMessage = L["Root path is required"];
                return;
            }

            // Checks only the first character: "/data" passes, while "data" or " /data" fails.
            if (!rootPath.StartsWith("/"))
            {
                rootPathError = true;
                rootPathErrorMessage = L["Root path must start with /"];
                return;
            }
        }

        /// <summary>
        /// Runs every validator instead of stopping at the first failure, so all field errors show
        /// at once.
        /// </summary>
        private bool IsFormValid()
        {
            ValidateUsername();
            ValidatePassword();
            ValidateRootPath();

            return !usernameError && !passwordError && !rootPathError;
        }

        private void TogglePasswordVisibility()
        {
            showPassword = !showPassword;
        }

        private async Task HandleSubmit()
        {
            // Clears any error left from an earlier attempt.
            generalError = "";

            if (!IsFormValid())
                return;

            isSubmitting = true;
            // Renders the submitting state before the awaited calls start.
            StateHasChanged();

            try
            {
                if (IsEditMode)
                {
                    // Update existing user using CloudDriveService
                    if (!string.IsNullOrEmpty(password))
                    {
                        // Only update password if a new one is provided
                        await cloudDriveService.ChangeDavUserPassword(username, password);
                    }
                    
                    // These calls run in sequence; if one throws, the earlier ones have already
                    // been applied and the later ones are skipped.
                    await cloudDriveService.ChangeDavUserRootPath(username, rootPath);
                    await cloudDriveService.ChangeDavUserReadOnly(username, readOnly);
                    await cloudDriveService.ChangeDavUserGuest(username, guest);
                    await cloudDriveService.ChangeDavUserEnabled(username, enabled);
                }
                else
                {
                    // Create new user using CloudDriveService
                    await cloudDriveService.AddDavUser(username, password, rootPath, readOnly, guest, enabled);
                }

                await modal!.CloseAsync(ModalResult.Ok(true));
            }
            catch (Exception ex)
            {
                // Inserts the exception message into the localized template as its {0} argument.
                generalError = L["Error saving user: {0}", ex.Message];
            }
            finally
            {
                // Runs on both success and failure, so the form is re-enabled after an error.
                isSubmitting = false;
                StateHasChanged();
            }
        }

        private void Close()
        {
            // Closes with a Cancel result, which the caller can tell apart from the Ok(true) of a
            // save.
            modal!.CloseAsync(ModalResult.Cancel());
        }
    }
}
