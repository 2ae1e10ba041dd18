using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace CloudDriveWasm.Shared.TreeView
{
    /// <summary>
    /// One list item per tree entry. Expansion, child lists and selection are read from the
    /// cascading tree on every render; only the load error is kept in this instance.
    /// </summary>
    public class TreeNode<TNode> : ComponentBase where TNode : class
    {
        [CascadingParameter] public TreeView<TNode> Tree { get; set; }
        [Parameter] public TNode Node { get; set; }
        [Parameter] public bool IsSelected { get; set; }

        #region Render condition information

        // Whether the current node is expanded in the tree
        bool IsExpanded => Tree.IsNodeExpanded(Node);

        // On expanding or collapsing child nodes
        Task SetExpanded(bool isExpanded) => Tree.SetExpandedNodeAsync(Node, isExpanded);

        // Fetch object collection of child nodes
        IEnumerable<TNode>? ChildNodes => Tree.GetChildNodesCallback(Node);

        // Error message from loading the child nodes
        string LoadErrorMessage;

        #endregion

        #region Determine which style of nodes conditional rendering - based

        /// <summary>
        ///     Expand & collapse control style definitions
        ///     Flag description:
        ///     -fa fa-angle-right icon-visible, indicates collapsed child nodes that are present
        ///     -fa fa-angle-down icon-black, indicates that the child node is expanded (black is custom)
        ///     -fa fa-angle-right icon-invisible indicates there are no child nodes, but space is required at the angle icon position(invisible is a custom style)
        ///     -fa fa-exclamation icon-visible indicates an error occurred loading the child node, need to display exception style
        ///     -fa fa-angle-right icon-visible spinner, indicates that child nodes is loading (spinner is custom style)
        /// </summary>
        private string GlyphStyle
        {
            get
            {
                // Read the children once so every check below sees the same collection. The error
                // test comes first, because a failed load leaves the children null. The null
                // test must come before Any(), which would throw on null. The leaf test comes
                // before the expanded test, so an empty node shows a blank spacer even when it is
                // marked expanded.
                IEnumerable<TNode>? childNodes = ChildNodes;

                //Indicates that an error occurred while loading
                if (!string.IsNullOrWhiteSpace(LoadErrorMessage))
                {
                    return "fa fa-exclamation icon-visible";
                }

                // Indicates that the node hasn't been loaded yet
                if (childNodes == null)
                {
                    return "fa fa-angle-right icon-visible spinner";
                }

                //Indicates a leaf node with no child control nodes
                if (!childNodes.Any())
                {
                    return "fa fa-angle-right icon-invisible";
                }

                //Indicates that the current node has been expanded
                if (IsExpanded)
                {
                    return "fa fa-angle-down icon-black";
                }

                //Indicates that the current node is in a collapsed state
                return "fa fa-angle-right icon-visible";
            }
        }

        /// <summary>
        ///     Name of the current expand & collapse state:
        ///     Loading, Error, Leaf, Expanded or Collapsed
        /// </summary>
        private string GlyphName
        {
            // Uses the same checks in the same order as GlyphStyle. Keep the two in step so the
            // name always matches the icon.
            get
            {
                IEnumerable<TNode>? childNodes = ChildNodes;

                //Indicates that an error occurred while loading
                if (!string.IsNullOrWhiteSpace(LoadErrorMessage))
                {
                    return "Error";
                }

                // Indicates that the node hasn't been loaded yet
                if (childNodes == null)
                {
                    return "Loading";
                }

                //Indicates a leaf node with no child control nodes
                if (!childNodes.Any())
                {
                    return "Leaf";
                }

                //Indicates that the current node has been expanded
                if (IsExpanded)
                {
                    return "Expanded";
                }

                //Indicates that the current node is in a collapsed state
                return "Collapsed";
            }
        }

        private string Style
        {
            get
            {
                if (!IsSelected)
                {
                    return StyleHead;
                }

                return StyleHead + " background-color: skyblue";
            }
        }

        #endregion

        #region initialization

        // The default style definition of a node
        private const string StyleHead = "display: inline-block; white-space:nowrap; margin-right: 6px; width:100%; cursor: pointer;";

        // Components on initialization
        protected override async Task OnInitializedAsync()
        {
            if (ChildNodes == null)
            {
                try
                {
                    LoadErrorMessage = null;
                    await Tree.LoadChildNodesCallback(Node);
                }
                catch (Exception ex)
                {
                    LoadErrorMessage = ex.Message;
                }
            }

            await base.OnInitializedAsync();
        }

        #endregion

        #region Click event handling on the expand and collapse button

        private async Task OnExpandCollapse_Clicked()
        {
            IEnumerable<TNode>? childItems = ChildNodes;
            // A node whose children arrive with this click opens, even if a row click has
            // already marked it expanded.
            bool loadedNow = childItems == null;

            // Children are fetched only on the first click. Afterwards the tree's cached
            // collection is used.
            if (childItems == null)
            {
                //Asynchronously fetch the child nodes
                try
                {
                    LoadErrorMessage = null;
                    childItems = await Tree.LoadChildNodesCallback(Node);
                }
                catch (Exception ex)
                {
                    // On failure childItems stays null, so the check below returns without
                    // toggling.
                    LoadErrorMessage = ex.Message;
                }
            }

            // Nodes with no children never toggle. A failed load or an empty folder cannot be
            // expanded from the glyph.
            if (childItems == null || !childItems.Any())
            {
                return;
            }

            // When clicked, expand or collapse the node
            await SetExpanded(loadedNow || !IsExpanded);
        }

        #endregion

        #region Click event handling when a node is selected

        private async Task OnSelected_Clicked(MouseEventArgs args)
        {
            // Clicking the row only ever expands the node. Collapsing happens through the glyph
            // alone.
            await Tree.SetSelectedNodeAsync(Node);

            await SetExpanded(true);
        }

        #endregion

        // Custom drag and drop part
        private string dropClass = string.Empty;

        // Drop event
        private async Task HandleDrop(DragEventArgs args)
        {
            // Only the target node is passed. The tree is expected to know which items are being
            // dragged.
            await Tree.ItemsDropped.InvokeAsync(Node);
        }

        #region HTML Rendering Tree

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Sequence numbers are fixed literals, one per source position. Blazor diffs by them,
            // so they must stay constant and must not be renumbered at run time.
            __builder.OpenElement(0, "li");
            __builder.AddAttribute(1, "draggable", "true");
            __builder.AddAttribute(2, "style", "margin:5px 0");
            // The tree's memberRef is refreshed with this node's element on each render, keyed by
            // the node.
            __builder.AddElementReferenceCapture(3, new Action<ElementReference>(__value => Tree.memberRef[Node] = __value));
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "treeview-node " + dropClass);
            __builder.AddAttribute(6, "style", Style);
            __builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSelected_Clicked));
            __builder.AddAttribute(8, "ondragover", Tree.DragOverCallback(Node));
            __builder.AddAttribute(9, "ondragenter", EventCallback.Factory.Create<DragEventArgs>(this, OnDragEnter));
            __builder.AddAttribute(10, "ondragleave", EventCallback.Factory.Create<DragEventArgs>(this, OnDragLeave));
            __builder.AddAttribute(11, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, args => HandleDrop(args)));
            __builder.OpenElement(12, "span");
            __builder.AddAttribute(13, "class", GlyphStyle);
            __builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnExpandCollapse_Clicked));
            // Without this, a glyph click would bubble to the row's onclick and expand the node
            // again right after collapsing it.
            Microsoft.AspNetCore.Components.Web.WebRenderTreeBuilderExtensions.AddEventStopPropagationAttribute(__builder, 15, "onclick", true);
            __builder.CloseElement();
            __builder.AddMarkupContent(16, "\n        ");
            __builder.OpenElement(17, "span");
            __builder.AddContent(18, Tree.NodeTemplate(Node));
            __builder.CloseElement();
            __builder.CloseElement();
            // Child components exist only while the node is expanded. Collapsing disposes them,
            // along with any load error they hold.
            if (IsExpanded)
            {
                __builder.OpenElement(19, "ul");
                __builder.AddAttribute(20, "class", "treeview-ul");
                if (ChildNodes != null)
                    foreach (TNode childNode in ChildNodes)
                    {
                        __builder.OpenComponent<TreeNode<TNode>>(21);
                        __builder.AddAttribute(22, "IsSelected", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Tree.IsNodeSelected(childNode)));
                        __builder.AddAttribute(23, "Node", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TNode>(childNode));
                        // The child node is the key, so Blazor keeps one component instance per
                        // node when children are reordered or moved. Two equal child nodes under
                        // one parent make Blazor throw on duplicate keys.
                        __builder.SetKey(childNode);
                        __builder.CloseComponent();
                    }

                __builder.CloseElement();
            }

            __builder.CloseElement();
        }

        #endregion

        #region Enter and leave the container range of nodes

        public void OnDragEnter()
        {
            // The drop highlight is set only when the tree's drag-over value for this node is
            // non-empty.
            if (Tree.DragOverCallback(Node) != string.Empty)
            {
                dropClass = "dropAreaDrag";
            }
            else
            {
                dropClass = string.Empty;
            }
        }

        //Mouse away from the node container range
        public void OnDragLeave()
        {
            dropClass = string.Empty;
        }

        #endregion
    }
}
