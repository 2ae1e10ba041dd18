/*
 * Declares an empty component class that derives from ComponentBase and, as written, adds no
 * parameters, state or rendering of its own.
 */
using System.Security;
using System.Web;
using System.Net.Http;
using CloudDriveWasm;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Google.Protobuf;
using Grpc.Net.Client.Web;
using Grpc.Core;

namespace CloudDriveWasm.Components
{
    public class TaskCountWarningModal : ComponentBase
    {
    }
}
