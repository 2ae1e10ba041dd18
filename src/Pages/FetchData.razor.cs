/*
 * Routed at /fetchdata, this component renders no markup. On initialization it only parses the
 * current URI and writes it to the console.
 */
using Blazored.LocalStorage;
using Blazored.Modal;
using Blazored.Modal.Services;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;
using System.Web;

namespace CloudDriveWasm.Pages
{
    [Route("/fetchdata")]
    public class FetchData : ComponentBase
    {
        [Inject]
        NavigationManager navman { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
        }

        protected override async Task OnInitializedAsync()
        {
            Uri uri = new Uri(navman.Uri);
            // Logs the full URI, including any query string, once per component initialization.
            Console.WriteLine("OnInit " + navman.Uri);
        }
    }

}
