/*
 * Lets the user pick a destination folder in a modal, either to copy or to move the items in
 * Sources. It renders a FileTree and the selected path, plus Copy and Move buttons that are
 * disabled while the selection is not a valid target. Each selection change compares the first
 * source's cloud name and user name with the target's. A mismatch turns Move red and flags a
 * warning. Both buttons close the modal with a tuple of the chosen item and a bool, true for move.
 * A cross-cloud move first asks for confirmation unless local storage holds true under the
 * don't-ask-again key.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.LocalStorage;
using Microsoft.Extensions.Localization;
using System.Collections;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Data;

namespace CloudDriveWasm.Pages
{
	public partial class SelectMoveFolder : ComponentBase
	{
        /// <summary>
        /// Cascaded instance of the modal hosting this component; the copy and move handlers close
        /// it with their result.
        /// </summary>
        [CascadingParameter] BlazoredModalInstance modal { get; set; }
        [CascadingParameter] public IModalService modalService { get; set; }

        [Inject] private CloudDriveService cloudDriveService { get; set; }
        [Inject] private ILocalStorageService localStorage { get; set; }
        [Inject] private IStringLocalizer<SelectMoveFolder> L { get; set; }
        [Inject] private BrowserService browserService { get; set; }

        [Parameter] public FileBrowser FileBrowser { get; set; }

        [Parameter] public SelectableItemBase Root { get; set; }
        [Parameter] public SelectableItemBase InitialSelected { get; set; }

        [Parameter] public IEnumerable<SelectableItemBase> Sources { get; set; }

        private SelectableItemBase selected = null;
        /// <summary>
        /// Set by SelectedTreeItemChanged when the target is on a different cloud account, and
        /// cleared in OnMoveFolderSelected if the user stored a preference to skip the warning.
        /// </summary>
        private bool showDeleteSourceWarning;

        private string moveButtonClass = "btn-primary";
        private string moveButtontitle = "";
        /// <summary>
        /// The same key is read from local storage here and passed to ConfirmPrompt as its
        /// DontAskAgainKey parameter.
        /// </summary>
        private string DontAskAgainKey = "DontShowMoveWarning";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column justify-content-center align-items-center");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "overflow-y: auto; height: 60vh;");
            builder.AddAttribute(4, "class", "treeview-standalone mb-3");
            builder.OpenComponent<FileTree>(5);
            // The tree reports every selection change through this callback, which recomputes the
            // move-button style and the warning flag.
            builder.AddAttribute(6, "SelectedItemChanged", EventCallback.Factory.Create<SelectableItemBase>(this, SelectedTreeItemChanged));
            builder.AddAttribute(7, "FileBrowser", FileBrowser);
            builder.AddAttribute(8, "Root", Root);
            builder.AddAttribute(9, "InitialSelected", InitialSelected);
            // Stores the rendered FileTree in theTree. It stays null until the first render, which
            // CantMove treats as having nothing selected.
            builder.AddComponentReferenceCapture(10, value => theTree = (FileTree)value);
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "w-100 border rounded p-2 mb-3 bg-light");
            builder.AddAttribute(14, "style", "overflow-x: auto;");
            builder.OpenElement(15, "small");
            builder.AddAttribute(16, "style", "white-space: nowrap;");
            builder.OpenElement(17, "strong");
            builder.AddContent(18, L["Selected"].Value);
            builder.AddContent(19, ":");
            builder.CloseElement();
            builder.AddMarkupContent(20, " ");
            // Shows the full path of the last node reported by the tree, or a localized
            // placeholder before any selection.
            builder.AddContent(21, selected?.FullPathName ?? L["No folder selected"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(23, "div");
            builder.OpenElement(24, "button");
            builder.AddAttribute(25, "class", "btn btn-primary");
            builder.AddAttribute(26, "style", "margin-left: 5px");
            // CantMove is evaluated on every render, so both buttons follow the current tree
            // selection.
            builder.AddAttribute(27, "disabled", CantMove);
            builder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCopyFolderSelected));
            builder.AddContent(29, L["Copy"].Value);
            builder.CloseElement();
            builder.OpenElement(31, "button");
            builder.AddAttribute(32, "class", "btn " + moveButtonClass);
            builder.AddAttribute(33, "disabled", CantMove);
            builder.AddAttribute(34, "title", moveButtontitle);
            builder.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnMoveFolderSelected));
            builder.AddContent(36, L["Move"].Value);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// True when there is no selection, or when the target is invalid for any source. The
        /// target is invalid if it is already the source's parent, e.g. source "/a/b" and target
        /// "/a", or if it is the source itself or lies inside it, e.g. target "/a/b/c". Appending
        /// "/" to both sides stops "/a/bc" from counting as inside "/a/b".
        /// </summary>
        private bool CantMove
        {
            get
            {
                if (theTree?.GetSelected() == null)
                {
                    return true;
                }
                else
                {
                    foreach (var item in Sources)
                    {
                        // GetDirectoryName may return backslashes on Windows, so they are turned
                        // into "/" before comparing with the tree's paths.
                        if (theTree.GetSelected().Item.FullPathName == Path.GetDirectoryName(item.FullPathName).Replace('\\', '/')
                            || (theTree.GetSelected().Item.FullPathName + "/").StartsWith(item.FullPathName + "/"))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }

        /// <summary>
        /// Only the first source is compared, so all sources are assumed to share one cloud
        /// account. The target is read back from the tree rather than from node.
        /// </summary>
        private void SelectedTreeItemChanged(SelectableItemBase node)
        {
            selected = node;
            if(Sources.First()?.CloudAPI?.Name == theTree.GetSelected()?.Item?.CloudAPI?.Name && Sources.First()?.CloudAPI?.UserName == theTree.GetSelected()?.Item?.CloudAPI?.UserName)
            {
                moveButtonClass = "btn-primary";
                moveButtontitle = L["Move"];
                showDeleteSourceWarning = false;
            }
            else
            {
                moveButtonClass = "btn-danger";
                moveButtontitle = L["Moving to a different cloud will delete source files after they are successfully moved"];
                showDeleteSourceWarning = true;
            }
        }

        FileTree theTree;
        /// <summary>
        /// Makes a uniquely named subfolder under the selected node and opens it for renaming.
        /// Names are compared case-insensitively: if "New Folder" exists, it tries "New Folder
        /// (1)", then "New Folder (2)", and so on.
        /// </summary>
        private async Task OnCreateClicked()
        {
            var basefoldername = "New Folder";
            var folderName = basefoldername;
            var i = 1;
            while (theTree.GetSelectedChildNodes().Where(x => x.Item.Name.ToLower() == folderName.ToLower()).Count() > 0)
            {
                folderName = $"{basefoldername} ({i++})";
            }
            var result = await selected.CreateFolder(folderName);
            // A null result means creation failed, and the tree is left unchanged.
            if (result == null)
            {
                return;
            }

            result.EditMode = true;
            var newnode = new FolderTree(result);
            theTree.GetSelected().Children.Add(newnode);
            await theTree.SetSelectedNodeFromOut(newnode);
            await InvokeAsync(StateHasChanged);
            // Gives the render time to produce the new node's element before focus is set. Focus
            // is attempted only if the tree has a reference for the selected node.
            await Task.Delay(500);
            if (theTree.itemRef.ContainsKey(theTree.GetSelected()))
            {
                await browserService.SetFocusAndSelectAll(theTree.itemRef[theTree.GetSelected()]);
            }
        }

        private async Task OnMoveFolderSelected()
        {
            if (showDeleteSourceWarning)
            {
                // The stored flag is read only when the key exists, and only a stored true
                // suppresses the prompt.
                if (await localStorage.ContainKeyAsync(DontAskAgainKey))
                {
                    if (await localStorage.GetItemAsync<bool>(DontAskAgainKey))
                    {
                        showDeleteSourceWarning = false;
                    }
                }
            }
            if (showDeleteSourceWarning)
            {
                var para = new ModalParameters();
                para.Add("Title", L["Confirm"].ToString());
                para.Add("Content", L["Moving to a different cloud will delete source files after they are successfully moved"].ToString());
                para.Add("ConfirmButtonTitle", L["Confirm"].ToString());
                para.Add("CancelButtonTitle", L["No"].ToString());
                para.Add("ShowDontAskAgain", true);
                para.Add("DontAskAgainKey", DontAskAgainKey);
                para.Add("DontAskAgainText", L["Don't show this warning again"].ToString());
                var modalRef = modalService.Show<ConfirmPrompt>(L["Confirm to move"], para, BlazoredModalData.GetModalOptions());
                var result = await modalRef.Result;
                // Cancelling returns without closing, so the picker stays open for another choice.
                if (result.Cancelled)
                {
                    return;
                }
            }

            // true marks a move. The buttons are disabled without a selection, so the item is
            // normally non-null here.
            await modal.CloseAsync(ModalResult.Ok((theTree.GetSelected()?.Item, true)));
        }

        private async Task OnCopyFolderSelected()
        {
            // false marks a copy; copy never shows the cross-cloud warning.
            await modal.CloseAsync(ModalResult.Ok((theTree.GetSelected()?.Item, false)));
        }
    }
}
