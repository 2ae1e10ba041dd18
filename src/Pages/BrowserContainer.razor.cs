/*
 * Declares the BrowserContainer component type, which adds no members to ComponentBase.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveSrv.Protos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Google.Protobuf.WellKnownTypes;

namespace CloudDriveWasm.Pages
{
    public class BrowserContainer : ComponentBase
    {
    }
}
