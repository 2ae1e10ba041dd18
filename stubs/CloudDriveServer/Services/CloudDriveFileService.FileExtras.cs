// Part of the daemon stand-in: lock and unlock of encrypted folders, the cloud event listener, sync with the cloud, dir-cache expiry and cloud memberships.
using CloudDriveSrv.Protos;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        /// <summary>What this part knows of an item: its encryption state and its cloud's event listener.</summary>
        partial void AddFileExtras(CloudDriveFile file);

        partial void AddFileExtras(CloudDriveFile file)
        {
            var encrypted = state.Encrypted(file.FullPathName);
            if (encrypted != null)
            {
                file.FileEncryptionType = encrypted.Unlocked ? CloudDriveFile.Types.FileEncryptionType.Unlocked : CloudDriveFile.Types.FileEncryptionType.Encrypted;
                file.CanLock = encrypted.Unlocked;
            }
            var segments = Segments(file.FullPathName);
            if (segments.Length > 0)
                file.CloudAPI.IsCloudEventListenerRunning = state.CloudEventListenerRunning(segments[0]);
        }

        StandInState.EncryptedItem EncryptedItem(string path)
        {
            return state.Encrypted(Normalize(path)) ?? throw Error(StatusCode.InvalidArgument, "Not an encrypted item: " + path);
        }

        /// <summary>Only a plan with file encryption unlocks; a wrong password is refused.</summary>
        public override Task<FileOperationResult> UnlockEncryptedFile(UnlockEncryptedFileRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (state.Role(account, "enable_file_encryption") != 1)
                throw Error(StatusCode.PermissionDenied, "invalid user plan");
            if (!state.Unlock(EncryptedItem(request.Path), request.Password))
                throw Error(StatusCode.PermissionDenied, "Wrong password");
            state.FolderChanged(Parent(request.Path));
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> LockEncryptedFile(FileRequest request, ServerCallContext context)
        {
            User(context);
            state.Lock(EncryptedItem(request.Path));
            state.FolderChanged(Parent(request.Path));
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<Empty> StartCloudEventListener(FileRequest request, ServerCallContext context)
        {
            User(context);
            state.SetCloudEventListener(CloudOf(request.Path), true);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> StopCloudEventListener(FileRequest request, ServerCallContext context)
        {
            User(context);
            state.SetCloudEventListener(CloudOf(request.Path), false);
            return Task.FromResult(new Empty());
        }

        /// <summary>
        /// Compares the folder on disk with the names the daemon last listed in it: names not listed
        /// then were added, names gone were deleted (a rename counts as both). Open browsers list
        /// the folder again.
        /// </summary>
        public override Task<FileSystemChangeStatistics> SyncFileChangesFromCloud(FileRequest request, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.Path);
            var names = CloudFolder(path).EnumerateFileSystemInfos().Select(e => e.Name).ToList();
            var listed = state.Listed(path, names) ?? names.ToHashSet();
            state.FolderChanged(path);
            return Task.FromResult(new FileSystemChangeStatistics
            {
                CreateCount = (ulong)names.Count(n => !listed.Contains(n)),
                DeleteCount = (ulong)listed.Count(n => !names.Contains(n))
            });
        }

        /// <summary>The stand-in lists its folders from disk every time, so there is no cached listing to expire.</summary>
        public override Task<Empty> ForceExpireDirCache(FileRequest request, ServerCallContext context)
        {
            User(context);
            Existing(Normalize(request.Path));
            return Task.FromResult(new Empty());
        }

        /// <summary>The memberships standin-settings.json lists for the cloud; the provider is not reached.</summary>
        public override Task<CloudMemberships> GetCloudMemberships(FileRequest request, ServerCallContext context)
        {
            User(context);
            var cloud = CloudApi(CloudOf(request.Path)).Name;
            if (!state.Settings.TryGetProperty("memberships", out var all) || !all.TryGetProperty(cloud, out var list))
                return Task.FromResult(new CloudMemberships());
            return Task.FromResult(JsonParser.Default.Parse<CloudMemberships>("{\"memberships\":" + list.GetRawText() + "}"));
        }

        string CloudOf(string path)
        {
            var segments = Segments(path);
            if (segments.Length == 0)
                throw Error(StatusCode.InvalidArgument, "Not in a cloud: " + path);
            Existing(Normalize(path));
            return segments[0];
        }

        static string Parent(string path) => Normalize(string.Join("/", Segments(path).SkipLast(1)));
    }
}
