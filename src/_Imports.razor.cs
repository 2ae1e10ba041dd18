using System.Net.Http;
using System.Net.Http.Json;
using TinyPinyin;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using CloudDriveWasm;
using CloudDriveWasm.Shared;
using Blazored.LocalStorage;
using AlphaNumericSortDemo;
using CloudDriveWasm.Interceptor;
using BencodeNET.Objects;
using BencodeNET.Parsing;
using BencodeNET.Torrents;
using Google.Protobuf;
using Blazored.Modal;
using System.Linq.Expressions;
using Blazored.Modal.Services;
using CloudDriveWasm.Components;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using CloudDrive2;
using CloudDriveWasm.Models;
using System.IO.Pipelines;
using BlazorWasmNavigationInterception;
using BlazorPagination;
using System.Timers;
using CloudDrive.Protos;

namespace CloudDriveWasm
{
    /// <summary>
    /// Declares no members and renders nothing. These plain using directives cover only this file,
    /// so other files still need their own.
    /// </summary>
    public class _Imports : ComponentBase
    {
    }
}
