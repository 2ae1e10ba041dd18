/*
 * Renders a centred card inside a Blazored modal that hosts one of two child components, chosen by
 * CloudDriveSystem.IsLogin at every render: Login when it is true, LoginOrRegister otherwise. In
 * the LoginOrRegister branch the drive system, mount data and local file manager received as
 * parameters are handed on, and the child's LoginComplete callback is wired to OnLoRComplete. That
 * handler closes the surrounding modal with an Ok result carrying the string the child reported.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace CloudDriveWasm.Shared;

public class LoginOrRegisterModal : ComponentBase
{
    /// <summary>
    /// Cascaded by Blazored.Modal only when this component is shown inside a modal; outside one it
    /// stays null and OnLoRComplete would throw a NullReferenceException.
    /// </summary>
    [CascadingParameter] public BlazoredModalInstance modal { get; set; }

    [Parameter] public CloudDriveSystemBase CloudDriveSystem { get; set; }
    [Parameter] public MountDataBase MountData { get; set; }
    [Parameter] public LocalFileManagerBase LocalFileManager { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The literal sequence numbers must stay fixed per source position, because Blazor's
        // diffing matches frames by them across renders.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "align-content:center");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card");
        builder.AddAttribute(4, "style", "align-content:center; vertical-align:middle");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "card-body");
        if (CloudDriveSystem.IsLogin)
        {
            builder.OpenComponent<Login>(7);
            builder.AddAttribute(8, "OnLoginSuccess", "OnLoRComplete");
            builder.AddAttribute(9, "CloudDriveSystem", "CloudDriveSystem");
            builder.AddAttribute(10, "ServerData", "ServerData");
            builder.AddAttribute(11, "MountData", "MountData");
            builder.AddAttribute(12, "LocalFileManager", "LocalFileManager");
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<LoginOrRegister>(13);
            builder.AddAttribute(14, "LoginComplete", EventCallback.Factory.Create<string>(this, OnLoRComplete));
            builder.AddAttribute(15, "CloudDriveSystem", CloudDriveSystem);
            builder.AddAttribute(16, "ServerData", "ServerData");
            builder.AddAttribute(17, "MountData", MountData);
            builder.AddAttribute(18, "LocalFileManager", LocalFileManager);
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
    
    /// <summary>
    /// The string r becomes the ModalResult data, which the code that opened the modal reads from
    /// the awaited result.
    /// </summary>
    private async Task OnLoRComplete(string r)
    {
      await modal.CloseAsync(ModalResult.Ok(r));
    }

}
