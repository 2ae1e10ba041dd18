/*
 * Wraps a generic TreeView of FolderTree nodes built from Root and links it to a FileBrowser.
 * rootTree does not exist until the first OnAfterRenderAsync, so the first render passes a null
 * RootNode; the tree is then built, the initial folder is selected and a re-render is requested. A
 * selection made in the tree goes out through SelectedItemChanged as the node's item. A selection
 * made elsewhere comes in through ChangeSelected, which looks the folder up by its full path.
 * Child loading, drag-over, drops and inline renaming are all routed to the FileBrowser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared.TreeView;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CloudDriveWasm.Pages
{
    public class FileTree:ComponentBase
    {
        [Parameter] public EventCallback<SelectableItemBase> SelectedItemChanged { get; set; } = default!;
        [Parameter] public FileBrowser FileBrowser { get; set; } = default;
        /// <summary>
        /// Maps each node to the span rendered for its name. The element-reference captures in the
        /// template fill it on render, and the rename key-up and blur handlers read it to reach the
        /// edited element.
        /// </summary>
        public Dictionary<FolderTree, ElementReference> itemRef { get; set; } = new();
        [Parameter] public SelectableItemBase Root { get; set; } = default;

        /// <summary>
        /// When left null, the first render falls back to the browser's current directory.
        /// </summary>
        [Parameter] public SelectableItemBase InitialSelected { get; set; } = default!;
        /// <summary>
        /// Set by the component reference capture, so it is null until the tree has rendered once.
        /// </summary>
        private TreeView<FolderTree> theTree = default!;
        private FolderTree rootTree = default!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TreeView<FolderTree>>(0);
            builder.AddAttribute(1, "RootNode", rootTree);
            builder.AddAttribute(2, "SelectedNodeChanged", EventCallback.Factory.Create<FolderTree>(this, SelectedNodeChanged));
            builder.AddAttribute(3, "IsNodeExpandedCallback", new IsNodeExpandedDelegate<FolderTree>(IsNodeExpanded));
            builder.AddAttribute(4, "ExpandStateChanged", EventCallback.Factory.Create<ExpandedStateChangedArgs<FolderTree>>(this, ExpandedStateChanged));
            builder.AddAttribute(5, "GetChildNodesCallback", new GetChildNodesDelegate<FolderTree>(GetChildNodes));
            builder.AddAttribute(6, "LoadChildNodesCallback", new LoadChildNodesDelegate<FolderTree>(LoadChildNodes));
            builder.AddAttribute(7, "DragOverCallback", new DragOverDelegate<FolderTree>(DragOverString));
            builder.AddAttribute(8, "ItemsDropped", EventCallback.Factory.Create<FolderTree>(this, OnItemsDropped));
            builder.AddAttribute(9, "NodeTemplate", (RenderFragment<FolderTree>)(context => nodeBuilder =>
            {
                nodeBuilder.OpenElement(10, "span");
                nodeBuilder.AddAttribute(11, "title", context.Item.Name);
                // Cloud roots show their list-mode icon image and name; every other node shows a
                // folder glyph followed by either an editable or a plain name span.
                if (context.Item.IsCloudRoot)
                {
                    nodeBuilder.OpenElement(12, "span");
                    nodeBuilder.OpenElement(13, "img");
                    nodeBuilder.AddAttribute(14, "src", ImageSource.GetListModeIcon(context.Item));
                    nodeBuilder.AddAttribute(15, "style", "height: 24px; margin-right:5px");
                    nodeBuilder.CloseElement();
                    nodeBuilder.OpenElement(16, "span");
                    nodeBuilder.AddAttribute(17, "class", "filetext");
                    nodeBuilder.AddContent(18, context.Item.Name);
                    nodeBuilder.CloseElement();
                    nodeBuilder.CloseElement();
                }
                else
                {
                    nodeBuilder.AddMarkupContent(19, "<span style=\"font-weight: 100; font-size:20px; color: #4285F4; margin-right:5px\"><i class=\"far fa-folder\"></i></span>");
                    if (context.Item.EditMode)
                    {
                        nodeBuilder.OpenElement(20, "span");
                        nodeBuilder.AddAttribute(21, "contenteditable", "true");
                        nodeBuilder.AddAttribute(22, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this,
                            args => FileBrowser.OnRenameKeyUp(args, context.Item, itemRef[context])));
                        // Key-up and click stop here, so typing or clicking inside the name being
                        // edited does not reach handlers on the tree's ancestor elements.
                        nodeBuilder.AddEventStopPropagationAttribute(23, "onkeyup", true);
                        nodeBuilder.AddAttribute(24, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this,
                            args => FileBrowser.OnRenameBlur(args, context.Item, itemRef[context])));
                        nodeBuilder.AddEventStopPropagationAttribute(25, "onclick", true);
                        nodeBuilder.AddAttribute(26, "style", "margin:0px; width:100%; height:100%;");
                        nodeBuilder.AddElementReferenceCapture(27, value => itemRef[context] = value);
                        nodeBuilder.AddContent(28, context.Item.Name);
                        nodeBuilder.CloseElement();
                    }
                    else
                    {
                        nodeBuilder.OpenElement(29, "span");
                        nodeBuilder.AddAttribute(30, "style", "margin:0px;user-select:none");
                        nodeBuilder.AddElementReferenceCapture(31, value => itemRef[context] = value);
                        nodeBuilder.AddContent(32, context.Item.Name);
                        nodeBuilder.CloseElement();
                    }
                }
                nodeBuilder.CloseElement();
            }));
            builder.AddComponentReferenceCapture(33, value => theTree = (TreeView<FolderTree>)value);
            builder.CloseComponent();
        }

        public FolderTree GetSelected()
        {
            return theTree.SelectedNode;
        }

        /// <summary>
        /// Skips the search when the tree already has this exact item selected, compared by
        /// reference. Otherwise it searches from rootTree using the item's full path. If rootTree
        /// is still null or no node matches, the selection is left unchanged.
        /// </summary>
        public async Task ChangeSelected(SelectableItemBase currentDir)
        {
            if (theTree.SelectedNode == null || theTree.SelectedNode.Item != currentDir)
            {
                if (rootTree != null)
                {
                    FolderTree foundTree = await rootTree.FindFolderTree(currentDir, currentDir.FullPathName);
                    if (foundTree != null)
                    {
                        {
                            await theTree.SetSelectedNodeFromOut(foundTree);
                        }

                    }
                }
            }
        }
    
        public async Task SetSelectedNodeFromOut(FolderTree node)
        {
            await theTree.SetSelectedNodeFromOut(node);
        }

        /// <summary>
        /// Replaces the selected node's children with the given list. Nothing happens when no node
        /// is selected, and all the work is synchronous.
        /// </summary>
        public async Task RefreshSelectedChildren(List<SelectableItemBase> items)
        {
            if (theTree.SelectedNode != null)
            {
                theTree.SelectedNode.LoadChildrenFromList(items);
            }
            await Task.CompletedTask;
        }


        /// <summary>
        /// rootTree has to be built before ChangeSelected, because the search starts from it. The
        /// final StateHasChanged makes the tree render again with its root set, since the first
        /// render happened without one.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                rootTree = new FolderTree(Root, true);
                if (FileBrowser!=null &&InitialSelected == null && FileBrowser.currentDir != null)
                {
                    InitialSelected = FileBrowser.currentDir;
                }
                if (InitialSelected != null)
                {
                    await ChangeSelected(InitialSelected);
                }

                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });

            }
        }

        /// <summary>
        /// Returns only the children already loaded on the node; it never fetches.
        /// </summary>
        public IEnumerable<FolderTree> GetChildNodes(FolderTree parent)
        {
            return parent.Children;
        }

        public IEnumerable<FolderTree> GetSelectedChildNodes()
        {
            return GetChildNodes(theTree.SelectedNode);
        }

        /// <summary>
        /// For example, expanding the browser's current directory after its sorted list has arrived
        /// rebuilds the children from that list without a separate load.
        /// </summary>
        public async Task<IEnumerable<FolderTree>> LoadChildNodes(FolderTree parent)
        {
            // The browser's current directory reuses its sorted sub-files once they are loaded. Any
            // other folder, or the current one before its list arrives, loads its own children.
            if (FileBrowser != null && parent.Item == FileBrowser.currentDir && FileBrowser.orderedSubFiles != null)
            {
                return  parent.LoadChildrenFromList(FileBrowser.orderedSubFiles);
            }
            return await parent.LoadChildren();
        }

        public async Task<IEnumerable<FolderTree>> LoadSelectedChildNodes()
        {
            return await LoadChildNodes(theTree.SelectedNode);
        }

        private bool IsNodeExpanded(FolderTree node)
        {
            return node.IsExpanded;
        }

        /// <summary>
        /// A cleared selection is forwarded as null rather than skipped.
        /// </summary>
        private async Task SelectedNodeChanged(FolderTree node)
        {
            if (node == null)
            {
                await SelectedItemChanged.InvokeAsync(null);

            }
            else
            {
                await SelectedItemChanged.InvokeAsync(node.Item);
            }
        }

        /// <summary>
        /// Stores the new state on the node, so IsNodeExpanded reports it on the next render.
        /// </summary>
        private void ExpandedStateChanged(ExpandedStateChangedArgs<FolderTree> arg)
        {
            arg.Node.IsExpanded = arg.NewState;
        }

        /// <summary>
        /// Moves the browser's dragged items into the folder they were dropped on, then refreshes
        /// the browser's listing.
        /// </summary>
        private async Task OnItemsDropped(FolderTree item)
        {
            await FileBrowser.MoveDraggedItemsToFolder(item.Item);
            await FileBrowser.RefreshSubFiles(false, true);
        }

        /// <summary>
        /// Returns the browser's drag-over value for the node's item, or an empty string when there
        /// is no browser or it returns null.
        /// </summary>
        public string DragOverString(FolderTree node)
        {
            return FileBrowser?.DragOver(node.Item) ?? string.Empty;
        }

    }
}
