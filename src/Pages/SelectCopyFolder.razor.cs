/*
 * Modal dialog for choosing a destination folder for the items in Sources. It shows a FileTree
 * rooted at Root and a button that is disabled while CantMove is true. Clicking the button closes
 * the modal with the tree's selected item. theTree is filled by a component reference capture, so
 * it is null on the first render and the button starts disabled. OnCreateClicked creates a
 * uniquely named "New Folder" under the folder held in selected, adds it to the tree, selects it
 * and puts it in edit mode.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Microsoft.AspNetCore.Components.Web;
using System.Collections.Generic;

namespace CloudDriveWasm.Pages
{
    public class SelectCopyFolder : ComponentBase
    {
        [CascadingParameter] BlazoredModalInstance modal { get; set; } = default!;
        [Parameter] public FileBrowser? FileBrowser { get; set; }
        [Parameter] public SelectableItemBase Root { get; set; }
        [Parameter] public IEnumerable<SelectableItemBase> Sources { get; set; }
        [Inject] private IStringLocalizer<SelectMoveFolder> L { get; set; } = default!;
        /// <summary>
        /// A localization key looked up through L, not the literal label.
        /// </summary>
        string buttonName = "Copy";
        [Inject] private BrowserService browserService { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column justify-content-center align-items-center");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "overflow-y: auto; height: 60vh;");
            builder.AddAttribute(4, "class", "treeview-standalone mb-3");
            builder.OpenComponent<FileTree>(5);
            builder.AddAttribute(6, "SelectedItemChanged", EventCallback.Factory.Create<SelectableItemBase>(this, SelectedTreeItemChanged));
            builder.AddAttribute(7, "FileBrowser", FileBrowser);
            builder.AddAttribute(8, "Root", Root);
            // The only place theTree is assigned; it stays null until the FileTree has rendered.
            builder.AddComponentReferenceCapture(9, value => theTree = (FileTree)value);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(10, "\n");
            builder.OpenElement(11, "div");
            builder.OpenElement(12, "button");
            builder.AddAttribute(13, "class", "btn btn-primary");
            // Blazor drops a boolean attribute that is false, so the button is enabled only when
            // CantMove is false.
            builder.AddAttribute(14, "disabled", CantMove);
            builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnMoveFolderSelected));
            builder.AddContent(16, (string)L[buttonName]);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Recomputed on each render. For a source "/a/b": selecting "/a" (its parent) or "/a/b/c"
        /// (inside it) disables the button. Selecting "/a/bc" is allowed, because "/a/bc/" does not
        /// start with "/a/b/".
        /// </summary>
        private bool CantMove { get
            {
                if (theTree?.GetSelected() == null) return true;
                foreach (var item in Sources)
                {
                    // Backslashes from GetDirectoryName are turned into '/' so they compare with
                    // the tree's slash-separated paths.
                    if (theTree.GetSelected().Item.FullPathName == (Path.GetDirectoryName(item.FullPathName).Replace('\\', '/')))
                    {
                        return true;
                    }
                    // The trailing "/" on both sides makes this a folder-boundary check instead of
                    // a plain string-prefix check.
                    if ((theTree.GetSelected().Item.FullPathName + "/").StartsWith(item.FullPathName + "/"))
                    {
                        return true;
                    }
                }
                return false;
            } }
        SelectableItemBase selected;
        void SelectedTreeItemChanged(SelectableItemBase node)
        {
            selected = node;
        }
        /// <summary>
        /// Picks a name case-insensitively: if "New Folder" and "New Folder (1)" already exist
        /// among the selected node's children, the loop settles on "New Folder (2)".
        /// </summary>
        private async Task OnCreateClicked()
        {
            var foldername = "New Folder";
            string tmpfoldername = foldername;
            int id = 1;
            var children = theTree.GetSelectedChildNodes();
            while (children.Where(x=>x.Item.Name.ToLower() == tmpfoldername.ToLower()).Count()>0)
            {
                tmpfoldername = $"{foldername} ({id++})";
            }
            var item = await selected.CreateFolder(tmpfoldername);
            // A null result means nothing was created, so the tree is left unchanged.
            if (item == null) { return; }
            item.EditMode = true;
            FolderTree newItemNode = new FolderTree(item, false);
            theTree.GetSelected().Children.Add(newItemNode);
            await theTree.SetSelectedNodeFromOut(newItemNode);
            // Renders first and then waits, so the new node can get an element reference in
            // itemRef before focus is set.
            await InvokeAsync(() => { StateHasChanged(); });
            await Task.Delay(500);
            if(theTree.itemRef.ContainsKey(theTree.GetSelected()))
                await browserService.SetFocusAndSelectAll(theTree.itemRef[theTree.GetSelected()]);
        }
        FileTree theTree;
        private async Task OnMoveFolderSelected()
        {
            // The result's data is the selected item, or null when nothing is selected.
            await modal.CloseAsync(ModalResult.Ok(theTree.GetSelected()?.Item));
        }

    }

}
