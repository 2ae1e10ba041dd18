/*
 * Signs a user in to Aliyun Drive in one of two ways. The first sends the browser to the Aliyun
 * Drive OAuth authorize page. The second submits a pasted refresh token through the APIManager
 * parameter. A successful token login raises OnLoginComplete with true, while a failure only
 * updates refreshTokenMsg for the page to show. currentTabName holds the selected tab;
 * ButtonClicked sets it and GetButtonClass reads it when the tab buttons render.
 */
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public partial class LoginCloudAliyunDrive
    {
        [Parameter]
        public EventCallback<bool> OnLoginComplete { get; set; }

        [Parameter]
        public CloudDriveCloudAPIManagerBase APIManager { get; set; }
        [Parameter]
        public bool UseOpenAPI { get; set; } = true;
        string currentTabName = "WebAuth";
        [Inject]
        private BrowserService browserService { get; set; }
        [Inject]
        private IStringLocalizer<LoginCloudAliyunDrive> L { get; set; }
        ElementReference refreshTokenRef;
        string refreshToken = "";
        string refreshTokenMsg = "";
        [Inject]
        private NavigationManager navman { get; set; }

        string appId = "YOUR_ALIYUNDRIVE_APP_ID";
        string callBackUrl = "https://aliredirect.example";
        ElementReference qrElement;
        [Parameter]
        public string CloudName { get; set; }
        Uri navingUri;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Records the page address once, on the first render only.
                navingUri = new Uri(navman.Uri);

            }
        }


        async Task NavigateToOAuth()
        {
            var url = OAuthUrl();
            // Passes forceLoad and replace as false, so the current page stays in the browser
            // history and Back can return to it.
            navman.NavigateTo(url,false,false);
        }

        string OAuthUrl()
        {
            var baseUri = System.Uri.EscapeDataString(navman.BaseUri);
            var url = $"https://open.aliyundrive.com/oauth/authorize?" +
                $"client_id={appId}" +
                $"&redirect_uri={System.Uri.EscapeDataString(callBackUrl)}" +
                $"&scope=user:base,file:all:read,file:all:write" +
                $"&state={baseUri}";
            return url;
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

        async Task LoginRefreshToken()
        {
            refreshTokenMsg = L["Logging in..."];
            // Re-renders before the awaited call so the "Logging in..." text shows while the login
            // is in progress.
            await InvokeAsync(() => { StateHasChanged(); });
            
            try
            {
                // Passes CancellationToken.None, so nothing on this page can cancel a login that
                // has started.
                if(await APIManager.LoginAliyunDriveRefreshToken(refreshToken,UseOpenAPI,CancellationToken.None))
                {
                    await OnLoginComplete.InvokeAsync(true);
                }
                else
                {
                    refreshTokenMsg = L["Error login"];
                }
            }
            catch (Grpc.Core.RpcException ex)
            {
                // Only gRPC errors are caught and shown here; any other exception goes on to the
                // caller.
                refreshTokenMsg = Program.GetErrorMessage(ex);
            }
        }

    }
}
