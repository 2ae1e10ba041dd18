/*
 * Renders a modal dialog in which the user picks a local folder from a tree, can create a uniquely
 * named "New Folder" under the selection, and can rename folders inline. The tree reports
 * selection changes through a callback that only stores the item. Whether Select is enabled is
 * then worked out asynchronously after each render, and the component re-renders once more when
 * that result changes. Select closes the cascading modal with the chosen item as its OK result.
 * The tree is handed this instance so that its name editors can call the rename handlers defined
 * here.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CloudDriveWasm.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    public class SelectLocalFolder : ComponentBase
    {
        private LocalFolderTreeItem selected;
        private LocalFolderTree theTree;
        /// <summary>
        /// Both start true, so Select stays disabled until the first asynchronous check finishes.
        /// oldDisableSelect holds the last result so that a fresh render is requested only when the
        /// result flips, which stops an endless render loop.
        /// </summary>
        private bool disableSelect = true;
        private bool oldDisableSelect = true;

        [CascadingParameter] private Blazored.Modal.BlazoredModalInstance modal { get; set; } = default!;
        [Parameter] public LocalFolderTreeItem Root { get; set; } = default!;
        [Parameter] public string DefaultSelectPath { get; set; } = default!;

        [Parameter] public bool LoadUnavailableDriveLetters { get; set; }

        [Parameter] public bool ShowCreateButton { get; set; } = true;

        [Parameter] public string NoChildName { get; set; }
        [Parameter] public bool MustBeEmpty { get; set; } = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column justify-content-center align-items-center");
            builder.AddAttribute(2, "role", "main");
            builder.AddAttribute(3, "aria-label", "Select Local Folder");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "overflow-y: auto; height: 60vh;");
            builder.AddAttribute(6, "class", "treeview-standalone mb-3");
            builder.OpenComponent<LocalFolderTree>(7);
            builder.AddAttribute(8, "SelectedItemChanged", EventCallback.Factory.Create<LocalFolderTreeItem>(this, SelectedTreeItemChanged));
            builder.AddAttribute(9, "Root", Root);
            builder.AddAttribute(10, "DefaultSelectedPath", DefaultSelectPath);
            builder.AddAttribute(11, "SelectLocalFolderInstance", this);
            builder.AddAttribute(12, "LoadUnavailableDriveLetters", LoadUnavailableDriveLetters);
            // The captured tree is used later to select a newly created node and to find its
            // element for focusing.
            builder.AddComponentReferenceCapture(13, component => theTree = (LocalFolderTree)component);
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(14, "\n    ");

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "d-flex flex-row-reverse justify-content-center");

            builder.OpenElement(17, "button");
            builder.AddAttribute(18, "type", "button");
            builder.AddAttribute(19, "class", "btn btn-primary mx-2");
            builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnFolderSelected));
            builder.AddAttribute(21, "disabled", disableSelect);
            builder.AddAttribute(22, "aria-label", "Select");
            builder.AddContent(23, L["Select"].Value);
            builder.CloseElement();

            if (ShowCreateButton)
            {
                builder.OpenElement(24, "button");
                builder.AddAttribute(25, "type", "button");
                builder.AddAttribute(26, "class", "btn btn-info mx-2");
                builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCreateClicked));
                // Create is disabled when nothing is selected or when the selected item's children
                // have not been loaded yet.
                builder.AddAttribute(28, "disabled", CantCreate());
                builder.AddAttribute(29, "aria-label", "Create");
                builder.AddContent(30, L["Create"].Value);
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // CantSelect awaits queries on the item, and the synchronous BuildRenderTree cannot do
            // that, so the result is computed here and applied on the next render.
            disableSelect = await CantSelect();
            if (oldDisableSelect != disableSelect)
            {
                oldDisableSelect = disableSelect;
                await InvokeAsync(() => StateHasChanged());
            }

            await base.OnAfterRenderAsync(firstRender);
        }

        /// <summary>
        /// Because the callback was created with this component as its receiver, Blazor re-renders
        /// the component after the handler runs, and that render triggers the Select re-check.
        /// </summary>
        private void SelectedTreeItemChanged(LocalFolderTreeItem node)
        {
            selected = node;
        }

        private bool CantCreate()
        {
            return selected == null || selected.Children == null;
        }

        /// <summary>
        /// Returns true when nothing is selected, or when NoChildName is set and the item has a
        /// child with that name. When MustBeEmpty is set, it also returns true for a non-empty
        /// item.
        /// </summary>
        private async Task<bool> CantSelect()
        {
            if (selected == null) return true;
            if(!string.IsNullOrEmpty(NoChildName))
            {
                if (await selected.HasChildName(NoChildName)) return true;
            }
            if(MustBeEmpty)
                return !await selected.IsEmpty();
            return false;
        }

        private async Task OnFolderSelected()
        {
            await modal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(selected));
        }

        private async Task OnCreateClicked()
        {
            string baseName = "New Folder";
            string folderName = baseName;
            int i = 1;
            if (selected.Children == null) await selected.LoadChildren();
            // The name comparison ignores case. For example, if the children are "New Folder" and
            // "new folder (1)", the loop tries "New Folder (1)" and then settles on "New Folder
            // (2)".
            while (selected.Children.Where(x => x.Name.ToLower() == folderName.ToLower()).Count() > 0)
            {
                folderName = $"{baseName} ({i++})";
            }
            
            // A null result means the folder was not created, so the tree is left unchanged.
            LocalFolderTreeItem newitem = await selected.CreateFolder(folderName);
            if (newitem == null) return;

            // The flag puts the new item into edit mode so the user can type a name at once. The
            // rename handlers below clear it again.
            newitem.EditMode = true;

            selected.Children.Add(newitem);
            
            await theTree.SetSelectedNodeFromOut(newitem);

            selected = newitem;

            await InvokeAsync(() => StateHasChanged());

            // The delay gives the tree time to render the new item and register its element in
            // itemRef. If the element is still not registered, focusing is skipped.
            await Task.Delay(500);
            if (theTree.itemRef.ContainsKey(newitem))
            {
                await browserService.SetFocusAndSelectAll(theTree.itemRef[newitem]);
            }
        }

        /// <summary>
        /// On Enter, the code removes line breaks from the typed text, writes the cleaned text
        /// back, and renames only if the name changed. On Escape, it restores the old name. Both
        /// keys unfocus the editor and leave edit mode, and every other key is ignored.
        /// </summary>
        public async Task OnRenameKeyUp(KeyboardEventArgs args, LocalFolderTreeItem folder, ElementReference nameRef)
        {
            var newName = await browserService.GetInnerText(nameRef);

            if (args.Code == "Enter")
            {
                newName = newName.Replace("\n",String.Empty);
                await browserService.SetInnerText(nameRef, newName);
                if (newName != folder.Name)
                {
                    folder.Rename(newName);
                }
                await browserService.UnFocus(nameRef);
                folder.EditMode = false;
            }
            else if (args.Code == "Escape")
            {
                await browserService.SetInnerText(nameRef, folder.Name);
                await browserService.UnFocus(nameRef);
                folder.EditMode = false;
            }
        }

        /// <summary>
        /// Losing focus commits whatever text is shown if it differs from the current name, then
        /// leaves edit mode.
        /// </summary>
        public async Task OnRenameBlur(FocusEventArgs args, LocalFolderTreeItem folder, ElementReference nameRef)
        {
            var newName = await browserService.GetInnerText(nameRef);
            
            if (newName != folder.Name) folder.Rename(newName);
            folder.EditMode = false;
        }
        [Inject] private BrowserService browserService { get; set; } = default!;

        [Inject] private IStringLocalizer<SelectLocalFolder> L { get; set; } = default!;
    }

}
