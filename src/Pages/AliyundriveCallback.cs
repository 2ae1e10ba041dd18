/*
 * Handles the OAuth redirect at /aliyundrivecallback: it reads refresh_token, access_token and
 * expires_in from the query string, logs in through the cloud drive service when all three are
 * present, and then navigates to the site root. If any parameter is missing, login is skipped
 * without a message.
 */
using CloudDriveWasm.Client;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using System;
using System.Threading.Tasks;
using System.Web;

namespace CloudDriveWasm.Pages
{
    [Route("/aliyundrivecallback")]
    public class AliyundriveCallback : ComponentBase
    {
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }
        [Inject]

        private NavigationManager navman { get; set; }
        [Inject]
        private ToastService toastService { get; set; }

        protected override async Task OnInitializedAsync()
        {
            var uri = new Uri(navman.Uri);
            // ParseQueryString yields null for absent keys, which the check below relies on.
            var collections = HttpUtility.ParseQueryString(uri.Query);
            var refresh_token = collections["refresh_token"];
            var expires_in = collections["expires_in"];
            var access_token = collections["access_token"];
            if (refresh_token != null && access_token != null && expires_in != null)
            {
                try
                {
                    // A non-numeric expires_in, or a failed login, is shown as a toast, and the
                    // user is redirected either way.
                    ulong time = ulong.Parse(expires_in);
                    await cloudDriveService.LoginAliyunDriveOAuth(refresh_token, access_token, time);
                }
                catch (Exception ex)
                {
                    // gRPC failures are formatted by Program.GetErrorMessage; other exceptions
                    // show their own message.
                    toastService.ShowToast("Login Failed", ex is Grpc.Core.RpcException rex ? Program.GetErrorMessage(rex) : ex.Message, ToastLevel.Error);
                }
            }
            // The target keeps only scheme, host and port, so the tokens in the query do not
            // remain in the address bar.
            navman.NavigateTo($"{uri.Scheme}://{uri.Host}:{uri.Port}");
        }
    }
}
