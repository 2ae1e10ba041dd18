/*
 * Declares an empty component class named _Imports that derives from ComponentBase, below using
 * directives for components, forms, routing, JS interop, modals, local storage, protobuf and
 * gRPC-Web. The class adds no members or rendering.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using CloudDriveWasm;
using CloudDriveWasm.Shared;
using Blazored.LocalStorage;
using Google.Protobuf;
using Blazored.Modal;
using System.Linq.Expressions;
using Blazored.Modal.Services;
using CloudDriveWasm.Components;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using System.IO.Pipelines;
using BlazorWasmNavigationInterception;
using System.Timers;

namespace CloudDriveWasm
{
    public class _Imports : ComponentBase
    {
    }
}
