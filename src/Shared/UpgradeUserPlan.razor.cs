/*
 * Shows a red warning built from the caller's Content and a localized upgrade prompt, with Cancel
 * and Check membership buttons. It must be shown inside a Blazored modal, because both handlers
 * rely on the cascaded modal instance and modal service. Cancel just cancels this modal. Confirm
 * closes this modal, opens Membership as a new modal, and waits for it to finish.
 */
using CloudDriveWasm.Data;
using CloudDriveWasm.Pages;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components.Forms;
using System.Net.Http;
using System.Net.Http.Json;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Grpc.Core;
using System;
using System.Threading.Tasks;

namespace CloudDriveWasm.Shared;

public class UpgradeUserPlan : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "p");
        builder.AddAttribute(1, "style", "font-size: 24px; color: red;");
        builder.AddMarkupContent(2, "<i class=\"fas fa-exclamation-triangle\"></i> ");
        builder.AddContent(3, Content);
        builder.AddContent(4, " ");
        builder.AddContent(5, L["Please upgrade your user plan"].Value);
        builder.CloseElement();
        builder.AddMarkupContent(6, "\n");

        builder.OpenElement(7, "button");
        builder.AddAttribute(8, "style", "float: right");
        builder.AddAttribute(9, "class", "btn btn-info btn-sm");
        // Creating the callback with this as receiver makes the component re-render after the
        // handler completes.
        builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClicked));
        builder.AddContent(11, L["Cancel"].Value);
        builder.CloseElement();
        builder.AddMarkupContent(12, "\n");

        builder.OpenElement(13, "button");
        builder.AddAttribute(14, "style", "float: right; margin-right:10px");
        builder.AddAttribute(15, "class", "btn btn-danger btn-sm");
        builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnConfirmClicked));
        builder.AddContent(17, L["Check membership"].Value);
        builder.CloseElement();
    }

    /// <summary>
    /// Supplied by the enclosing Blazored modal; outside one it stays null and both handlers would
    /// throw.
    /// </summary>
    [CascadingParameter] BlazoredModalInstance modal { get; set; }
    [CascadingParameter] public IModalService modalService { get; set; }

    [Parameter] public string Content { get; set; }

    async Task OnConfirmClicked()
    {
        // Closing first means the membership modal replaces this one rather than stacking above
        // it.
        await modal.CloseAsync();
        var p = new ModalParameters();
        var r = modalService.Show<Membership>(L["Membership"], p, BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic));
        // The result is ignored; awaiting it only keeps the handler pending until the membership
        // modal closes.
        await r.Result;
    }

    async Task OnCancelClicked()
    {
        await modal.CancelAsync();
    }

    [Inject]  IStringLocalizer<UpgradeUserPlan> L { get; set; }
}
