/*
 * Declares services for the partial MainLayout class: the cloud drive client, navigation
 * interception and the JS runtime. Dependency injection sets each one before the component
 * initializes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Google.Protobuf;
using CloudDriveWasm.Components;
using BlazorWasmNavigationInterception;
using CloudDriveWasm.Client;

namespace CloudDriveWasm.Shared
{
    public partial class MainLayout : LayoutComponentBase, IDisposable
    {
        [Inject]
        public CloudDriveService? CloudDrive { get; set; }
        [Inject]
        public NavigationInterception? NI { get; set; }
        [Inject]
        private IJSRuntime? JSRuntime { get; set; }

    }
}
