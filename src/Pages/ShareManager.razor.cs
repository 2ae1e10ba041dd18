/*
 * Renders the stored shares, each with its share link, a delete button and a copy button, followed
 * by its original paths, each with its own delete button. Nothing renders until the first render
 * has finished. OnAfterRenderAsync then loads the shares from ShareInfoManager and reads the
 * current page URI, and the re-render it requests builds the list. Each delete handler changes the
 * store and reloads the shares. The copy handler uses element references captured during
 * rendering, keyed by share object.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CloudDriveWasm.Pages;

public class ShareManager : ComponentBase
{
    [Parameter] public ShareInfoManagerBase ShareInfoManager { get; set; }

    private Uri uri;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Shares are only loaded after the first render, so that pass emits nothing; this also
        // keeps GetUrl from reading uri before it is set.
        if (shares == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "min-width:50vw;max-width:100%;min-height:50vh;max-height:100%");
        builder.OpenElement(2, "div");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row");

        foreach (var s in shares)
        {
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "style", "padding-left:20px;");

            builder.OpenElement(7, "span");
            // Records this span under its share object, so OnCopyClicked can hand the span holding
            // the link to the clipboard copy.
            builder.AddElementReferenceCapture(8, value => shareRefs[s] = value);
            builder.AddContent(9, GetUrl(s.Code));
            builder.CloseElement();

            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "style", "margin-left:20px");
            builder.OpenElement(12, "button");
            builder.AddAttribute(13, "class", "btn far fa-trash-alt");
            builder.AddAttribute(14, "style", "color:red");
            // Each foreach iteration gets its own s, so every button's lambda deletes the share it
            // was rendered with.
            builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDeleteCode(s)));
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(16, "\n                    ");

            builder.OpenElement(17, "button");
            builder.AddAttribute(18, "class", "btn far fa-copy");
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCopyClicked(s)));
            builder.CloseElement();

            builder.AddMarkupContent(20, "\n                    ");

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "style", "padding-left:40px;");
            foreach (var p in s.OriginalPaths)
            {
                builder.OpenElement(23, "div");
                builder.AddContent(24, p);
                builder.OpenElement(25, "span");
                builder.AddAttribute(26, "style", "margin-left: 20px");
                builder.OpenElement(27, "button");
                builder.AddAttribute(28, "class", "btn btn-sm far fa-trash-alt");
                builder.AddAttribute(29, "style", "color:red");
                builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDeletePath(s, p)));
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            shares = ShareInfoManager.GetAllShares();

            uri = new Uri(navman.Uri);

            // Requests a second render, now with shares set; firstRender is false then, so loading
            // does not repeat.
            await InvokeAsync(StateHasChanged);
        }
    }

    [Inject] private BrowserService browserService { get; set; }
    [Inject] private NavigationManager navman { get; set; }

    private IEnumerable<SharedInfo> shares;

    private Dictionary<SharedInfo, ElementReference> shareRefs = new();

    private void OnDeleteCode(SharedInfo s)
    {
        ShareInfoManager.DeleteShare(s.Code);

        // Reloading here lets the automatic re-render after an EventCallback handler show the
        // store's current contents.
        shares = ShareInfoManager.GetAllShares();
    }

    private void OnDeletePath(SharedInfo s, string path)
    {
        // Changes the share object in place, then saves the whole object back through UpdateShare.
        s.OriginalPaths.Remove(path);

        ShareInfoManager.UpdateShare(s);

        shares = ShareInfoManager.GetAllShares();
    }

    private async Task OnCopyClicked(SharedInfo s)
    {
        // A share with no captured reference yet is skipped silently rather than throwing.
        if (shareRefs.ContainsKey(s))
        {
            await browserService.CopyToClipboard(shareRefs[s]);
        }
    }

    private string GetUrl(string code)
    {
        // Keeps only the scheme, host and port of the current page, always writing the port, even
        // a default one; the code is escaped, so "a b" becomes "a%20b".
        return $"{uri.Scheme}://{uri.Host}:{uri.Port}/shareview?code={Uri.EscapeDataString(code)}";
    }
}
