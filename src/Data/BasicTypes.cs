/*
 * Plain data holders for login, storage space, membership, cloud accounts, item properties,
 * pointer events and split-pane layout, plus two lazily loaded folder trees and an icon-path
 * helper. FolderTree wraps a SelectableItemBase and builds its directory children by asking the
 * item for its sub-files. LocalFolderTreeItem does the same for local paths through a
 * LocalFileManagerBase. Both resolve a slash-separated path one segment at a time, loading a
 * node's children on first visit and keeping them in Children. ImageSource maps items and cloud
 * accounts to relative image paths.
 */
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;

namespace CloudDriveWasm.Data
{
    public class LoginInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int LoginStatus { get; set; }
    }



    public class SpaceInfo
    {
        /// <summary>
        /// The three values are set independently; nothing here keeps FreeSpace equal to TotalSpace
        /// minus UsedSpace.
        /// </summary>
        public long TotalSpace{ get; set; }
        public long UsedSpace{ get; set; }
        public long FreeSpace{ get; set; }
    }

    public class MembershipInfo
    {
        public string Identity { get; set; }
        public DateTime? Expires { get; set; }
        public string Level { get; set; }
    }

    public class CloudAPI
    {
        public string Name { get; set; }
        public string UserName { get; set; }
        public string NickName { get; set; }
        public bool IsLocked { get; set; }
        public bool SupportMultiThreadUploading { get; set; }
        public bool SupportQpsLimit { get; set; }
        public bool IsCloudEventListenerRunning { get; set; }
        public bool HasPromotions { get; set; }
        public string PromotionTitle { get; set; }
    }


    public class CloudProperties
    {
        public long TotalFileCount { get; set; }
        public long TotalFolderCount { get; set; }
        public long TotalSize { get; set; }
        public bool IsFaved { get; set; }
        public bool IsShared { get; set; }
        public string OriginalPath { get; set; }
    }

    public class PointerArgs
    {
        public string? eventName { get; set; }
        public long pointerId { get; set; }
        public bool isPrimary { get; set; }


        public double clientX { get; set; }
        public double clientY { get; set; }

        public bool ctrlKey { get; set; }
        public bool shiftKey { get; set; }
        public bool metaKey { get; set; }

        public int button { get; set; }
        public int buttons { get; set; }

        public bool longTouch { get; set; }

        public double MovedHorizontal { get; set; }
        public double MovedVertical { get; set; }
    }

    public class SplitOptions
    {
        public List<int>? sizes { get; set; }
        public List<int>? minSize { get; set; }
        /// <summary>
        /// These defaults apply whenever a caller leaves the gutter settings unset.
        /// </summary>
        public string gutterAlign { get; set; } = "center";
        public int gutterSize { get; set; } = 6;
    }
    public class SplitElement
    {
        public string? name { get; set; }
        public ElementReference element { get; set; }
        public int size { get; set; }
        public int minsize { get; set; }
    }
    /// <summary>
    /// Children stays null until LoadChildren or LoadChildrenFromList runs. FindInChildren treats
    /// null as "not loaded yet", while an empty list means the node was loaded and has no
    /// subfolders.
    /// </summary>
    public class FolderTree
    {
        public bool IsExpanded { get; set; }
        public SelectableItemBase Item { get; set; }
        public List<FolderTree> Children { get; set; }

        /// <summary>
        /// New nodes start collapsed unless told otherwise, and their Children is left null so they
        /// load on demand.
        /// </summary>
        public FolderTree(SelectableItemBase item , bool expaned=false)
        {
            Item = item;
            IsExpanded = expaned;
        }

        public async Task<List<FolderTree>> LoadChildren()
        {
            // Sub-files are fetched with no cancellation, and false is passed as the second
            // argument.
            var items = await Item.GetSubFiles(CancellationToken.None, false);
            // Each call replaces Children with a fresh list, so earlier child nodes and any
            // subtrees loaded under them are dropped. A null result still leaves an empty list,
            // which marks the node as loaded.
            Children = new List<FolderTree>();
            if (items == null)
            {
                return Children;
            }
            foreach (var c in items)
            {
                // Only directories become child nodes; files are skipped.
                if (c.IsDirectory)
                    Children.Add( new FolderTree(c));
            }

            // Children are ordered by Name using NaturalSortComparer, then stored back so later
            // lookups see the sorted list.
            Children = Children.OrderBy(c => c.Item.Name, new NaturalSortComparer<string>(true)).ToList();
            return Children;
        }

        //merely return folder trees
        public List<FolderTree> LoadChildrenFromList(List<SelectableItemBase> items)
        {
            // Unlike LoadChildren, this keeps the input order and does no sorting; null input
            // still leaves an empty, loaded list.
            Children = new List<FolderTree>();
            if(items == null )
            {
                return Children;
            }
            foreach (var c in items)
            {
                if (c.IsDirectory)
                    Children.Add(new FolderTree(c));
            }
            return Children;
        }

        private async Task<FolderTree?> FindInChildren(string name)
        {
            // Children load only when they are still null. An already loaded list is not
            // refreshed, so a folder created after the first load is not found until LoadChildren
            // runs again.
            if (Children == null)
            {
                await LoadChildren();
            }
            // Names are compared with string ==, so the match is exact and case-sensitive, and the
            // first of any duplicates wins.
            return Children.FirstOrDefault(c=>c.Item.Name == name);
        }
        public async Task<FolderTree?> FindFolderTree(SelectableItemBase item ,string path)
        {
            // Compares full paths (SelectableItemBase ==); for this node's own item, path is ignored.
            if(Item == item)
            {
                return this;
            }

            // Empty segments are dropped, so "/a//b/" walks "a" then "b" from this node. The path
            // is read relative to this node, and an empty path or "/" returns this node.
            string[] split = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            FolderTree currentTree = this;
            foreach(var p in split)
            {
                currentTree = await currentTree.FindInChildren(p);
                // The walk stops at the first segment with no matching child and returns null.
                if(currentTree == null) return currentTree;
            }
            return currentTree;
        }
    }

    /// <summary>
    /// Local-disk counterpart of FolderTree: every node shares its parent's FileManager, and
    /// Children stays null until one of the load methods runs.
    /// </summary>
    public class LocalFolderTreeItem
    {
        public  string Name { get { 
                 // Backslashes become slashes and a trailing slash is trimmed before the last
                 // segment is taken, so "D:\Movies\" gives "Movies". For "/" the trimmed text is
                 // empty, so the fallback returns "/".
                 string name = Path.GetFileName(FullPath.Replace('\\','/').TrimEnd('/'));
                if(string.IsNullOrEmpty(name))
                    return FullPath.TrimEnd('\\');
                return name;
            } 
        }

        public string FullPath { get; set; }

       public CloudDriveWasm.DataBase.LocalFileManagerBase FileManager { get; set; } 


        public List<LocalFolderTreeItem> Children { get; set; }
        public bool EditMode { get; set; } = false;

        public LocalFolderTreeItem(LocalFileManagerBase fm, string path)
        {
            FileManager = fm;
            FullPath = path;
        }

        /// <summary>
        /// FileManager.Rename returns the new full path or null. On null the node keeps its old
        /// path and false is returned.
        /// </summary>
        public async Task<bool> Rename(string newName)
        {
           string? result= await FileManager.Rename(FullPath, newName) ;
            if (result == null) return false;
            FullPath= result;
            return true;
        }

        /// <summary>
        /// The new node is returned to the caller but not added to Children.
        /// </summary>
        public async Task<LocalFolderTreeItem?> CreateFolder(string folderName)
        {
            string? str = await FileManager.CreateFolder(FullPath, folderName);
            return str == null ? null : new LocalFolderTreeItem(FileManager, str);
        }

        /// <summary>
        /// Children is replaced by the volume list, so on a root node the children become volumes
        /// rather than subfolders. Without a FileManager the result is an empty list.
        /// </summary>
        public async Task<List<LocalFolderTreeItem>> LoadVolumes(bool loadCloudFSDriveLetters,bool loadUnavailableDriveLetters)
        {
            List<LocalFolderTreeItem> result= new List<LocalFolderTreeItem>();
            if (FileManager != null)
            {
                var volumes = await FileManager.GetVolumes(loadCloudFSDriveLetters, loadUnavailableDriveLetters);
                foreach (var e in volumes)
                {
                    result.Add(new LocalFolderTreeItem(FileManager, e));
                }
            }
            Children = result;
            return Children;
        }

        /// <summary>
        /// Like LoadVolumes, this replaces Children on every call and yields an empty list when no
        /// FileManager is set.
        /// </summary>
        public async Task<List<LocalFolderTreeItem>> LoadChildren()
        {
            List<LocalFolderTreeItem> result = new List<LocalFolderTreeItem>();
            if (FileManager != null)
            {
                var subFolders = await FileManager.GetSubFolders(FullPath);
                foreach (var e in subFolders)
                {
                    result.Add(new LocalFolderTreeItem(FileManager, e));
                }
            }
            Children = result;
            return Children;
        }

        public async Task<bool> IsEmpty()
        {
            // With no FileManager the folder is reported as not empty. Otherwise a null or empty
            // entry list counts as empty.
            if (FileManager == null) return false;
            var result = await FileManager.GetFileSystemEntries(FullPath);
            return result == null || result.Count == 0;
        }

        public async Task<bool> HasChildName(string name)
        {
            if (FileManager == null) return false;
            var result = await FileManager.GetFileSystemEntries(FullPath);
            foreach (var r in result)
            {
                // Only the file-name part of each entry is compared, exactly and case-sensitively.
                if (Path.GetFileName(r) == name)
                    return true;
            }
            return false;
        }

        private async Task<LocalFolderTreeItem?> FindInChildren(string name)
        {
            // Loads once, then reuses the cached list; see FolderTree.FindInChildren for the same
            // rule.
            if (Children == null)
            {
                await LoadChildren() ;
            }
            return Children.FirstOrDefault(c => c.Name == name);
        }

        public async Task<LocalFolderTreeItem?> FindFolderTree(string path)
        {
            // Both separators split the path, so "a\b/c" walks "a", "b", "c". Unlike FolderTree,
            // there is no early return for this node's own item, and an empty path returns this.
            string[] split = path.Replace('\\','/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
       
            LocalFolderTreeItem? currentTree = this;
            foreach (var p in split)
            {
                currentTree = await currentTree.FindInChildren(p);
                if (currentTree == null) return currentTree;
            }
            return currentTree;
        }
    }

    public static class ImageSource
    {
        /// <summary>
        /// Cloud-root directories get their account image, and other directories a folder icon.
        /// Files are matched by lower-cased extension, so "A.JPG" is looked up as ".jpg"; anything
        /// unlisted gets the generic file icon.
        /// </summary>
        public static string GetListModeIcon(SelectableItemBase f)
        {
            if (f.IsDirectory)
            {
                if (f.IsCloudRoot)
                {
                    return GetCloudImageSource(f.CloudAPI);
                }
                return baseAddress + "folder-00-32.png";
            }
            else
            {
                string ext = Path.GetExtension(f.Name).ToLowerInvariant();

                if (MimeTypeMap.ImageExtensions.Contains(ext))
                    return baseAddress + "photo32.png";
                else if (MimeTypeMap.VideoExtensions.Contains(ext))
                    return baseAddress + "video32.png";
                else
                    return baseAddress + "file32.png";
            }
        }

        public static string GetCloudImageSource(CloudAPI api)
        {
            // The prefix test runs before the switch, so any account name starting with "WebDAV"
            // gets this image. All other names must match exactly; unknown names fall back to
            // folder.png, and some names share an image.
            if (api.Name.StartsWith("WebDAV"))
            {
                return baseAddress + "webdav.png";
            }
            switch (api.Name)
            {
                case "115":
                    return baseAddress + "cloud115.png";
                case "115open":
                    return baseAddress + "cloud115open.png";
                case "沃家云盘":
                    return baseAddress + "cloudwocloud.png";
                case "天翼云盘":
                    return baseAddress + "cloud189.png";
                case "阿里云盘":
                    return baseAddress + "cloudaliyundrive.png";
                case "阿里云盘Open":
                    return baseAddress + "cloudaliyundrive.png";
                case "PikPak":
                    return baseAddress + "pikpak.png";
                case "百度网盘":
                    return baseAddress + "cloudbaidu.png";
                case "OneDrive":
                    return baseAddress + "cloudonedrive_new.png";
                case "GoogleDrive":
                    return baseAddress + "cloudgoogledrive.png";
                case "迅雷云盘":
                case "迅雷云盘open":
                    return baseAddress + "cloudxunlei.png";
                case "123云盘":
                    return baseAddress + "cloud123.png";
                default:
                    return baseAddress + "folder.png";
            }
        }

        public static string GetFileImageSource(SelectableItemBase item)
        {
            // Every directory gets its cloud account's image here, cloud root or not, unlike
            // GetListModeIcon. Playable and non-playable media of the same kind share one icon.
            if (item.IsDirectory)
            {
                return GetCloudImageSource(item.CloudAPI);
            }
            switch (item.MediaType)
            {
                case MediaType.Image:
                    return baseAddress + "photo.png";
                case MediaType.VideoPlayable:
                case MediaType.Video:
                    return baseAddress + "video.png";
                case MediaType.AudioPlayable:
                case MediaType.Audio:
                    return baseAddress + "audio.png";
                default:
                    return baseAddress + "file.png";
            }
        }

        /// <summary>
        /// A relative prefix joined to every image name returned above.
        /// </summary>
        private static string baseAddress = "img/";
    }
}
