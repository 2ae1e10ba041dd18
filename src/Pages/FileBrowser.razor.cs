/*
 * Shows one folder of the drive tree and runs the jobs on its items. RefreshSubFiles lists
 * currentDir, orders the items with folders first, restores the selection by path and updates the
 * properties pane, and with refreshDir also updates the tree. Navigation from the tree, from item
 * clicks or from ChangeLocation goes through ChangeDir, which drops the old list and selection
 * before relisting. Rename, delete, move or copy, new folder, mount and desktop upload each open a
 * modal or call the item's own method, show any RpcException in an alert, then relist with
 * refreshDir. Drag state lives in draggedItems from HandleDragStart to the drop, and CanDropOn
 * decides both the highlight and whether the move runs. On init the instance stores itself in
 * Program.FileBrowser, and DisposeAsync clears that only while it is still the stored one.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Client.Pages;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Pages
{
    /// <summary>
    /// The file browser of the start page: folder tree, the current folder's items as a list or as
    /// thumbnails, and the properties pane. It holds the current folder, its items and the
    /// selection, and it is the one place that opens the file dialogs.
    /// </summary>
    public partial class FileBrowser : ComponentBase, IAsyncDisposable
    {
        /// <summary>
        /// Top of the tree: the folder listed first, and the base from which FindFileByPath
        /// resolves paths in RefreshSubFiles and ChangeLocation.
        /// </summary>
        [Parameter] public SelectableItemBase Root { get; set; }
        [Parameter] public MountDataBase MountDataManager { get; set; }
        [Parameter] public CloudDriveCloudAPIManagerBase APIManager { get; set; }
        /// <summary>
        /// Checked by DoRename, CanDropOn and OnFileDropped, which refuse renames, drag moves and
        /// desktop uploads when it is true.
        /// </summary>
        [Parameter] public bool ReadOnly { get; set; }

        [CascadingParameter] public IModalService modal { get; set; }
        [Inject] private BrowserService browserService { get; set; }
        [Inject] private CloudDriveService cloudDriveService { get; set; }
        [Inject] private IStringLocalizer<FileBrowser> L { get; set; }

        /// <summary>
        /// The listed folder. It starts as Root, is replaced by ChangeDir, and is replaced by a
        /// freshly looked-up copy of itself when RefreshSubFiles runs with refreshDir.
        /// </summary>
        public SelectableItemBase currentDir;
        /// <summary>
        /// Anchor for Shift ranges and the item the properties pane shows; null when nothing is
        /// anchored, in which case the pane shows currentDir.
        /// </summary>
        public SelectableItemBase lastSelected;
        /// <summary>The current folder's items: folders first, each part in natural name order.</summary>
        public List<SelectableItemBase> orderedSubFiles;
        /// <summary>Index in orderedSubFiles of the item the gallery opens with.</summary>
        public int currentPlayingIndex;
        /// <summary>
        /// Side of a file tile in pixels; GetThumbFAStyle sizes the icon at a third of it, so 160
        /// gives 160 / 3 = 53px by integer division.
        /// </summary>
        public int ThumbHeight { get; set; } = 160;
        /// <summary>
        /// Cleared on every successful relist so refs of items no longer shown do not linger;
        /// OnAfterRenderAsync looks up the rename editor here.
        /// </summary>
        public Dictionary<SelectableItemBase, ElementReference> FileNameRefs { get; } = new();
        public Dictionary<SelectableItemBase, ElementReference> ThumbnailRefs { get; } = new();

        public int TotalItems => orderedSubFiles?.Count ?? 0;
        /// <summary>
        /// Only files count; a folder's Size is left out of the total.
        /// </summary>
        public long TotalSize => orderedSubFiles?.Where(x => !x.IsDirectory).Sum(x => x.Size) ?? 0;
        public int TotalSelected => SelectedItems.Count;
        public long TotalSelectedSize => SelectedItems.Where(x => !x.IsDirectory).Sum(x => x.Size);
        /// <summary>
        /// Rebuilt from the IsSelected flags on each read, so callers get a snapshot list; it is
        /// empty while nothing is listed.
        /// </summary>
        private List<SelectableItemBase> SelectedItems => orderedSubFiles?.Where(x => x.IsSelected).ToList() ?? new();

        /// <summary>
        /// The click handlers OnListClicked and OnListDoubleClicked act only while this is true.
        /// </summary>
        private bool thumbMode = false;
        /// <summary>
        /// Set by OnFileClicked for a playable file and cleared by QuitPreview.
        /// </summary>
        private bool previewing = false;
        /// <summary>
        /// Name of the cloud whose sign-in is open; set by AddCloud, cleared by
        /// OnCloudLoginComplete.
        /// </summary>
        private string cloudLogin = null;
        /// <summary>Items being dragged inside the page; empty for a drag from the desktop.</summary>
        private List<SelectableItemBase> draggedItems = new();
        /// <summary>
        /// Item whose name editor should get focus; DoRename sets it and OnAfterRenderAsync uses it
        /// once the editor's element ref exists.
        /// </summary>
        private SelectableItemBase focusAfterRender;
        /// <summary>
        /// Token source of the latest listing; each RefreshSubFiles cancels the one before, so a
        /// slower older listing cannot overwrite a newer one.
        /// </summary>
        private CancellationTokenSource listCts;

        private FileTree fileTree;
        private FileProperties fileProperties;
        private ElementReference treePane;
        private ElementReference listPane;
        private ElementReference propertiesPane;
        /// <summary>
        /// Lets the page script call OnFileDropped by name; created on first render and disposed in
        /// DisposeAsync.
        /// </summary>
        private DotNetObjectReference<FileBrowser> dotnetReference;

        protected override void OnInitialized()
        {
            // Program.FileBrowser points at this instance until DisposeAsync clears it.
            Program.FileBrowser = this;
            currentDir = Root;
        }

        protected override async Task OnInitializedAsync()
        {
            // The first listing uses the daemon's cache (force false) and does not re-read the
            // folder or touch the tree.
            await RefreshSubFiles(false, false);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Element refs are filled only after the first render, so the splitter and the drop
            // monitor are set up here, once.
            if (firstRender)
            {
                dotnetReference = DotNetObjectReference.Create(this);
                // The three panes start at shares 20, 55 and 25; only the list pane has a minimum
                // (200), so the tree and properties panes can be dragged shut.
                await browserService.SetSplitter(new List<ElementReference> { treePane, listPane, propertiesPane },
                    new SplitOptions { sizes = new List<int> { 20, 55, 25 }, minSize = new List<int> { 0, 200, 0 } });
                await browserService.MonitorDropTextFile(dotnetReference, listPane, nameof(OnFileDropped));
            }
            // The editor's ref exists only after the render that shows it in edit mode;
            // focusAfterRender is cleared before the await, so a render during the call does not
            // focus again.
            if (focusAfterRender != null && FileNameRefs.TryGetValue(focusAfterRender, out var el))
            {
                focusAfterRender = null;
                await browserService.SetFocusAndSelectAll(el);
            }
        }

        public async ValueTask DisposeAsync()
        {
            // A newer page that already stored itself is left in place.
            if (Program.FileBrowser == this)
            {
                Program.FileBrowser = null;
            }
            // Stops a listing still running, so it does not render into a disposed page.
            listCts?.Cancel();
            dotnetReference?.Dispose();
            // A disconnected JS runtime leaves no splitter to destroy, so that exception is
            // ignored.
            try
            {
                await browserService.DestroySplitter();
            }
            catch (JSDisconnectedException)
            {
            }
        }

        #region Folder and items

        /// <summary>
        /// Lists the current folder again (force asks the daemon to list the cloud again, not its
        /// cache). refreshDir also reads the folder itself again and passes its new list of
        /// subfolders to the tree. The selection is kept by path.
        /// </summary>
        public async Task RefreshSubFiles(bool force, bool refreshDir)
        {
            // No folder yet: nothing is listed and no render is asked for.
            if (currentDir == null)
            {
                return;
            }
            listCts?.Cancel();
            listCts = new CancellationTokenSource();
            var token = listCts.Token;
            try
            {
                if (refreshDir)
                {
                    // The folder is looked up again by path from Root; if it is no longer found,
                    // the old object stays current.
                    currentDir = await Root.FindFileByPath(currentDir.FullPathName) ?? currentDir;
                }
                // A null result is treated as an empty folder.
                var items = await currentDir.GetSubFiles(token, force) ?? new List<SelectableItemBase>();
                // A newer call cancelled this token during the await; this call returns without
                // touching state or rendering, leaving that to the newer one.
                if (token.IsCancellationRequested)
                {
                    return;
                }
                // Paths are read from the old list before it is replaced, so an item selected
                // before, say /Docs/a.txt, is selected again in the new list even if it is a new
                // object.
                var selected = SelectedItems.Select(x => x.FullPathName).ToHashSet();
                var comparer = new NaturalSortComparer<string>(true);
                // Folders and files are sorted apart with the same comparer and joined, folders
                // first.
                orderedSubFiles = items.Where(x => x.IsDirectory).OrderBy(x => x.Name, comparer)
                    .Concat(items.Where(x => !x.IsDirectory).OrderBy(x => x.Name, comparer)).ToList();
                foreach (var f in orderedSubFiles.Where(x => selected.Contains(x.FullPathName)))
                {
                    f.SetIsSelected(true, false);
                }
                // The anchor is kept only if the new list holds it; otherwise it becomes null and
                // the pane falls back to currentDir.
                lastSelected = orderedSubFiles.FirstOrDefault(x => x == lastSelected);
                FileNameRefs.Clear();
                ThumbnailRefs.Clear();
                // The tree gets the new subfolders only when the folder itself was re-read.
                if (refreshDir && fileTree != null)
                {
                    await fileTree.RefreshSelectedChildren(orderedSubFiles);
                }
                fileProperties?.SetCurrentItem(lastSelected ?? currentDir);
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.Cancelled)
            {
            }
            catch (RpcException ex)
            {
                // A Cancelled status from a superseded listing is ignored above; any other RPC
                // error is shown, and the page still re-renders below.
                await ShowError(Program.GetErrorMessage(ex));
            }
            // Runs after success and after an RPC error alike, so the page redraws either way.
            await InvokeAsync(StateHasChanged);
        }

        private async Task ChangeDir(SelectableItemBase dir, bool selectInTree)
        {
            // The old anchor and list are dropped first, so nothing from the previous folder is
            // shown or acted on while the new listing loads.
            currentDir = dir;
            lastSelected = null;
            orderedSubFiles = null;
            await RefreshSubFiles(false, false);
            // Callers from the tree pass false, since the tree has already selected the folder.
            if (selectInTree && fileTree != null)
            {
                await fileTree.ChangeSelected(dir);
            }
        }

        /// <summary>Opens the folder at dir and selects the item called name in it.</summary>
        public async Task ChangeLocation(string dir, string name)
        {
            // The path is resolved from Root; an unknown path shows an error and leaves the
            // current folder as it is.
            var folder = await Root.FindFileByPath(dir);
            if (folder == null)
            {
                await ShowError(L["Folder not found: {0}", dir]);
                return;
            }
            await ChangeDir(folder, true);
            // Exact, case-sensitive name match; if there is none, the folder opens with nothing
            // selected.
            var item = orderedSubFiles?.FirstOrDefault(x => x.Name == name);
            if (item != null)
            {
                await FileNameSelected(false, false, false, item, true);
            }
        }

        private async Task OnTreeItemSelected(SelectableItemBase item)
        {
            // Reselecting the open folder in the tree does nothing.
            if (item == null || item == currentDir)
            {
                return;
            }
            await ChangeDir(item, false);
        }

        /// <summary>A folder opens; a picture, video or sound opens in the gallery; any other file is selected.</summary>
        public async Task OnFileClicked(SelectableItemBase f)
        {
            if (f.IsDirectory)
            {
                await ChangeDir(f, true);
            }
            else if (f.IsPlayable)
            {
                // The gallery's start index is the item's place in the listed order.
                currentPlayingIndex = orderedSubFiles.IndexOf(f);
                previewing = true;
                StateHasChanged();
            }
            else
            {
                await FileNameSelected(false, false, false, f, true);
            }
        }

        public async Task QuitPreview(SelectableItemBase item)
        {
            previewing = false;
            if (item != null)
            {
                // The item is selected without its own render; the single render follows below.
                await FileNameSelected(false, false, false, item, false);
            }
            await InvokeAsync(StateHasChanged);
        }

        public async Task OnFileSystemChanged(FileSystemChange change)
        {
            // Only a change to the open folder's own path relists it; refreshDir lets the tree
            // pick up added or removed subfolders.
            if (currentDir != null && change.Path == currentDir.FullPathName)
            {
                await InvokeAsync(() => RefreshSubFiles(false, true));
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// A plain click selects only f; Ctrl (or Cmd) adds or removes f; Shift selects the items
        /// from the last selected one to f, keeping the rest only with Ctrl.
        /// </summary>
        public async Task FileNameSelected(bool ctrlKey, bool metaKey, bool shiftKey, SelectableItemBase f, bool updateState)
        {
            if (orderedSubFiles == null)
            {
                return;
            }
            // -1 when there is no anchor or the list no longer holds it; then Shift behaves like a
            // Ctrl click or a plain click.
            var anchor = lastSelected == null ? -1 : orderedSubFiles.IndexOf(lastSelected);
            if (shiftKey && anchor >= 0)
            {
                var end = orderedSubFiles.IndexOf(f);
                // Example: anchor at 2, f at 5. Shift selects 2 to 5 and clears the rest;
                // Ctrl+Shift selects 2 to 5 and leaves the rest as they were. lastSelected stays
                // at 2, so the next Shift click measures from the same anchor.
                for (var i = 0; i < orderedSubFiles.Count; i++)
                {
                    var inRange = i >= Math.Min(anchor, end) && i <= Math.Max(anchor, end);
                    if (inRange || !(ctrlKey || metaKey))
                    {
                        orderedSubFiles[i].SetIsSelected(inRange, false);
                    }
                }
            }
            else if (ctrlKey || metaKey)
            {
                f.IsSelected = !f.IsSelected;
                // When f is deselected, the anchor moves to the last item still selected in list
                // order, or to null.
                lastSelected = f.IsSelected ? f : SelectedItems.LastOrDefault();
            }
            else
            {
                foreach (var x in orderedSubFiles)
                {
                    x.SetIsSelected(x == f, false);
                }
                lastSelected = f;
            }
            fileProperties?.SetCurrentItem(lastSelected ?? currentDir);
            // Callers that render by themselves, such as QuitPreview, pass false.
            if (updateState)
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        private async Task OnListClicked(MouseEventArgs args)
        {
            // The list view handles its own clicks; the thumbnails have none, so the item is
            // found from where the click landed.
            if (!thumbMode)
            {
                return;
            }
            var f = await ThumbnailAt(args.ClientX, args.ClientY);
            if (f != null)
            {
                await FileNameSelected(args.CtrlKey, args.MetaKey, args.ShiftKey, f, true);
            }
            else if (!args.CtrlKey && !args.ShiftKey)
            {
                orderedSubFiles?.ForEach(x => x.SetIsSelected(false, false));
                lastSelected = null;
                fileProperties?.SetCurrentItem(currentDir);
            }
        }

        private async Task OnListDoubleClicked(MouseEventArgs args)
        {
            if (!thumbMode)
            {
                return;
            }
            var f = await ThumbnailAt(args.ClientX, args.ClientY);
            if (f != null)
            {
                // A double click on a tile acts like a click on the item in the list view.
                await OnFileClicked(f);
            }
        }

        /// <summary>The thumbnail whose tile lies under a point of the page.</summary>
        private async Task<SelectableItemBase> ThumbnailAt(double x, double y)
        {
            // The script returns the id of the tile under the point; the result is null when no
            // listed item has that ID.
            var id = await browserService.GetThumbnailIdAt(x, y);
            return orderedSubFiles?.FirstOrDefault(f => f.ID == id);
        }

        #endregion

        #region Rename

        public async Task DoRename(SelectableItemBase f)
        {
            if (ReadOnly)
            {
                return;
            }
            // Edit mode shows the name as an editor; OnAfterRenderAsync focuses it and selects its
            // text on the next render.
            f.EditMode = true;
            focusAfterRender = f;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>Enter renames the item to the edited text; Escape leaves the name as it was.</summary>
        public async Task OnRenameKeyUp(KeyboardEventArgs args, SelectableItemBase f, ElementReference el)
        {
            if (args.Key == "Enter")
            {
                await FinishRename(f, el);
            }
            else if (args.Key == "Escape")
            {
                f.EditMode = false;
                StateHasChanged();
            }
        }

        public async Task OnRenameBlur(FocusEventArgs args, SelectableItemBase f, ElementReference el)
        {
            await FinishRename(f, el);
        }

        private async Task FinishRename(SelectableItemBase f, ElementReference el)
        {
            // Edit mode ends before the first await, so the blur that follows Enter does nothing.
            if (!f.EditMode)
            {
                return;
            }
            f.EditMode = false;
            // The new name is the editor's text, trimmed; empty or unchanged text just ends
            // editing without calling the daemon.
            var newName = (await browserService.GetInnerText(el))?.Trim();
            if (string.IsNullOrEmpty(newName) || newName == f.Name)
            {
                StateHasChanged();
                return;
            }
            try
            {
                // A failed rename shows the error; the relist below then shows the name the daemon
                // really has.
                await f.Rename(newName);
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            // refreshDir makes the tree show a renamed folder too.
            await RefreshSubFiles(false, true);
        }

        #endregion

        #region File jobs

        private async Task CreateFolder(bool encrypt)
        {
            // Encrypted folders need the feature; without it the upgrade dialog opens instead.
            if (encrypt && !Program.FileEncryptionEnabled())
            {
                await ShowUpgrade(L["You can't create encrypted folders"]);
                return;
            }
            var parameters = new ModalParameters();
            parameters.Add(nameof(CreateFolderDialog.ParentItem), currentDir);
            parameters.Add(nameof(CreateFolderDialog.Encrypt), encrypt);
            // The dialog gets the parent and the flag; the page itself makes no call to create,
            // and relists only when the dialog was not cancelled.
            var result = await modal.Show<CreateFolderDialog>(encrypt ? L["New Encrypted Folder"] : L["New Folder"], parameters,
                BlazoredModalData.GetModalOptions()).Result;
            if (!result.Cancelled)
            {
                await RefreshSubFiles(false, true);
            }
        }

        private async Task DeleteSelected()
        {
            // The selection is taken before the dialog, so the items deleted are those selected
            // when delete was chosen.
            var items = SelectedItems;
            var parameters = new ModalParameters();
            // Permanent deletion is offered only when every selected item allows it.
            parameters.Add(nameof(DeleteFilesConfirm.canPermanentlyDelete), items.All(x => x.CanPermanentlyDelete));
            var result = await modal.Show<DeleteFilesConfirm>(L["Delete {0} items?", items.Count], parameters,
                BlazoredModalData.GetModalOptions()).Result;
            if (result.Cancelled)
            {
                return;
            }
            try
            {
                // A cloud at "/" is removed as an account; the rest are deleted as files.
                foreach (var f in items.Where(x => x.IsCloudRoot))
                {
                    await APIManager.RemoveCloudAPI(f.CloudAPI.Name, f.CloudAPI.UserName);
                }
                // The dialog's bool is read as "delete permanently": true turns the recycle bin
                // off, false sends the files to it. Cloud roots are removed first, so an error
                // there skips the file deletion.
                await currentDir.DeleteChildren(items.Where(x => !x.IsCloudRoot), recycle: !(bool)result.Data);
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            // Relisting runs after errors too, so the list shows what was really removed.
            await RefreshSubFiles(false, true);
        }

        /// <summary>The toolbar's delete, after its own confirmation: one item to the recycle bin.</summary>
        private async Task DeleteFile(SelectableItemBase f)
        {
            try
            {
                if (f.IsCloudRoot)
                {
                    await APIManager.RemoveCloudAPI(f.CloudAPI.Name, f.CloudAPI.UserName);
                }
                else
                {
                    await f.Delete();
                }
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            await RefreshSubFiles(false, true);
        }

        /// <summary>
        /// The dialog gets this page, the root, the current folder and the sources, and returns the
        /// destination and whether to move, as a tuple.
        /// </summary>
        private async Task MoveOrCopySelected()
        {
            var items = SelectedItems;
            var parameters = new ModalParameters();
            parameters.Add(nameof(SelectMoveFolder.FileBrowser), this);
            parameters.Add(nameof(SelectMoveFolder.Root), Root);
            parameters.Add(nameof(SelectMoveFolder.InitialSelected), currentDir);
            parameters.Add(nameof(SelectMoveFolder.Sources), items);
            var result = await modal.Show<SelectMoveFolder>(L["Move or copy to"], parameters,
                BlazoredModalData.GetModalOptions()).Result;
            if (result.Cancelled)
            {
                return;
            }
            var (dest, move) = ((SelectableItemBase, bool))result.Data;
            // A null destination means nothing was chosen, and nothing runs.
            if (dest == null)
            {
                return;
            }
            try
            {
                if (move)
                {
                    await MoveItems(items, dest);
                }
                else
                {
                    // Copies are passed to CopyToMe directly; only moves go through the clash
                    // prompt in MoveItems.
                    await dest.CopyToMe(items, CancellationToken.None);
                }
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            await RefreshSubFiles(false, true);
        }

        /// <summary>
        /// Moves the items into dest. When dest holds items of the same names, the user picks what
        /// to do with them first; cancelling that moves nothing.
        /// </summary>
        private async Task MoveItems(List<SelectableItemBase> items, SelectableItemBase dest)
        {
            // Stays null when no name clashes, and is passed as null to MoveToMe.
            MoveFileRequest.Types.ConflictPolicy? policy = null;
            // Names in dest, compared exactly and case-sensitively; a null list counts as an empty
            // folder.
            var existing = (await dest.GetSubFiles(CancellationToken.None) ?? new List<SelectableItemBase>()).Select(x => x.Name).ToHashSet();
            var clashes = items.Where(x => existing.Contains(x.Name)).Select(x => x.Name).ToList();
            if (clashes.Count > 0)
            {
                var parameters = new ModalParameters();
                parameters.Add(nameof(SelectConflictPolicy.Content), L["{0} already exist in {1}", string.Join(", ", clashes), dest.FullPathName].ToString());
                var result = await modal.Show<SelectConflictPolicy>(L["Conflict"], parameters, BlazoredModalData.GetModalOptions()).Result;
                if (result.Cancelled)
                {
                    return;
                }
                // One policy from the dialog applies to every clash.
                policy = (MoveFileRequest.Types.ConflictPolicy)result.Data;
            }
            await dest.MoveToMe(items, policy, CancellationToken.None);
        }

        public async Task LockFile(SelectableItemBase item)
        {
            try
            {
                // A failure shows the error; the relist below runs either way.
                await cloudDriveService.LockEncryptedItem(item);
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            await RefreshSubFiles(false, true);
        }

        /// <summary>The mount points of a folder: add one, or mount, unmount and change those there.</summary>
        private async Task ShowAddMountPoint(SelectableItemBase dir)
        {
            var parameters = new ModalParameters();
            parameters.Add(nameof(AddMountPoint.CurrentDir), dir);
            parameters.Add(nameof(AddMountPoint.MountDataManager), MountDataManager);
            // Mounting happens inside the dialog; the folder is relisted after it closes, whatever
            // its result.
            await modal.Show<AddMountPoint>(L["Mount {0}", dir.FullPathName], parameters,
                BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Large)).Result;
            await RefreshSubFiles(false, true);
        }

        private async Task OnCloudLoginComplete(bool success)
        {
            // Whether the sign-in succeeded or not, the sign-in view is closed and the folder is
            // listed again from the cloud, not the cache.
            cloudLogin = null;
            await RefreshSubFiles(true, true);
        }

        /// <summary>A file dropped from the desktop (its content in base64) is uploaded into the current folder.</summary>
        [JSInvokable]
        public async Task OnFileDropped(string name, string content)
        {
            // Drops on a read-only page or before a folder is open are ignored.
            if (ReadOnly || currentDir == null)
            {
                return;
            }
            try
            {
                // The whole file is decoded into memory before upload.
                await currentDir.UploadFileStream(name, new MemoryStream(Convert.FromBase64String(content)));
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
            await RefreshSubFiles(false, true);
        }

        #endregion

        #region Dragging

        public void HandleDragStart(DragEventArgs args, SelectableItemBase f)
        {
            // Dragging a selected item drags the whole selection; an unselected item is dragged
            // alone, and the selection stays as it was.
            draggedItems = f.IsSelected ? SelectedItems : new List<SelectableItemBase> { f };
        }

        /// <summary>
        /// A folder may take the dragged items unless it is one of them, lies inside one of them or
        /// already holds them.
        /// </summary>
        private bool CanDropOn(SelectableItemBase folder)
        {
            // The trailing "/" keeps sibling names apart. Dragging /A/B: /A/B and /A/B/C are
            // refused because "/A/B/C/" starts with "/A/B/", /A is refused as the parent of B, and
            // /A/Bx is allowed. Backslashes from Path.GetDirectoryName are turned into "/" before
            // the compare.
            return !ReadOnly && folder != null && folder.IsDirectory && !folder.IsRoot
                && !draggedItems.Any(d => (folder.FullPathName + "/").StartsWith(d.FullPathName + "/")
                    || Path.GetDirectoryName(d.FullPathName)?.Replace('\\', '/') == folder.FullPathName);
        }

        /// <summary>The ondragover script of a drop target: it allows the drop where the items may go.</summary>
        public string DragOver(SelectableItemBase f)
        {
            // An empty script leaves the default in place, so the browser refuses the drop.
            return CanDropOn(f) ? "event.preventDefault()" : string.Empty;
        }

        public void OnDragEnter(DragEventArgs args, SelectableItemBase f)
        {
            // Only a valid target gets the highlight.
            f.DropClass = CanDropOn(f) ? "dropAreaDrag" : "";
        }

        public void OnDragLeave(DragEventArgs args, SelectableItemBase f)
        {
            f.DropClass = "";
        }

        public async Task HandleDrop(DragEventArgs args, SelectableItemBase f)
        {
            f.DropClass = "";
            // No dragged items means the drop came from the desktop, which the script's drop
            // monitor hands to OnFileDropped instead.
            if (draggedItems.Count == 0)
            {
                return;
            }
            await MoveDraggedItemsToFolder(f);
            await RefreshSubFiles(false, true);
        }

        /// <summary>
        /// Moves the dragged items into folder. Moving into another cloud deletes the sources
        /// once moved, so that asks first.
        /// </summary>
        public async Task MoveDraggedItemsToFolder(SelectableItemBase folder)
        {
            // CanDropOn reads draggedItems, so the copy and the check come before the list is
            // cleared.
            var items = draggedItems.ToList();
            if (items.Count == 0 || !CanDropOn(folder))
            {
                return;
            }
            draggedItems.Clear();
            // The first item's cloud stands for all of them; a different cloud name or user name
            // counts as another cloud and needs a confirmation.
            var source = items.First().CloudAPI;
            if ((source?.Name != folder.CloudAPI?.Name || source?.UserName != folder.CloudAPI?.UserName)
                && !await Confirm(L["Confirm to move"], L["Moving to a different cloud will delete source files after they are successfully moved"]))
            {
                // Declining moves nothing; the dragged items are already cleared.
                return;
            }
            try
            {
                // No relist here; HandleDrop relists after this returns.
                await MoveItems(items, folder);
            }
            catch (RpcException ex)
            {
                await ShowError(Program.GetErrorMessage(ex));
            }
        }

        #endregion

        #region Dialogs

        public async Task<bool> Confirm(string title, string content)
        {
            var parameters = new ModalParameters();
            parameters.Add(nameof(ConfirmPrompt.Content), content);
            parameters.Add(nameof(ConfirmPrompt.ConfirmButtonTitle), L["Confirm"].ToString());
            parameters.Add(nameof(ConfirmPrompt.CancelButtonTitle), L["No"].ToString());
            var result = await modal.Show<ConfirmPrompt>(title, parameters, BlazoredModalData.GetModalOptions()).Result;
            // Any way of closing the prompt except confirming counts as no.
            return !result.Cancelled;
        }

        private async Task ShowError(string message)
        {
            var parameters = new ModalParameters();
            parameters.Add(nameof(AlertModal.Content), message);
            // Awaits the alert's closing, so callers go on only after it is dismissed.
            await modal.Show<AlertModal>("Error!", parameters).Result;
        }

        /// <summary>Opens a cloud's sign-in, or the upgrade dialog when the plan allows no more clouds.</summary>
        private async Task AddCloud(string name)
        {
            // At the plan's limit the upgrade dialog opens instead of the sign-in.
            if (!await cloudDriveService.CanAddMoreCloudAPI())
            {
                await ShowUpgrade(L["You can add only {0} cloud accounts at current plan", Program.MaxCloudAccounts()]);
                return;
            }
            // The sign-in for this cloud stays open until OnCloudLoginComplete clears this.
            cloudLogin = name;
        }

        private async Task ShowUpgrade(string message)
        {
            var parameters = new ModalParameters();
            // The parameter is given by its literal name "Content".
            parameters.Add("Content", message);
            await modal.Show<UpgradeUserPlan>(L["Upgrade your membership"], parameters,
                BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Large)).Result;
        }

        #endregion

        #region Links and styles

        public string DownloadFileURL(SelectableItemBase f) => f.DownloadFileURL;

        public string PreviewFileURL(SelectableItemBase f) => f.PreviewFileURL;

        /// <summary>A picture's preview, else the file itself for a picture, else the item's icon.</summary>
        public string PreviewURL(SelectableItemBase f)
        {
            if (!string.IsNullOrEmpty(f.PreviewURL))
            {
                return f.PreviewURL;
            }
            // An own preview wins; e.g. a picture without one uses its full file, and any other
            // file without one gets its list icon.
            return f.IsImage ? f.PreviewFileURL : ImageSource.GetListModeIcon(f);
        }

        /// <summary>A cloud's icon for a cloud, the daemon's thumbnail, or the picture itself.</summary>
        public string ThumbnailURL(SelectableItemBase f)
        {
            if (f.IsCloudRoot)
            {
                // A cloud root always shows the cloud's icon, even if it has a thumbnail.
                return ImageSource.GetListModeIcon(f);
            }
            if (!string.IsNullOrEmpty(f.ThumbnailURL))
            {
                return f.ThumbnailURL;
            }
            // Null when there is neither a thumbnail nor a picture.
            return f.IsImage ? f.PreviewFileURL : null;
        }

        /// <summary>
        /// Selected items get a light blue background; a valid drop target gets a dashed outline,
        /// shown whenever DropClass is not the empty string.
        /// </summary>
        private static string SelectedBackground(SelectableItemBase f) =>
            (f.IsSelected ? "background-color: #cfe2ff;" : "") + (f.DropClass != "" ? "outline: 2px dashed #4285F4;" : "");

        /// <summary>The table's cells take their background from --bs-table-bg.</summary>
        public string GetItemStyle(SelectableItemBase f) => (f.IsSelected ? "--bs-table-bg: #cfe2ff;" : "") + SelectedBackground(f);

        /// <summary>
        /// Folder tiles fill their cell and carry the selection and drop styles.
        /// </summary>
        public string GetThumbFolderStyle(SelectableItemBase f) =>
            "width: 100%; height: 100%; display: flex; align-items: center; padding-left: 10px; border: thin solid rgba(0, 0, 0, 0.125); border-radius: 4px; " + SelectedBackground(f);

        public string GetThumbFolderItemStyle(SelectableItemBase f) =>
            "position: absolute; left: 0; top: 0; right: 0; bottom: 0; padding-left: 45px; display: flex; align-items: center; overflow: hidden; white-space: nowrap";

        /// <summary>
        /// File tiles are square, ThumbHeight on each side.
        /// </summary>
        public string GetThumbFileStyle(SelectableItemBase f) =>
            $"width: {ThumbHeight}px; height: {ThumbHeight}px; display: flex; flex-direction: column; align-items: center; " + SelectedBackground(f);

        /// <summary>
        /// The icon area leaves 40px below it, and its font size follows ThumbHeight.
        /// </summary>
        public string GetThumbFAStyle(SelectableItemBase f) =>
            $"display: flex; justify-content: center; align-items: center; height: calc(100% - 40px); font-size: {ThumbHeight / 3}px; font-weight: 100; color: #4285F4";

        #endregion
    }
}
