/*
 * Shows a QR code login card made of an image area and a localized status line, and delegates the
 * login flow to CloudDriveService. After the first render it passes itself to QRLogin, by which
 * point qrElement has been captured. Its public methods let outside code update it: OpenQR shows
 * an image from a URL, OpenContentInQR has BrowserService draw content into the captured div,
 * ChangeState replaces the status text, and CloseQR reports the outcome through OnLoginComplete.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using static System.Net.Mime.MediaTypeNames;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Shared;

public class QRCodeLogin : ComponentBase
{
    [Parameter] public CloudDriveCloudAPIManagerBase APIManager{ get; set; }
    [Parameter] public EventCallback<bool> OnLoginComplete { get; set; }
    [Parameter] public string CloudName { get; set; }

    [Inject] private CloudDriveService cloudDriveService { get; set; }
    [Inject] private IStringLocalizer<QRCodeLogin> L { get; set; }
    [Inject] private BrowserService browserService { get; set; }

    string qrurl;

    private string msg = "Scan QR Code";

    ElementReference qrElement;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "card");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card-body");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "align-content-center");
        builder.OpenElement(6, "div");
        // The reference is valid only after a render has completed, which is why QRLogin starts
        // from OnAfterRenderAsync.
        builder.AddElementReferenceCapture(7, value => qrElement = value);
        if (!string.IsNullOrEmpty(qrurl))
        {
            builder.OpenElement(8, "img");
            builder.AddAttribute(9, "src", qrurl);
            builder.AddAttribute(10, "style", "width:300px");
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(11, "\n            ");
        builder.OpenElement(12, "div");
        builder.OpenElement(13, "b");
        // msg serves as the localization key, and IStringLocalizer returns the key itself when no
        // entry exists; a null msg falls back to an empty key.
        builder.AddContent(14, L[msg ?? ""].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await cloudDriveService.QRLogin(this);
        }
    }

    public async Task OpenQR(string url)
    {
        qrurl = url;
        // InvokeAsync runs StateHasChanged on the renderer's dispatcher, since these methods can
        // be called from code running outside it.
        await InvokeAsync(StateHasChanged);
    }
    public async Task OpenContentInQR(string content)
    {
        await browserService.UpdateQRCode(qrElement, content);
    }
    public async Task CloseQR(bool success)
    {
        await OnLoginComplete.InvokeAsync(success);
    }
    public async Task ChangeState(string state)
    {
        msg = state;
        await InvokeAsync(StateHasChanged);
    }
    public async Task OnQRScanFailed()
    {
        await Task.CompletedTask;
    }
}
