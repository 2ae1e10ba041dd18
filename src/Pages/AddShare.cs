/*
 * Renders a panel that lists every share returned by SharedInfoManager, each with a checkbox, its
 * share URL and a copy button, plus a row for adding the selected Items under a typed code. The
 * share list stays null until the first after-render pass, which records the page URI, seeds the
 * code box with the first item's name and loads the shares. Adding merges the items' paths into an
 * existing share with the same code or creates a new one, then reloads the list. Every URL is
 * built from the current page's scheme, host and port.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public class AddShare : ComponentBase
    {
        /// <summary>
        /// Checkbox element captured for each listed share during rendering.
        /// </summary>
        private Dictionary<SelectableSharedInfo, ElementReference> checkboxRefs = new Dictionary<SelectableSharedInfo, ElementReference>();
        /// <summary>
        /// Span holding each share's URL, captured during rendering; OnCopyClicked copies the text
        /// of this element.
        /// </summary>
        private Dictionary<SelectableSharedInfo, ElementReference> shareRefs = new Dictionary<SelectableSharedInfo, ElementReference>();
        /// <summary>
        /// Code typed in the name box, two-way bound to the input and seeded from the first item's
        /// name on the first load.
        /// </summary>
        private string newcode = "";

        [Inject]
        private IStringLocalizer<AddShare> L { get; set; }
        [Inject]
        private BrowserService browserService { get; set; }
        [Inject]
        private NavigationManager navman { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing is drawn while shares is null, which also means uri has already been set
            // before GetUrl runs below.
            if (shares != null)
            {
                builder.OpenElement(0, "p");
                builder.AddContent(1, L["Add share link for {0} items", Items.Count].Value);
                builder.CloseElement();
                foreach (var s in shares)
                {
                    builder.OpenElement(2, "div");

                    builder.OpenElement(3, "input");
                    builder.AddAttribute(4, "type", "checkbox");
                    // Two-way binding: the binder writes the new checked value into IsSelected,
                    // and SetUpdatesAttributeName tells the renderer that the browser itself
                    // changes "checked".
                    builder.AddAttribute(5, "checked", BindConverter.FormatValue(s.IsSelected, null));
                    builder.AddAttribute<ChangeEventArgs>(6, "onchange",
                        EventCallback.Factory.CreateBinder(this, (bool value) => s.IsSelected = value, s.IsSelected, null));
                    builder.SetUpdatesAttributeName("checked");
                    builder.AddElementReferenceCapture(7, element => checkboxRefs[s] = element);
                    builder.CloseElement();
                    builder.AddMarkupContent(8, "\n            ");

                    builder.OpenElement(9, "span");
                    builder.AddElementReferenceCapture(10, element => shareRefs[s] = element);
                    builder.AddContent(11, GetUrl(s.ShareInfo.Code));
                    builder.CloseElement();
                    builder.AddMarkupContent(12, "\n            ");

                    builder.OpenElement(13, "button");
                    builder.AddAttribute(14, "class", "btn btn-sm  far fa-copy");
                    // foreach gives each iteration its own s, so each button copies its own
                    // share's URL.
                    builder.AddAttribute<MouseEventArgs>(15, "onclick",
                        EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCopyClicked(s)));
                    builder.CloseElement();

                    builder.CloseElement();
                }

                builder.OpenElement(16, "div");

                builder.OpenElement(17, "button");
                builder.AddAttribute(18, "class", "btn btn-sm oi oi-plus");
                builder.AddAttribute<MouseEventArgs>(19, "onclick",
                    EventCallback.Factory.Create<MouseEventArgs>(this, () => OnAddCode()));
                builder.CloseElement();
                builder.AddMarkupContent(20, "\n        ");

                builder.OpenElement(21, "span");
                // URL prefix with an empty code, shown beside the box where the new code is typed.
                builder.AddContent(22, GetUrl(""));
                builder.CloseElement();
                builder.AddMarkupContent(23, "\n        ");

                builder.OpenElement(24, "input");
                builder.AddAttribute(25, "placeholder", "Name");
                builder.AddAttribute(26, "style", "width:150px;height:24px; font-size:16px; float:right; margin-right:10px; ");
                builder.AddAttribute(27, "value", BindConverter.FormatValue(newcode, null));
                // Updated on the input's change event, when the edit is committed, not on each
                // keystroke.
                builder.AddAttribute<ChangeEventArgs>(28, "onchange",
                    EventCallback.Factory.CreateBinder(this, (string value) => newcode = value, newcode, null));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();

                builder.CloseElement();
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // NavigationManager.Uri is absolute; it is read once and reused by GetUrl for
                // every later render.
                uri = new Uri(navman.Uri);
            }
            // Repeats after each render until shares is loaded; Items must hold at least one
            // element, or Items[0] throws.
            if (shares == null)
            {
                newcode = Items[0].Name;
                await UpdateShares();
                await InvokeAsync(() => StateHasChanged());
            }
        }

        public void UpdateShare(SharedInfo info)
        {
            // Public so that code holding this component can save an edited share;
            // SelectableSharedInfo is built with this component.
            this.SharedInfoManager.UpdateShare(info);
        }

        private List<SelectableSharedInfo> shares;
        private Uri uri;

        [Parameter]
        public ShareInfoManagerBase SharedInfoManager { get; set; }
        [Parameter]
        public List<SelectableItemBase> Items { get; set; }

        private async Task OnAddCode()
        {
            var names = new List<string>();
            foreach (var item in Items)
            {
                names.Add(item.FullPathName);
            }
            // For an existing code, paths are merged without duplicates: existing ["/a"] plus
            // items ["/a","/b"] gives ["/a","/b"].
            var info = this.SharedInfoManager.FindByCode(newcode);
            if (info == null)
            {
                info = new SharedInfo()
                {
                    Code = newcode,
                    OriginalPaths = names
                };
            }
            else
            {
                if (info.OriginalPaths == null)
                {
                    info.OriginalPaths = new List<string>();
                }
                foreach (var name in names)
                {
                    if (!info.OriginalPaths.Contains(name))
                    {
                        info.OriginalPaths.Add(name);
                    }
                }
            }
            // Called for both new and merged shares, then the list is rebuilt so the change shows.
            this.SharedInfoManager.AddShare(info);
            await UpdateShares();
        }

        private async Task UpdateShares()
        {
            var allshares = this.SharedInfoManager.GetAllShares();
            // Each load builds new wrappers from the share, this component and Items, replacing
            // the previous list.
            this.shares = new List<SelectableSharedInfo>();
            foreach (var share in allshares)
            {
                this.shares.Add(new SelectableSharedInfo(this, share, Items));
            }
            await InvokeAsync(() => StateHasChanged());
        }

        private async Task OnCopyClicked(SelectableSharedInfo s)
        {
            // A share whose span has not yet been captured is ignored.
            if (this.shareRefs.ContainsKey(s))
            {
                await browserService.CopyToClipboard(shareRefs[s]);
            }
        }

        private string GetUrl(string code)
        {
            // The port is always written out, so a default https page still yields ":443".
            return $"{uri.Scheme}://{uri.Host}:{uri.Port}/shareview?code={Uri.EscapeDataString(code)}";
        }
    }

}
