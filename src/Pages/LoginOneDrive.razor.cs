/*
 * Starts a OneDrive sign-in by sending the browser to the Microsoft identity platform authorize
 * endpoint. It requests file read-write and offline access, and it passes the app's escaped base
 * URI as state. Unlike the other login components, it has no refresh-token path and never raises
 * OnLoginComplete itself.
 */
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public partial class LoginOneDrive
    {
        [Parameter]
        public EventCallback<bool> OnLoginComplete { get; set; }

        [Parameter]
        public CloudDriveCloudAPIManagerBase APIManager { get; set; }
        [Inject]
        private BrowserService browserService { get; set; }
        [Inject]
        private IStringLocalizer<LoginCloudAliyunDrive> L { get; set; }
        [Inject]
        private NavigationManager navman { get; set; }
        /// <summary>
        /// The "common" tenant lets both personal and work or school Microsoft accounts sign in.
        /// </summary>
        string tenantId = "common";
        string appId = "YOUR_ONEDRIVE_APP_ID";
        string callBackUrl = "https://redirect.example/redirect_onedrive_common";
        Uri navingUri;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                navingUri = new Uri(navman.Uri);

            }
        }

        async Task NavigateToOAuth()
        {
            var url = OAuthUrl();
            // Adds a history entry rather than replacing the current one, so Back returns here.
            navman.NavigateTo(url, false, false);
        }

        string OAuthUrl()
        {
            var baseUri = System.Uri.EscapeDataString(navman.BaseUri);
            var url = $"https://login.microsoftonline.com/{tenantId}/oauth2/v2.0/authorize?" +
                $"client_id={appId}" +
                $"&response_type=code" +
                $"&redirect_uri={callBackUrl}" +
                $"&response_mode=query" +
                $"&scope=Files.ReadWrite.All offline_access" +
                $"&state={baseUri}";
            return url;
        }


    }
}
