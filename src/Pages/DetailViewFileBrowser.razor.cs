/*
 * Renders the list view of a file browser as a table, with one row per item in the cascaded
 * FileBrowser's orderedSubFiles. The component keeps no state of its own: row styling, opening,
 * drag and drop, selection and renaming are all delegated to FileBrowser. Element references for
 * name cells are stored in FileBrowser.FileNameRefs, keyed by item, so the rename handlers can
 * reach the edited element later. Plain clicks on a name open the item, while Ctrl or Shift clicks
 * and checkbox changes go to FileBrowser.FileNameSelected.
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
using System.Threading.Tasks;
using System.Web;

namespace CloudDriveWasm.Pages
{
    public class DetailViewFileBrowser : ComponentBase
    {
        /// <summary>
        /// Must be supplied by an enclosing FileBrowser, because the render method and every
        /// handler dereference it.
        /// </summary>
        [CascadingParameter] private FileBrowser FileBrowser { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
            builder.OpenElement(2, "table");
            builder.AddAttribute(3, "class", "table table-borderless");
            builder.AddAttribute(4, "style", "user-select: none");
            // The header row is collapsed so that nothing shows, but it still sets the column
            // widths: a narrow checkbox column, then 60, 20 and 20 percent for name, size and
            // time.
            builder.AddMarkupContent(5, "<thead style=\"visibility:collapse\"><tr><th width=\"5px\"></th>\n                <th width=\"60%\"></th>\n                <th width=\"20%\"></th>\n                <th width=\"20%\"></th></tr></thead>\n\n        ");
            builder.OpenElement(6, "tbody");

            // When orderedSubFiles is null, the body is emitted empty.
            if (FileBrowser.orderedSubFiles != null)
            {
                foreach (SelectableItemBase f in FileBrowser.orderedSubFiles)
                {
                    // Sequence numbers inside the loop repeat for every item. Blazor's diff
                    // matches frames by these per-call-site numbers, so they must stay fixed and
                    // increasing within this method when elements are added or moved.
                    builder.OpenElement(7, "tr");
                    builder.AddAttribute(8, "style", FileBrowser.GetItemStyle(f));
                    builder.AddAttribute(9, "draggable", "true");
                    builder.AddAttribute(10, "ondblclick", EventCallback.Factory.Create<MouseEventArgs>(this, args => FileBrowser.OnFileClicked(f)));
                    // This is a plain inline JavaScript handler rather than a Blazor event.
                    // Cancelling dragover in the browser is what lets the row accept the drop
                    // handled on the next line.
                    builder.AddAttribute(11, "ondragover", "event.preventDefault()");
                    builder.AddAttribute(12, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.HandleDrop(args, f)));
                    builder.AddAttribute(13, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.HandleDragStart(args, f)));

                    // Selection checkbox
                    builder.OpenElement(14, "td");
                    builder.OpenElement(15, "input");
                    builder.AddAttribute(16, "id", "fileselect_checkbox");
                    builder.AddAttribute(17, "style", "margin-right: 10px;");
                    builder.AddAttribute(18, "type", "checkbox");
                    builder.AddAttribute(19, "checked", f.IsSelected);
                    // Passes Ctrl set and Meta and Shift clear, in the same argument order
                    // OnFileNameClicked uses, so toggling the checkbox acts like a Ctrl-click on
                    // the name.
                    builder.AddAttribute(20, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => OnCheckboxValueChanged(f)));
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.AddMarkupContent(21, "\n                        ");

                    // Icon and name
                    builder.OpenElement(22, "td");
                    builder.AddAttribute(23, "id", f.ID);
                    builder.AddAttribute(24, "class", "row");
                    builder.OpenElement(25, "span");
                    builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, args => OnFileNameClicked(args, f)));
                    builder.AddEventPreventDefaultAttribute(27, "onclick", true);
                    builder.AddAttribute(28, "style", "overflow-wrap: anywhere ");

                    builder.OpenElement(29, "span");
                    builder.AddAttribute(30, "style", "margin-right: 10px; margin-left: 10px");
                    // Cloud roots show an image from ImageSource.GetListModeIcon, requested
                    // without a referrer. Other items use a font icon class built from IconName.
                    if (f.IsCloudRoot)
                    {
                        builder.OpenElement(31, "img");
                        builder.AddAttribute(32, "style", "width: 24px");
                        builder.AddAttribute(33, "referrerpolicy", "no-referrer");
                        builder.AddAttribute(34, "src", ImageSource.GetListModeIcon(f));
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.OpenElement(35, "span");
                        builder.AddAttribute(36, "style", "font-weight:100; color:#4285F4; font-size: 20px");
                        builder.OpenElement(37, "i");
                        builder.AddAttribute(38, "class", "far fa-fw " + f.IconName);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(39, "\n                                ");

                    builder.OpenElement(40, "span");
                    builder.AddAttribute(41, "class", "filename");
                    // In edit mode the name becomes a contenteditable span. Its keyup and blur
                    // events go to FileBrowser's rename handlers, each passed the element captured
                    // for this item.
                    if (f.EditMode)
                    {
                        builder.OpenElement(42, "span");
                        builder.AddAttribute(43, "contenteditable", "true");
                        // FileNameRefs[f] is read when the key event fires, not at render time, so
                        // it sees the reference stored by the capture below.
                        builder.AddAttribute(44, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, args => FileBrowser.OnRenameKeyUp(args, f, FileBrowser.FileNameRefs[f])));
                        // Stopping propagation keeps keystrokes and clicks inside the editor from
                        // reaching the enclosing name span's click handler and the row.
                        builder.AddEventStopPropagationAttribute(45, "onkeyup", true);
                        builder.AddAttribute(46, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this, args => FileBrowser.OnRenameBlur(args, f, FileBrowser.FileNameRefs[f])));
                        builder.AddEventStopPropagationAttribute(47, "onclick", true);
                        builder.AddAttribute(48, "style", "margin:0px; width:100%; height:100%;");
                        builder.AddElementReferenceCapture(49, value => FileBrowser.FileNameRefs[f] = value);
                        builder.AddContent(50, f.Name);
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.OpenElement(51, "span");
                        builder.AddAttribute(52, "style", "margin:0px;user-select:none");
                        // Both branches capture the reference, so FileNameRefs gets an entry for
                        // every rendered item, whether or not it is being edited.
                        builder.AddElementReferenceCapture(53, value => FileBrowser.FileNameRefs[f] = value);
                        builder.AddContent(54, f.Name);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.AddMarkupContent(55, "\n                        ");

                    // Size
                    builder.OpenElement(56, "td");
                    // Directories leave the size cell empty.
                    if (!f.IsDirectory)
                    {
                        builder.OpenElement(57, "span");
                        // The tooltip shows the exact count with group separators; for example,
                        // 1234567 becomes "1,234,567 Bytes". The visible text comes from
                        // FormatterTools.ToHString.
                        builder.AddAttribute(58, "title", f.Size.ToString("#,#0") + " Bytes");
                        builder.AddContent(59, FormatterTools.ToHString(f.Size, "B"));
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(60, "\n                        ");

                    // Modification time
                    builder.OpenElement(61, "td");
                    builder.OpenElement(62, "span");
                    // The tooltip includes seconds, while the visible text stops at minutes.
                    builder.AddAttribute(63, "title", f.WriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    builder.AddContent(64, f.WriteTime.ToString("yyyy/MM/dd HH:mm"));
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                }
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private async Task OnCheckboxValueChanged(SelectableItemBase f)
        {
            await FileBrowser.FileNameSelected(true, false, false, f, true);
        }

        /// <summary>
        /// A click with Ctrl or Shift changes the selection and forwards the real modifier state,
        /// including Meta. Any other click, including one with only Meta held, opens the item
        /// through the same call the row uses for double-click.
        /// </summary>
        private async Task OnFileNameClicked(MouseEventArgs args, SelectableItemBase f)
        {
            if (args.CtrlKey || args.ShiftKey)
            {
                await FileBrowser.FileNameSelected(args.CtrlKey, args.MetaKey, args.ShiftKey, f, true);
            }
            else
            {
                await FileBrowser.OnFileClicked(f);
            }
        }
    }

}
