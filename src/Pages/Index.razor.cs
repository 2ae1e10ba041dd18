/*
 * The root route page. On initialization it asks CloudDriveService for the file at "/", wraps it
 * as the root item and creates the mount-data and cloud-API managers. It renders a writable
 * FileBrowser only once a root exists. RPC and other failures are written to the console and leave
 * the page empty.
 */
using Blazored.LocalStorage;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Blazored.Modal.Services;
using CloudDriveWasm.Shared;
using Blazored.Modal;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    [Microsoft.AspNetCore.Components.Route("/")]
    public class Index : ComponentBase
    {
        [CascadingParameter] public IModalService modal { get; set; }
        [Inject]
        private Blazored.LocalStorage.ILocalStorageService localStorage { get; set; }
        [Inject] NavigationManager navman { get; set; }
        [Inject] private CloudDriveService cloudDriveService { get; set; }

        private bool loaded = false;
        /// <summary>
        /// Stays null until the root lookup succeeds; until then BuildRenderTree emits nothing.
        /// </summary>
        private SelectableItem? Root = null;

        bool has_grpcserver;
        GrpcServerData addServerData;

        private MountDataBase? mountData = null;
        private CloudDriveCloudAPIManagerBase? apiManager = null;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Root != null)
            {
                builder.OpenComponent<FileBrowser>(0);
                builder.AddAttribute(1, "Root", Root);
                builder.AddAttribute(2, "MountDataManager", mountData);
                builder.AddAttribute(3, "APIManager", apiManager);
                builder.AddAttribute(4, "ReadOnly", false);
                builder.CloseComponent();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            try
            {
                CloudDriveFile? rootFile = await cloudDriveService.FindFileByPath(null, "/");
                if (rootFile != null)
                {
                    Root = new SelectableItem(cloudDriveService, rootFile, "");
                }
                // Created even when no root file was found, but skipped when the lookup throws.
                mountData = new MountData(cloudDriveService);
                apiManager = new Data.CloudAPIManager(cloudDriveService);
            }
            catch (RpcException ex)
            {
                // Logs the gRPC status code with the counts of exception data and trailers.
                Console.WriteLine($"{ex.StatusCode} datacount: {ex.Data.Count} trailerscount {ex.Trailers.Count}");

            }
            catch (Exception ex)
            {
                Console.WriteLine("Find root failed " + ex.Message);
            }
        }

        /// <summary>
        /// Goes through InvokeAsync so the re-render runs on the renderer's synchronization context
        /// even when called from outside it.
        /// </summary>
        public async Task RefreshState()
        {
            await InvokeAsync(() =>
            {
                StateHasChanged();
            });
        }
    }
}
