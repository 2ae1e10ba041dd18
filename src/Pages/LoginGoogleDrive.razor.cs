/*
 * Signs a user in to Google Drive. One path redirects the browser to Google's OAuth consent page,
 * asking for full Drive scope and offline access. The other posts a client ID, client secret and
 * refresh token from GoogleDriveRefreshLoginData through the injected CloudDriveService rather
 * than APIManager. Success raises OnLoginComplete with true. Any failure, whether a false result,
 * a gRPC error or another exception, is written to msg instead.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components.Forms;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using System.ComponentModel.DataAnnotations;

namespace CloudDriveWasm.Pages
{
    public partial class LoginGoogleDrive
    {
        [Parameter]
        public EventCallback<bool> OnLoginComplete { get; set; }

        [Parameter]
        public CloudDriveCloudAPIManagerBase APIManager { get; set; }
        string currentTabName = "WebAuth";
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }
        [Inject]
        private BrowserService browserService { get; set; }
        /// <summary>
        /// The localizer is typed on the Aliyun Drive component, so its strings are looked up under
        /// that component's resources.
        /// </summary>
        [Inject]
        private IStringLocalizer<LoginCloudAliyunDrive> L { get; set; }
        
        string msg = "";
        /// <summary>
        /// Model for the refresh-token form; its three fields are passed to the login call exactly
        /// as entered.
        /// </summary>
        GoogleDriveRefreshLoginData refreshTokenData = new GoogleDriveRefreshLoginData();
        [Inject]
        private NavigationManager navman { get; set; }
        string appId = "YOUR_GOOGLE_CLIENT_ID";
        string redirectUrl = "https://redirect-google.example/redirect_google_drive";
        bool agreed = true;
        Uri navingUri;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                navingUri = new Uri(navman.Uri);

            }
        }
        string GetButtonClass(string name)
        {
            if (name == currentTabName) return "tablinks active";
            return "tablinks";
        }

        void ButtonClicked(string name)
        {
            currentTabName = name;
        }

        async Task NavigateToOAuth()
        {
            var url = OAuthUrl();
            navman.NavigateTo(url, false, false);

        }

        string OAuthUrl()
        {
            var baseUri = System.Uri.EscapeDataString(navman.BaseUri);
            var url = $"https://accounts.google.com/o/oauth2/v2/auth?" +
                $"client_id={appId}" +
                $"&redirect_uri={redirectUrl}" +
                $"&response_type=code" +
                $"&scope=https://www.googleapis.com/auth/drive" +
                $"&state={baseUri}" +
                $"&access_type=offline&prompt=consent";


            return url;
        }

        async Task OnLoginRefreshToken()
        {
            msg = "logging in....";
            // Re-renders first so the "logging in...." text appears before the awaited call.
            await InvokeAsync(() => { StateHasChanged(); });

            try
            {
                if (await cloudDriveService.LoginGoogleDriveRefreshToken(refreshTokenData.ClientId, refreshTokenData.ClientSecret, refreshTokenData.RefreshToken))
                {
                    // The callback runs through InvokeAsync so the parent is notified on the
                    // renderer's synchronization context.
                    await InvokeAsync(() => OnLoginComplete.InvokeAsync(true));
                }
                else
                {
                    msg = "Login Failed";
                }
            }
            catch (Grpc.Core.RpcException ex)
            {
                msg = Program.GetErrorMessage(ex);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }
    }

    /// <summary>
    /// The refresh-token form of the Google Drive login; all three fields are needed.
    /// </summary>
    public class GoogleDriveRefreshLoginData
    {
        [Required]
        public string ClientId { get; set; }
        [Required]
        public string ClientSecret { get; set; }
        [Required]
        public string RefreshToken { get; set; }
    }
}
