/*
 * Renders a row of action buttons for one file or folder, but only in list mode; in thumbnail mode
 * nothing is emitted. Which buttons appear depends on the item: a download link for anything that
 * is not a directory, then either Mount or Unmount, then Rename and Delete unless the cascaded
 * browser is read-only. Rename goes straight to the cascaded FileBrowser. Mount, unmount and
 * delete are handed to the parent through EventCallbacks carrying TheFile, and delete first waits
 * for a confirmation modal.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components.Forms;
using CloudDriveWasm.Client;
using CloudDriveSrv.Protos;

namespace CloudDriveWasm.Pages
{
    public class FileToolbar : ComponentBase
    {
        /// <summary>
        /// Cascaded modal service; Delete uses it to show the confirmation prompt before anything
        /// is removed.
        /// </summary>
        [CascadingParameter] public IModalService modal { get; set; }

        /// <summary>
        /// Cascaded browser that supplies ReadOnly and DoRename; list-mode rendering reads it, so
        /// it has to be cascaded whenever ListMode is true.
        /// </summary>
        [CascadingParameter] private FileBrowser FileBrowser { get; set; }
        /// <summary>
        /// When false, BuildRenderTree emits no markup at all.
        /// </summary>
        [Parameter] public bool ListMode { get; set; } = false;

        [Inject] private BrowserService browserService { get; set; }

        [Parameter] public SelectableItemBase TheFile { get; set; } = default;
        /// <summary>
        /// This callback and the two below receive TheFile; the parent performs the actual mount,
        /// unmount or delete.
        /// </summary>
        [Parameter] public EventCallback<SelectableItemBase> MountFile { get; set; } = default;
        [Parameter] public EventCallback<SelectableItemBase> UnmountFile { get; set; } = default;
        [Parameter] public EventCallback<SelectableItemBase> DeleteFile { get; set; } = default;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (ListMode)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", ButtonClass);
                builder.AddAttribute(2, "style", "padding:5px; box-sizing:border-box; overflow:hidden; float:right; right:5px");
                // Stops clicks on any button inside the toolbar from bubbling to the enclosing
                // item's own click handler.
                builder.AddEventStopPropagationAttribute(3, "onclick", true);
                if (!TheFile.IsDirectory)
                {
                    builder.OpenElement(4, "a");
                    builder.AddAttribute(5, "title", "Download");
                    builder.AddAttribute(6, "class", "btn left-btn fa fa-file-download");
                    // The href is the file's download address, and the download attribute asks the
                    // browser to save it under the file's own name.
                    builder.AddAttribute(7, "href", TheFile.DownloadFileURL);
                    builder.AddAttribute(8, "download", TheFile.Name);
                    builder.AddAttribute(9, "target", "_top");
                    builder.CloseElement();
                }
                // Mount and Unmount never appear together: an item with both CanMount and
                // CanUnmount true shows only Unmount, and one with CanMount true and CanUnmount
                // false shows only Mount.
                if (TheFile.CanMount && !TheFile.CanUnmount)
                {
                    builder.OpenElement(10, "button");
                    builder.AddAttribute(11, "title", "Mount...");
                    builder.AddAttribute(12, "class", "btn left-btn fa fa-envelope-open-text");
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, MountFileToCurrent));
                    builder.CloseElement();
                }
                if (TheFile.CanUnmount)
                {
                    builder.OpenElement(14, "button");
                    builder.AddAttribute(15, "title", "Unmount...");
                    // Uses the same icon as Mount, so only the title tells the two apart.
                    builder.AddAttribute(16, "class", "btn left-btn fa fa-envelope-open-text");
                    builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UnMountFolder));
                    builder.CloseElement();
                }
                // Rename and Delete are left out entirely in a read-only browser. Because
                // this block only runs when ReadOnly is false, the disabled attributes inside it
                // always come out false.
                if (!FileBrowser.ReadOnly)
                {
                    builder.OpenElement(18, "button");
                    builder.AddAttribute(19, "title", "Rename");
                    builder.AddAttribute(20, "class", "btn left-btn fa fa-edit");
                    builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Rename));
                    // Rename also stops its own click from propagating, on top of the wrapper div.
                    builder.AddEventStopPropagationAttribute(22, "onclick", true);
                    builder.AddAttribute(23, "disabled", FileBrowser.ReadOnly);
                    builder.CloseElement();
                    // Whitespace between the Rename and Delete buttons.
                    builder.AddMarkupContent(24, "\n                ");
                    builder.OpenElement(25, "button");
                    builder.AddAttribute(26, "title", "Delete");
                    builder.AddAttribute(27, "class", "btn left-btn fa fa-trash-alt");
                    builder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Delete));
                    builder.AddAttribute(29, "disabled", FileBrowser.ReadOnly);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
        }

        public async Task Rename()
        {
            await FileBrowser.DoRename(TheFile);
        }

        private async Task MountFileToCurrent()
        {
            await MountFile.InvokeAsync(TheFile);
        }

        private async Task UnMountFolder()
        {
            await UnmountFile.InvokeAsync(TheFile);
        }

        /// <summary>
        /// Keys the ConfirmPrompt parameters by its property names and titles the modal "Confirm"
        /// through nameof. It then awaits the modal's result and invokes DeleteFile only when the
        /// user did not cancel, so closing the dialog deletes nothing.
        /// </summary>
        private async Task Delete()
        {
            ModalParameters parameters = new ModalParameters();
            parameters.Add(nameof(ConfirmPrompt.Content), "Confirm to delete file?");
            parameters.Add(nameof(ConfirmPrompt.ConfirmButtonTitle), "Delete");
            parameters.Add(nameof(ConfirmPrompt.CancelButtonTitle), "No");
            var messageForm = modal.Show<ConfirmPrompt>(nameof(FileBrowser.Confirm), parameters,
                BlazoredModalData.GetModalOptions(false, false, false));
            var messageFormResult = await messageForm.Result;
            if (!messageFormResult.Cancelled)
            {
                await DeleteFile.InvokeAsync(TheFile);
            }
        }

        private async Task DownloadFile()
        {
            await browserService.OpenUrlInNewTab(FileBrowser.DownloadFileURL(TheFile));
        }

        private string FileNameClass
        {
            get
            {
                if (ListMode)
                {
                    return "filename";
                }

                return "filename-thumbmode";
             }
        }

        /// <summary>
        /// CSS class for the wrapper div, chosen by ListMode.
        /// </summary>
        private string ButtonClass
        {
            get
            {
                if (ListMode)
                {
                    return "right-btn toolboxoverlay";
                }
                return "right-btn overlay-file";
            }
        }

    }
}
