/*
 * Generic tree control and the delegates its caller supplies. Nodes, their children and their
 * expansion state stay with the caller: IsNodeExpandedCallback reads that state,
 * ExpandStateChanged asks for a change, and the tree re-renders afterwards. The tree renders only
 * the root TreeNode, inside a CascadingValue that carries the tree itself, so that node and its
 * descendants can reach it. SetSelectedNodeAsync sets the single selected node and raises
 * SelectedNodeChanged. SetSelectedNodeFromOut first expands the path to the node through the
 * children already loaded, and if RootNode is not set yet it waits until OnParametersSetAsync sees
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace CloudDriveWasm.Shared.TreeView
{
    /// <summary>
    /// The tree keeps no expansion state; it asks this callback each time.
    /// </summary>
    public delegate bool IsNodeExpandedDelegate<TNode>(TNode node);
    /// <summary>
    /// Children already at hand, walked by PathTo; a null result counts as no children.
    /// </summary>
    public delegate IEnumerable<TNode> GetChildNodesDelegate<TNode>(TNode node);
    public delegate Task<IEnumerable<TNode>> LoadChildNodesDelegate<TNode>(TNode node);
    /// <summary>
    /// The value of a node's ondragover attribute: script that allows a drop there, or empty.
    /// </summary>
    public delegate string DragOverDelegate<TNode>(TNode node);

    /// <summary>
    /// NewState is the state asked for: true to expand, false to collapse.
    /// </summary>
    public class ExpandedStateChangedArgs<TNode>
    {
        public TNode Node { get; }
        public bool NewState { get; }

        public ExpandedStateChangedArgs(TNode node, bool newState)
        {
            Node = node;
            NewState = newState;
        }
    }

    /// <summary>
    /// Tree of nodes drawn by TreeNode. The caller keeps the nodes, their children and their
    /// expansion state; the tree keeps only the selected node.
    /// </summary>
    public class TreeView<TNode> : ComponentBase where TNode : class
    {
        [Parameter] public TNode RootNode { get; set; }
        [Parameter] public EventCallback<TNode> SelectedNodeChanged { get; set; }
        [Parameter] public IsNodeExpandedDelegate<TNode> IsNodeExpandedCallback { get; set; }
        [Parameter] public EventCallback<ExpandedStateChangedArgs<TNode>> ExpandStateChanged { get; set; }
        [Parameter] public GetChildNodesDelegate<TNode> GetChildNodesCallback { get; set; }
        [Parameter] public LoadChildNodesDelegate<TNode> LoadChildNodesCallback { get; set; }
        [Parameter] public DragOverDelegate<TNode> DragOverCallback { get; set; }
        [Parameter] public EventCallback<TNode> ItemsDropped { get; set; }
        [Parameter] public RenderFragment<TNode> NodeTemplate { get; set; }

        /// <summary>
        /// Compared by reference, since TNode is a class and == on it means the same object.
        /// </summary>
        public TNode SelectedNode { get; private set; }

        /// <summary>The li element of each rendered node.</summary>
        public Dictionary<TNode, ElementReference> memberRef { get; } = new();

        /// <summary>
        /// IsNodeExpandedCallback must be supplied; the tree calls it without a null check.
        /// </summary>
        public bool IsNodeExpanded(TNode node) => IsNodeExpandedCallback(node);

        public bool IsNodeSelected(TNode node) => node == SelectedNode;

        public async Task SetExpandedNodeAsync(TNode node, bool isExpanded)
        {
            // The caller updates its state in the handler; the render after it reads the new
            // value.
            await ExpandStateChanged.InvokeAsync(new ExpandedStateChangedArgs<TNode>(node, isExpanded));
            StateHasChanged();
        }

        public async Task SetSelectedNodeAsync(TNode node)
        {
            // Set before the callback, so handlers already see the new selection.
            SelectedNode = node;
            await SelectedNodeChanged.InvokeAsync(node);
            StateHasChanged();
        }

        /// <summary>
        /// Selects a node chosen outside the tree. It and its ancestors among the loaded children
        /// are expanded, so that it shows with its children.
        /// </summary>
        public async Task SetSelectedNodeFromOut(TNode node)
        {
            if (RootNode == null)
            {
                // With no root there is nothing to walk, so the node is kept for
                // OnParametersSetAsync.
                selectWhenRooted = node;
                return;
            }
            // Example: root R, child A, grandchild B gives R, A, B, and each closed one is
            // expanded in turn. When B is not among the loaded children, only B itself is
            // expanded.
            foreach (var n in PathTo(RootNode, node) ?? new List<TNode> { node })
            {
                if (!IsNodeExpanded(n))
                {
                    await ExpandStateChanged.InvokeAsync(new ExpandedStateChangedArgs<TNode>(n, true));
                }
            }
            await SetSelectedNodeAsync(node);
        }

        /// <summary>A node chosen outside before the tree had its root; selected once the root arrives.</summary>
        private TNode selectWhenRooted;

        protected override async Task OnParametersSetAsync()
        {
            // Runs each time the parent passes parameters, so a kept node is selected once a root
            // arrives.
            if (RootNode != null && selectWhenRooted != null)
            {
                var node = selectWhenRooted;
                // Cleared before the call, so the call does not store it again.
                selectWhenRooted = null;
                await SetSelectedNodeFromOut(node);
            }
        }

        /// <summary>
        /// Depth-first walk from "from" down to node; returns the nodes from "from" to node, or
        /// null when node is not reached.
        /// </summary>
        private List<TNode> PathTo(TNode from, TNode node)
        {
            if (from == null)
            {
                return null;
            }
            if (from == node)
            {
                return new List<TNode> { from };
            }
            foreach (var child in GetChildNodesCallback(from) ?? Enumerable.Empty<TNode>())
            {
                var path = PathTo(child, node);
                if (path != null)
                {
                    path.Insert(0, from);
                    return path;
                }
            }
            return null;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // No root renders nothing at all.
            if (RootNode == null)
            {
                return;
            }
            builder.OpenElement(0, "ul");
            builder.AddAttribute(1, "class", "treeview-ul");
            builder.AddAttribute(2, "style", "padding-left: 0");
            builder.OpenComponent<CascadingValue<TreeView<TNode>>>(3);
            builder.AddAttribute(4, "Value", this);
            // The cascaded value is always this tree, so it is fixed and descendants do not track
            // it for changes.
            builder.AddAttribute(5, "IsFixed", true);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(b =>
            {
                b.OpenComponent<TreeNode<TNode>>(7);
                b.AddAttribute(8, "Node", RootNode);
                // Read on each render, so the root's selected state follows SelectedNode.
                b.AddAttribute(9, "IsSelected", IsNodeSelected(RootNode));
                // The key ties the root's TreeNode to the node object, so a new RootNode gets a
                // new component instead of reusing the old one's state.
                b.SetKey(RootNode);
                b.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
