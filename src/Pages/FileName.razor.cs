/*
 * Displays one item's name, as a span in list mode or a div in thumbnail mode, and switches to a
 * contenteditable element while the item is in edit mode. Rename puts the item into edit mode,
 * re-renders, then scrolls to and focuses the captured element. After each render,
 * OnAfterRenderAsync selects the name without its extension, once per editing session. Enter or
 * blur commits a changed, non-empty name through TheFile.Rename, and Escape restores the old text;
 * all three leave edit mode. All browser work goes through BrowserService, using the reference
 * held in nameElement.
 */
using Blazored.LocalStorage;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace CloudDriveWasm.Pages
{
    public class FileName : ComponentBase
    {
        [CascadingParameter] public IModalService modal { get; set; }

        [CascadingParameter] FileBrowser FileBrowser { get; set; }

        [Parameter]
        public bool ListMode { get; set; } = false;

        [Parameter]
        public SelectableItemBase TheFile { get; set; }

        [Inject]
        BrowserService browserService { get; set; }

        [Parameter]
        public EventCallback<SelectableItemBase> FileClicked { get; set; }

        ElementReference nameElement;
        /// <summary>
        /// Records that the base-name selection has been made for the current editing session. It
        /// is reset whenever a render finds the item out of edit mode.
        /// </summary>
        bool nameSelected;

        /// <summary>
        /// Exposes the element captured during the last render, whether editable or not.
        /// </summary>
        public ElementReference Element { get { return nameElement; } }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (ListMode)
            {
                if (TheFile.EditMode)
                {
                    builder.OpenElement(0, "span");
                    builder.AddAttribute(1, "contenteditable", "true");
                    builder.AddAttribute(2, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnRenameKeyUp));
                    builder.AddEventStopPropagationAttribute(3, "onkeyup", true);
                    builder.AddAttribute(4, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this, OnBlur));
                    // Clicks inside the editor are stopped here so they do not propagate to
                    // enclosing elements while text is being edited.
                    builder.AddEventStopPropagationAttribute(5, "onclick", true);
                    builder.AddAttribute(6, "style", "margin:0px; width:100%; height:100%;");
                    builder.AddElementReferenceCapture(7, value => nameElement = value);
                    builder.AddContent(8, TheFile.Name);
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(9, "span");
                    builder.AddAttribute(10, "style", "margin:0px");
                    builder.AddElementReferenceCapture(11, value => nameElement = value);
                    builder.AddContent(12, TheFile.Name);
                    builder.CloseElement();
                }
            }
            else
            {
                if (TheFile.EditMode)
                {
                    builder.OpenElement(13, "div");
                    builder.AddAttribute(14, "contenteditable", "true");
                    builder.AddAttribute(15, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnRenameKeyUp));
                    builder.AddEventStopPropagationAttribute(16, "onkeyup", true);
                    builder.AddAttribute(17, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this, OnBlur));
                    builder.AddEventStopPropagationAttribute(18, "onclick", true);
                    builder.AddAttribute(19, "style", "margin:0px; width:100%; height:100%;");
                    builder.AddElementReferenceCapture(20, value => nameElement = value);
                    builder.AddContent(21, TheFile.Name);
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(22, "div");
                    builder.AddAttribute(23, "style", "margin:0px;user-select:none");
                    builder.AddElementReferenceCapture(24, value => nameElement = value);
                    builder.AddContent(25, TheFile.Name);
                    builder.CloseElement();
                }
            }
        }

        private async Task OnFileClicked()
        {
            // Passes TheFile itself to whatever the parent bound to FileClicked.
            await FileClicked.InvokeAsync(TheFile);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Runs after every render; the base name is selected only on the first render in edit
            // mode, so later keystrokes are not replaced.
            if(TheFile.EditMode)
            {
                Console.WriteLine("OnAfterRenderAsync EditMode = true");
                if (!nameSelected)
                {
                    nameSelected = true;
                    await SelectFileNameWithoutExtension();
                }
            }
            else
            {
                nameSelected = false;
                Console.WriteLine("OnAfterRenderAsync EditMode = false");
            }
        }

        public async Task Rename()
        {
            // Edit mode must be set before the re-render so the contenteditable branch is emitted
            // and nameElement refers to it.
            TheFile.EditMode = true;
            await InvokeAsync(() => { StateHasChanged(); });
            // The delay gives the rerender time to show the editable element before scroll and
            // focus use nameElement.
            await Task.Delay(500);
            await browserService.ScrollIntoView(nameElement, "nearest");
            await browserService.SetFocusAndSelectAll(nameElement);
        }

        private async Task OnRenameKeyUp(KeyboardEventArgs args)
        {
            // The current text is read on every keyup, but only Enter and Escape use it; other
            // keys change nothing.
            string text = await browserService.GetInnerText(nameElement);

            if (args.Code == "Enter")
            {
                // Newlines that ended up in the editable text are removed, so "notes.txt\n"
                // becomes "notes.txt".
                text = text.Replace("\n", string.Empty);

                // An empty result keeps the old name and no rename is made, though edit mode still
                // ends below.
                if (string.IsNullOrEmpty(text))
                {
                    text = TheFile.Name;
                }
                else
                {
                    await browserService.SetInnerText(nameElement, text);

                    // Renaming only on change avoids a call when Enter is pressed without edits.
                    if (text != TheFile.Name)
                    {
                        await TheFile.Rename(text);
                    }
                    await browserService.UnFocus(nameElement);
                }
                TheFile.EditMode = false;
            }
            else if (args.Code == "Escape")
            {
                // Escape writes the original name back into the element, discarding the typed text
                // without renaming.
                await browserService.SetInnerText(nameElement, TheFile.Name);
                await browserService.UnFocus(nameElement);
                TheFile.EditMode = false;
            }
        }

        private async Task OnBlur(FocusEventArgs args)
        {
            string text = await browserService.GetInnerText(nameElement);
            // A changed, non-empty name is renamed and an empty one is dropped; in every case,
            // edit mode ends.
            if (text != TheFile.Name)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    await TheFile.Rename(text);
                }
                else
                    text = TheFile.Name;
            }
            TheFile.EditMode = false;
        }

        async Task SelectFileNameWithoutExtension()
        {
            try
            {
                string filenameWithoutExtension = Path.GetFileNameWithoutExtension(TheFile.Name);
                int selectionStart = 0;
                // For "report.final.pdf" the base name is "report.final", so characters 0 to 12
                // are selected and ".pdf" stays unselected. A name with no dot is selected whole.
                int selectionEnd = filenameWithoutExtension.Length;

                await browserService.SelectTextInInput(nameElement, selectionStart, selectionEnd);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a selection error does not propagate
                // out of OnAfterRenderAsync.
                Console.Error.WriteLine("Error selecting text: " + ex.Message);
            }
        }

        /// <summary>
        /// This property and ButtonClass return CSS class names by mode, with ListMode choosing the
        /// list variants.
        /// </summary>
        string FileNameClass
        {
            get
            {
                if(ListMode)
                {
                    return "filename";
                }
                else
                {
                    return "filename-thumbmode";
                }
            }
        }

        string ButtonClass
        {
            get
            {
                if (ListMode)
                {
                    return "right-btn toolboxoverlay";
                }
                else
                {
                    return "right-btn overlay-file";
                }
            }
        }
    }

}
