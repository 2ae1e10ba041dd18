/*
 * Code-behind for a modal dialog that switches between login, registration and account reset
 * through the showMode field. A valid form submit goes to HandleValidSubmit, which picks the
 * handler for the current mode. On start, OnInitializedAsync asks the server whether it already
 * has a login name; if it does, DoLogin skips the credential check and goes straight to creating
 * the client. A successful login closes the modal and returns the service token as its result.
 * Every handler writes progress and failure text into errMsg and renders it before calling the
 * server.
 */
using CloudDriveWasm.Client;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components.Forms;
using CloudDriveSrv.Protos;

namespace CloudDriveWasm.Pages
{
    public partial class Login : ComponentBase
    {
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }

        [Inject]
        private IStringLocalizer<Login> L { get; set; }

        [CascadingParameter] public IModalService imodal { get; set; }
        [CascadingParameter] public BlazoredModalInstance modal { get; set; }
        [Parameter] public string ServerUrl { get; set; }

        /// <summary>
        /// Per-mode form data: login, registration and reset each keep their own object, so
        /// switching modes does not clear what was typed.
        /// </summary>
        private Data.LoginData loginData = new Data.LoginData();
        private Data.RegisterData registerData = new Data.RegisterData();
        private Data.ResetAccountData resetData = new Data.ResetAccountData();
        /// <summary>
        /// Shared status line that holds both progress text and error text; it is overwritten at
        /// each step.
        /// </summary>
        private string errMsg = "";
        private string emailToReset = "";
        /// <summary>
        /// Passed to LoginToServer on a credential login; it is true unless something changes it.
        /// </summary>
        private bool syncToCloud = true;

        /// <summary>
        /// Runs the handler for the current mode; a showMode value outside 0–2 does nothing.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            switch (showMode)
            {
                case 0:
                    await DoLogin();
                    break;
                case 1:
                    await DoRegister();
                    break;
                case 2:
                    await DoReset();
                    break;
            }

        }

        private async Task DoLogin()
        {
            // Sets the progress text and renders it before the server call, so it is visible while
            // the call is awaited.
            errMsg = L["Logging in..."];
            await InvokeAsync(() =>
            {
                StateHasChanged();
            });
            bool bSucceed = true;
            // When the server already has a login name, the credential check is skipped and
            // bSucceed stays true, so control goes straight to CreateClient.
            if (!isCloudFSLogin)
            {
                try
                {
                    // Account is recorded only when LoginToServer reports success; a false result
                    // shows the same message as rejected credentials.
                    bSucceed = await CloudDriveService.LoginToServer(ServerUrl, loginData.Email, loginData.Password, syncToCloud);
                    if (bSucceed)
                        Program.AccountStatus.Account = loginData.Email;
                    else
                        errMsg = L["invalid user name or password"];
                }
                catch (Grpc.Core.RpcException ex)
                {
                    bSucceed = false;
                    Console.WriteLine("login error status code " + Program.GetErrorMessage(ex));
                    // Checked in order: timeout, rejected credentials, then a browser fetch
                    // failure found in the detail text; any other detail string is passed to the
                    // localizer as the key.
                    if (ex.StatusCode == Grpc.Core.StatusCode.DeadlineExceeded)
                    {
                        errMsg = L["connection timed out"];
                    }
                    else if (ex.StatusCode == Grpc.Core.StatusCode.Unauthenticated)
                    {
                        errMsg = L["invalid user name or password"];
                    }
                    else if (ex.Status.Detail.Contains("TypeError: Failed to fetch"))
                    {
                        errMsg = L["Network error"];
                    }
                    else
                        errMsg = L[ex.Status.Detail];
                }
                catch (Exception exp)
                {
                    bSucceed = false;
                    errMsg = L[exp.Message];
                }
            }
            if (bSucceed)
            {
                try
                {
                    // The client must be created before GetToken is read for the modal result; if
                    // either step throws, the dialog stays open and shows the error.
                    await cloudDriveService.CreateClient(ServerUrl, loginData.Email, loginData.Password);
                    await modal.CloseAsync(ModalResult.Ok<string>(this.cloudDriveService.GetToken()));
                }
                catch (Grpc.Core.RpcException ex)
                {
                    errMsg = Program.GetErrorMessage(ex);
                }
                catch (Exception exp)
                {
                    errMsg = exp.Message;
                }
            }
        }

        private async Task DoRegister()
        {
            errMsg = L["Registering..."];
            await InvokeAsync(() =>
            {
                StateHasChanged();
            });

            try
            {
                // A successful registration does not log in; it copies the email into the login
                // form and switches to login mode, so the user enters the password again.
                FileOperationResult result = await CloudDriveService.RegisterToServer(ServerUrl, registerData.Email, registerData.Password);
                if (result.Success)
                {
                    errMsg = "";
                    loginData.Email = registerData.Email;
                    showMode = 0;
                }
                else
                {
                    errMsg = L[result.ErrorMessage];
                }
            }
            catch (Grpc.Core.RpcException ex)
            {
                // AlreadyExists is shown as a taken username; other gRPC failures fall back to the
                // program's formatter without localization.
                if (ex.StatusCode == Grpc.Core.StatusCode.DeadlineExceeded)
                    errMsg = L["connection timed out"];
                else if (ex.StatusCode == Grpc.Core.StatusCode.AlreadyExists)
                {
                    errMsg = L["Username has been taken"];
                }
                else
                    errMsg = Program.GetErrorMessage(ex);
            }
            catch (Exception exp)
            {
                errMsg = L[exp.Message];
            }
        }

        /// <summary>
        /// resetEmailSent is set only after the send returns; any exception leaves it unchanged and
        /// shows the exception message instead.
        /// </summary>
        private async Task DoSendResetEmail(string email)
        {
            errMsg = L["Sending reset email..."];
            await InvokeAsync(() =>
            {
                StateHasChanged();
            });

            try
            {
                await CloudDriveService.SendResetAccountEmail(ServerUrl, email);
                errMsg = L["A reset email has been sent to your email address,  copy the reset code from the email and paste it here"];
                resetEmailSent = true;
            }
            catch (Exception exp)
            {
                errMsg = L[exp.Message];
            }
        }

        /// <summary>
        /// Asks for confirmation in a nested modal first; cancelling leaves the mode, errMsg and
        /// all data unchanged.
        /// </summary>
        private async Task DoReset()
        {
            //confirm to reset account
            var modalParameters = new ModalParameters();

            modalParameters.Add("Content", L["Your user data will be deleted, confirm to reset your account?"].ToString());
            modalParameters.Add("ConfirmButtonTitle", L["Reset"].ToString());
            modalParameters.Add("CancelButtonTitle", L["No"].ToString());

            var promptResult = await imodal.Show<Shared.ConfirmPrompt>(L["Confirm to Reset Account"],
                modalParameters, CloudDriveWasm.Data.BlazoredModalData.GetModalOptions(false, false, false,
                ModalSize.Automatic)).Result;
            if (promptResult.Cancelled == false)
            {
                errMsg = L["Resetting your account"];
                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });
                try
                {
                    // The reset code is trimmed because it is pasted from an email, where spaces
                    // or line breaks often come along with it.
                    await CloudDriveService.ResetAccount(ServerUrl, resetData.Password, resetData.ResetCode.Trim());
                    errMsg = L["Account has been reset"];
                    showMode = 0;
                    // Clears the existing-login state, so the next login in this dialog goes
                    // through LoginToServer with credentials.
                    isCloudFSLogin = false;
                }
                catch (Exception exp)
                {
                    errMsg = L[exp.Message];
                }
            }
        }
        /// <summary>
        /// Set by OnInitializedAsync from the server's login name and cleared after a successful
        /// reset.
        /// </summary>
        private bool isCloudFSLogin = false;

        private bool resetEmailSent = false;

        //0 is login, 1 is register, 2 is reset password
        private int showMode = 0;
        /// <summary>
        /// A null or empty login name means an ordinary credential login; any other value is stored
        /// as ExistingEmail. If the call fails, isCloudFSLogin stays false and the error is shown.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            try
            {
                string loginName = await CloudDriveService.GetServerLoginName(ServerUrl);
                if (string.IsNullOrEmpty(loginName))
                    isCloudFSLogin = false;
                else
                {
                    isCloudFSLogin = true;
                    loginData.ExistingEmail = loginName;
                }
            }
            catch (Grpc.Core.RpcException ex)
            {
                errMsg = Program.GetErrorMessage(ex);
            }
            catch (Exception exp)
            {
                errMsg = exp.Message;
            }
        }
        ElementReference emailInputRef;
        ElementReference passwordInputRef;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
        }

        /// <summary>
        /// Each mode switch clears errMsg, so a message from one mode does not stay on screen in
        /// another.
        /// </summary>
        private void OnSignUp()
        {
            errMsg = "";
            showMode = 1;
        }

        private void OnReset()
        {
            errMsg = "";
            showMode = 2;
        }

        private void OnLogin()
        {
            errMsg = "";
            showMode = 0;
        }

        /// <summary>
        /// Checks the email format locally, so a malformed address never reaches the server.
        /// </summary>
        private async Task SendResetEmail()
        {
            if (!IsValidEmail(emailToReset))
            {
                errMsg = L["Invalid email"];
                return;
            }
            else
                await DoSendResetEmail(emailToReset);
        }

        private static bool IsValidEmail(string email)
        {
            var pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
            return System.Text.RegularExpressions.Regex.IsMatch(email, pattern, RegexOptions.IgnoreCase);
        }
    }
}
