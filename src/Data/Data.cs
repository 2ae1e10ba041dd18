/*
 * Adapts CloudDriveService to the base classes the file browser and mount pages work against.
 * MountData forwards each mount operation and passes only the MountPoint string where the service
 * is keyed by mount point. SelectableItem wraps one CloudDriveFile and carries a share code. It
 * exposes the file's flags, converts protobuf timestamps to local time and builds download,
 * preview and player links from the service's base address. Items it returns from listing, search,
 * lookup and folder creation wrap new files with the same service and share code. Batch operations
 * unwrap other items back to their CloudDriveFile, so those items must be SelectableItem
 * instances.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using System.Buffers;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.IO.Pipelines;

namespace CloudDriveWasm.Data
{
    public class MountData : MountDataBase
    {
        private CloudDriveService cloudDriveService;

        public MountData(CloudDriveService cds)
        {
            this.cloudDriveService = cds;
        }

        public override async Task<bool> AddMountInfo(MountInfo mountInfo)
        {
            return await cloudDriveService.AddMountPoint(mountInfo);
        }

        public override async Task<List<char>> GetAvailableDriveLetters()
        {
            return await cloudDriveService.GetAvailableDriveLetters();
        }

        public override async Task<Dictionary<int, MountInfo>?> GetMountInfos()
        {
            return await cloudDriveService.GetMountInfos();
        }

        public override async Task<bool> HasDriveLetters()
        {
            return await cloudDriveService.HasDriveLetters();
        }

        public override async Task<bool> CanMountBothLocalAndNetwork()
        {
            return await cloudDriveService.CanMountBothLocalAndNetwork();
        }

        public override async Task<bool> RemoveMountInfo(MountInfo mountInfo)
        {
            return await cloudDriveService.RemoveMountPoint(mountInfo.MountPoint);
        }

        public override async Task<bool> Mount(MountInfo mountInfo)
        {
            return await cloudDriveService.Mount(mountInfo.MountPoint);
        }

        public override async Task<bool> UnMount(MountInfo mountInfo)
        {
            return await cloudDriveService.Unmount(mountInfo.MountPoint);
        }

        /// <summary>
        /// Forwards only mountPoint and newMountInfo to UpdateMount; mountAfterUpdate is not passed
        /// on.
        /// </summary>
        public override async Task<bool> UpdateMountInfo(string mountPoint, MountInfo newMountInfo, bool mountAfterUpdate)
        {
            return await cloudDriveService.UpdateMount(mountPoint, newMountInfo);
        }
    }

    public class SelectableItem : SelectableItemBase
    {
        public CloudDriveFile item;
        public CloudDriveFile root;
        public string? shareCode;
        private CloudDriveService cloudDriveService;

        public SelectableItem(CloudDriveService cds, CloudDriveFile file, string shareCode)
        {
            cloudDriveService = cds;
            item = file;
            this.shareCode = shareCode;
        }

        /// <summary>
        /// Builds a child that shares the parent's service and share code but wraps a different
        /// file.
        /// </summary>
        public SelectableItem(SelectableItem parent, CloudDriveFile file)
        {
            cloudDriveService = parent.cloudDriveService;
            item = file;
            shareCode = parent.shareCode;
        }

        public override string Name => item.Name;

        public override string FullPathName => item.FullPathName;

        public override long Size => item.Size;

        public override bool IsDirectory => item.IsDirectory;

        /// <summary>
        /// Protobuf Timestamps are UTC; ToDateTime yields a UTC DateTime, and ToLocalTime shifts it
        /// into the browser's time zone for display.
        /// </summary>
        public override DateTime AccessTime => item.AccessTime.ToDateTime().ToLocalTime();

        public override DateTime CreateTime => item.CreateTime.ToDateTime().ToLocalTime();

        public override DateTime WriteTime => item.WriteTime.ToDateTime().ToLocalTime();

        public override bool HasCloudProperties => item.DetailProperties != null;

        public override bool CanOfflineDownload => item.CanOfflineDownload;

        public override bool CanAddSharedLink => item.CanAddShareLink;

        public override bool CanCreateEncryptedFolder => item.CanCreateEncryptedFolder;

        public override bool CanSyncFileChangesFromCloud => item.CanSyncFileChangesFromCloud;

        /// <summary>
        /// Returns null when the protobuf optional field is unset, so the UI can tell "no TTL set"
        /// apart from a TTL of zero.
        /// </summary>
        public override ulong? DirCacheTime => item.HasDirCacheTimeToLiveSecs ? item.DirCacheTimeToLiveSecs : null;

        /// <summary>
        /// Builds a new copy on every read, so changes to the returned object do not reach item.
        /// </summary>
        public override CloudProperties? DetailProperties => item.DetailProperties != null
            ? new CloudProperties()
            {
                IsFaved = item.DetailProperties.IsFaved,
                IsShared = item.DetailProperties.IsShared,
                OriginalPath = item.DetailProperties.OriginalPath,
                TotalFileCount = item.DetailProperties.TotalFileCount,
                TotalFolderCount = item.DetailProperties.TotalFolderCount,
                TotalSize = item.DetailProperties.TotalSize,
            }
            : null;

        public override CloudAPI? CloudAPI => item.CloudAPI != null
            ? new CloudAPI()
            {
                Name = item.CloudAPI.Name,
                UserName = item.CloudAPI.UserName,
                NickName = item.CloudAPI.NickName,
                IsLocked = item.CloudAPI.IsLocked,
                SupportMultiThreadUploading = item.CloudAPI.SupportMultiThreadUploading,
                SupportQpsLimit = item.CloudAPI.SupportQpsLimit,
                IsCloudEventListenerRunning = item.CloudAPI.IsCloudEventListenerRunning,
                HasPromotions = item.CloudAPI.HasPromotions,
                PromotionTitle = item.CloudAPI.PromotionTitle,
            }
            : null;

        public override object? UserData => null;

        public override bool CanSearch => item.CanSearch;

        public override bool CanMount => item.CanMount;

        public override bool CanUnmount => item.CanUnmount;

        public override bool CanDirectAccessThumbnailURL => item.CanDirectAccessThumbnailURL;

        public override bool IsRoot => item.IsRoot;

        public override bool IsCloudDirectory => item.IsCloudDirectory;

        public override bool IsCloudRoot => item.IsCloudRoot;

        public override bool IsCloudItem => item.IsCloudFile;

        public override bool IsSearchResult => item.IsSearchResult;

        public override bool IsLocalFolder => item.IsLocal;

        public override int FileEncryptionType => (int)item.FileEncryptionType;

        public override bool CanLock => item.CanLock;

        public override void OnIsSelectedChanged()
        {
        }

        public override string? ShareCode => shareCode;
        public override string? PreviewURL => item.PreviewUrl;
        public override string? ThumbnailURL => item.ThumbnailUrl;
        /// <summary>
        /// Link layout: trimmed baseAddress, "/static/", scheme, "/", host:port, then the bool as
        /// "False" here or "True" for preview, then the escaped full path. EscapeDataString also
        /// encodes '/', so "/a b/c.mp4" becomes "%2Fa%20b%2Fc.mp4" and the whole path stays one
        /// segment.
        /// </summary>
        public override string? DownloadFileURL
        {
            get
            {
                var uri = new Uri(cloudDriveService.baseAddress);
                return $"{cloudDriveService.baseAddress.TrimEnd('/')}/static/{uri.Scheme}/{uri.Host}:{uri.Port}/{false}/{Uri.EscapeDataString(item.FullPathName)}";
            }
        }
        public override string? PreviewFileURL
        {
            get
            {
                var uri = new Uri(cloudDriveService.baseAddress);
                return $"{cloudDriveService.baseAddress.TrimEnd('/')}/static/{uri.Scheme}/{uri.Host}:{uri.Port}/{true}/{Uri.EscapeDataString(item.FullPathName)}";
            }
        }

        public override string? PlayListURL
        {
            get
            {
                var uri = new Uri(cloudDriveService.baseAddress);
                // Same layout as PreviewFileURL with ".clfsplaylist.m3u" added after the escaped
                // path, giving a playlist link for the file.
                return $"{cloudDriveService.baseAddress.TrimEnd('/')}/static/{uri.Scheme}/{uri.Host}:{uri.Port}/{true}/{Uri.EscapeDataString(item.FullPathName)}.clfsplaylist.m3u";
            }
        }
        /// <summary>
        /// Player links only add a scheme prefix to the built HTTP link. Potplayer, VLC and IINA
        /// use the download link, while mpvplay uses the preview link; all four playlist variants
        /// use PlayListURL.
        /// </summary>
        public override string? PotplayerURL => "potplayer://" + DownloadFileURL;
        public override string? VlcURL => "vlc://" + DownloadFileURL;
        public override string? IinaURL => "iina://weblink?url=" + DownloadFileURL;
        public override string? MpvplayURL => "mpvplay://" + PreviewFileURL;

        public override string? PotplayerPlayListURL => "potplayer://" + PlayListURL;
        public override string? VlcPlayListURL => "vlc://" + PlayListURL;
        public override string? IinaPlayListURL => "iina://weblink?url=" + PlayListURL;
        public override string? MpvplayListURL => "mpvplay://" + PlayListURL;

        public override bool CanPermanentlyDelete => item.CanDeletePermanently;

        /// <summary>
        /// A null list from the service passes through as null; otherwise each file is wrapped with
        /// this item's share code.
        /// </summary>
        public override async Task<List<SelectableItemBase>?> GetSubFiles(CancellationToken token, bool forceRefresh = false)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            var lst = await cloudDriveService.GetSubFiles(item, token, forceRefresh);
            sw.Stop();
            if (lst == null)
                return null;
            var result = new List<SelectableItemBase>();
            foreach (var f in lst)
            {
                result.Add(new SelectableItem(cloudDriveService, f, shareCode!));
            }
            return result;
        }
        /// <summary>
        /// Unlike GetSubFiles, a null result from the service becomes an empty list here.
        /// </summary>
        public override async Task<List<SelectableItemBase>> GetSearchResult(CancellationToken token, string searchfor, bool fuzzyMatch, bool forceRefresh = false)
        {
            var result = new List<SelectableItemBase>();
            var lst = await cloudDriveService.GetSearchResult(item, searchfor, fuzzyMatch, token, forceRefresh);
            if (lst == null)
                return result;
            foreach (var f in lst)
            {
                result.Add(new SelectableItem(cloudDriveService, f, shareCode!));
            }
            return result;
        }

        /// <summary>
        /// Stores the fetched properties on item first, so the return value and later
        /// DetailProperties reads reflect the new data. A null result clears them and returns null.
        /// </summary>
        public override async Task<CloudProperties?> GetCloudProperties(bool force, CancellationToken token)
        {
            var properties = await cloudDriveService.GetFileDetailProperties(item, force, token);
            item.DetailProperties = properties;
            return this.DetailProperties;
        }

        public override async Task<SpaceInfo> GetSpaceInfo(bool force, CancellationToken token)
        {
            var orispaceInfo = await cloudDriveService.GetSpaceInfo(item, force, token);
            return new SpaceInfo()
            {
                TotalSpace = orispaceInfo.TotalSpace,
                UsedSpace = orispaceInfo.UsedSpace,
                FreeSpace = orispaceInfo.FreeSpace,
            };
        }

        public override async Task<List<MembershipInfo>?> GetMemberships(CancellationToken token)
        {
            var mberships = await cloudDriveService.GetMemberships(item, token);
            List<MembershipInfo> ret = new();
            foreach (var m in mberships)
            {
                ret.Add(new MembershipInfo
                {
                    Identity = m.Identity,
                    Expires = m.ExpireTime?.ToDateTime().ToLocalTime(),
                    Level = m.Level
                });
            }
            return ret;
        }

        /// <summary>
        /// Updates the local copy only after the service call returns. The full path keeps
        /// everything up to and including the last '/' and adds the new name, so "/a/b/old.txt"
        /// renamed to "new.txt" becomes "/a/b/new.txt". With no '/', LastIndexOf gives -1, the
        /// prefix is empty and the path becomes just the new name.
        /// </summary>
        public override async Task Rename(string newName)
        {
            await cloudDriveService.RenameFile(item, newName);
            item.Name = newName;
            item.FullPathName = item.FullPathName.Substring(0, item.FullPathName.LastIndexOf('/') + 1) + newName;
        }

        public override async Task<string> GetOriginalPath(CancellationToken token)
        {
            return await cloudDriveService.GetOriginalPath(item, token);
        }

        public override async Task<SelectableItemBase?> FindFileByPath(string path)
        {
            var f = await cloudDriveService.FindFileByPath(item, path);
            if (f == null)
                return null;
            return new SelectableItem(cloudDriveService, f, this.shareCode!);
        }

        public override async Task<SelectableItemBase?> CreateFolder(string name)
        {
            var f = await cloudDriveService.CreateFolder(item, name);
            return new SelectableItem(cloudDriveService, f, this.shareCode!);
        }

        public override async Task MountFileToCurrent()
        {
            await cloudDriveService.MountArchiveToCurrent(item);
        }
        public override async Task UnmountArchive()
        {
            await cloudDriveService.UnmountArchive(item);
        }
        public override async Task Delete()
        {
            await cloudDriveService.DeleteFile(item);
        }

        /// <summary>
        /// Each item is cast to SelectableItem to get its file, so a different SelectableItemBase
        /// subtype throws InvalidCastException before the service call.
        /// </summary>
        public override async Task CopyToMe(IEnumerable<SelectableItemBase> items, CancellationToken token)
        {
            List<CloudDriveFile> files = new List<CloudDriveFile>();
            foreach (var i in items)
            {
                files.Add(((SelectableItem)i).item);
            }

            await cloudDriveService.CopyFile(files, this.item, token);
        }
        public override async Task MoveToMe(IEnumerable<SelectableItemBase> items, MoveFileRequest.Types.ConflictPolicy? conflictPolicy, CancellationToken token)
        {
            List<CloudDriveFile> files = new List<CloudDriveFile>();
            foreach (var i in items)
            {
                files.Add(((SelectableItem)i).item);
            }

            await cloudDriveService.MoveFile(files, this.item, conflictPolicy, token);
        }
        public override async Task AddOfflineFilesToMe(string urls)
        {
            await cloudDriveService.AddOfflineFiles(urls, this.item);
        }
        /// <summary>
        /// MetaData caches the result. The first call fetches it, and later calls return the cached
        /// dictionary without contacting the service. A null or empty response is cached as an
        /// empty dictionary, so it is not fetched again.
        /// </summary>
        public override async Task<Dictionary<string, string>> GetMetaData(CancellationToken token)
        {
            if (MetaData == null)
            {
                var fmd = await cloudDriveService.GetMetaDataAsync(item, token);
                MetaData = new Dictionary<string, string>();
                if (fmd?.Metadata != null)
                {
                    foreach (var kv in fmd.Metadata)
                        MetaData[kv.Key] = kv.Value;
                }
            }
            return MetaData;
        }

        /// <summary>
        /// CreateFile must run first because WriteFile needs the handle it returns; the new file is
        /// created under this item's full path.
        /// </summary>
        public override async Task UploadFileStream(string fileName, Stream fileStream)
        {
            var handle = await cloudDriveService.CreateFile(this.FullPathName, fileName);
            await cloudDriveService.WriteFile(handle, fileStream);
        }

        /// <summary>
        /// DeleteFiles takes the opposite flag, so recycle true passes false. A child that is not a
        /// SelectableItem becomes null through the cast and throws inside the lambda.
        /// </summary>
        public override async Task DeleteChildren(IEnumerable<SelectableItemBase> children, bool recycle)
        {
            await cloudDriveService.DeleteFiles(children.Select(x => (x as SelectableItem)!.item).ToList(), !recycle);
        }
    }

}
