// Part of the daemon stand-in: the file calls over the clouds' folders under <StorageRoot>/clouds, and the upload handles.
using System.Collections.Concurrent;
using System.IO.Enumeration;
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.AspNetCore.StaticFiles;
using SpaceInfo = CloudDriveSrv.Protos.SpaceInfo;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        /// <summary>
        /// Each folder right under this one is a cloud: "/" lists them and "/name/..." is inside one.
        /// A folder named "Cloud@user" is the cloud "Cloud" of the account "user".
        /// </summary>
        public static string CloudsFolder(StandInState state) => Path.Combine(state.StorageRoot, "clouds");

        /// <summary>Where DeleteFile and DeleteFiles put what they remove: a folder per cloud, outside the clouds.</summary>
        static string RecycleFolder(StandInState state, string cloud) => Path.Combine(state.StorageRoot, "recycle", cloud);

        /// <summary>Open uploads, handle to local file; static because a service object lives for one call.</summary>
        static readonly ConcurrentDictionary<ulong, string> uploads = new();
        static long lastHandle;

        static readonly FileExtensionContentTypeProvider contentTypes = new();

        /// <summary>Another part may add what it knows of a file or its cloud (mounts, cloud settings).</summary>
        partial void AddDetails(CloudDriveFile file);

        /// <summary>The names of a daemon path; "." and ".." are refused.</summary>
        static string[] Segments(string path)
        {
            var segments = (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (segments.Any(s => s == "." || s == ".."))
                throw Error(StatusCode.InvalidArgument, "Invalid path: " + path);
            return segments;
        }

        /// <summary>"/a/b" for any spelling of that path ("a/b/", "//a/b").</summary>
        static string Normalize(string path) => "/" + string.Join("/", Segments(path));

        static string Child(string parent, string name) => Normalize(parent + "/" + name);

        /// <summary>The local file or folder of a daemon path; it always lies inside the clouds folder.</summary>
        public static string LocalPath(StandInState state, string path)
        {
            var root = Path.GetFullPath(CloudsFolder(state));
            Directory.CreateDirectory(root);
            var local = Path.GetFullPath(Path.Combine(new[] { root }.Concat(Segments(path)).ToArray()));
            if (local != root && !local.StartsWith(root + Path.DirectorySeparatorChar))
                throw Error(StatusCode.InvalidArgument, "Invalid path: " + path);
            return local;
        }

        FileSystemInfo Existing(string path)
        {
            var local = LocalPath(state, path);
            if (Directory.Exists(local))
                return new DirectoryInfo(local);
            if (File.Exists(local))
                return new FileInfo(local);
            throw Error(StatusCode.NotFound, "File not found: " + path);
        }

        /// <summary>An existing folder inside a cloud (or a cloud itself), where files may be created.</summary>
        DirectoryInfo CloudFolder(string path)
        {
            if (Segments(path).Length == 0)
                throw Error(StatusCode.PermissionDenied, "Files can't be created at the root; add a cloud first");
            return Existing(path) as DirectoryInfo ?? throw Error(StatusCode.InvalidArgument, "Not a folder: " + path);
        }

        /// <summary>A file or folder inside a cloud, which may be renamed, moved or deleted (not a cloud itself).</summary>
        FileSystemInfo CloudItem(string path)
        {
            if (Segments(path).Length < 2)
                throw Error(StatusCode.PermissionDenied, "The root and the clouds can't be changed here: " + path);
            return Existing(path);
        }

        static string ValidName(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name == "." || name == ".." || name.IndexOfAny(new[] { '/', '\\' }) >= 0)
                throw Error(StatusCode.InvalidArgument, "Invalid name: " + name);
            return name;
        }

        static bool LocalExists(string local) => File.Exists(local) || Directory.Exists(local);

        /// <summary>"name (1).ext", "name (2).ext", ... : the first local name not taken.</summary>
        static string UniqueLocal(string local)
        {
            var dir = Path.GetDirectoryName(local);
            var stem = Path.GetFileNameWithoutExtension(local);
            var ext = Path.GetExtension(local);
            for (var i = 1; LocalExists(local); i++)
                local = Path.Combine(dir, $"{stem} ({i}){ext}");
            return local;
        }

        static void DeleteLocal(string local)
        {
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            else
                File.Delete(local);
        }

        static void MoveLocal(string from, string to)
        {
            if (Directory.Exists(from))
                Directory.Move(from, to);
            else
                File.Move(from, to);
        }

        static void CopyLocal(string from, string to)
        {
            if (!Directory.Exists(from))
            {
                File.Copy(from, to);
                return;
            }
            Directory.CreateDirectory(to);
            foreach (var entry in new DirectoryInfo(from).EnumerateFileSystemInfos())
                CopyLocal(entry.FullName, Path.Combine(to, entry.Name));
        }

        static CloudAPI CloudApi(string cloud)
        {
            var at = cloud.IndexOf('@');
            return new CloudAPI
            {
                Name = at < 0 ? cloud : cloud.Substring(0, at),
                UserName = at < 0 ? "" : cloud.Substring(at + 1),
                NickName = cloud
            };
        }

        CloudDriveFile Describe(string path, FileSystemInfo info)
        {
            var segments = Segments(path);
            var isDirectory = info is DirectoryInfo;
            var inCloud = segments.Length > 0;
            var file = new CloudDriveFile
            {
                Name = inCloud ? segments[^1] : "/",
                FullPathName = Normalize(path),
                Size = isDirectory ? 0 : ((FileInfo)info).Length,
                CreateTime = Timestamp.FromDateTime(info.CreationTimeUtc),
                WriteTime = Timestamp.FromDateTime(info.LastWriteTimeUtc),
                AccessTime = Timestamp.FromDateTime(info.LastAccessTimeUtc),
                IsDirectory = isDirectory,
                IsRoot = !inCloud,
                IsCloudRoot = segments.Length == 1,
                IsCloudDirectory = inCloud && isDirectory,
                IsCloudFile = inCloud && !isDirectory,
                // Every item has a CloudAPI: the app reads its name for icons and properties.
                CloudAPI = inCloud ? CloudApi(segments[0]) : new CloudAPI(),
                CanSearch = isDirectory,
                CanMount = isDirectory,
                CanCreateEncryptedFolder = inCloud && isDirectory,
                CanSyncFileChangesFromCloud = inCloud && isDirectory,
                CanDeletePermanently = segments.Length > 1
            };
            if (inCloud && isDirectory)
                file.DetailProperties = new FileDetailProperties { OriginalPath = file.FullPathName };
            AddDetails(file);
            AddFileExtras(file);
            return file;
        }

        /// <summary>The daemon path of a local file or folder inside the clouds folder.</summary>
        string DaemonPath(string local) =>
            Normalize(Path.GetRelativePath(LocalPath(state, "/"), local).Replace(Path.DirectorySeparatorChar, '/'));

        static async Task SendBatches(IServerStreamWriter<SubFilesReply> stream, IEnumerable<CloudDriveFile> files, CancellationToken token)
        {
            foreach (var batch in files.Chunk(100))
            {
                token.ThrowIfCancellationRequested();
                var reply = new SubFilesReply();
                reply.SubFiles.AddRange(batch);
                await stream.WriteAsync(reply);
            }
        }

        public override Task<CloudDriveFile> FindFileByPath(FindFileByPathRequest request, ServerCallContext context)
        {
            User(context);
            var path = request.Path.StartsWith('/') ? Normalize(request.Path) : Child(request.ParentPath, request.Path);
            return Task.FromResult(Describe(path, Existing(path)));
        }

        public override async Task GetSubFiles(ListSubFileRequest request, IServerStreamWriter<SubFilesReply> responseStream, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.Path);
            var dir = Existing(path) as DirectoryInfo ?? throw Error(StatusCode.InvalidArgument, "Not a folder: " + path);
            // At the root only the clouds (folders) count.
            var entries = dir.EnumerateFileSystemInfos().Where(e => path != "/" || e is DirectoryInfo).ToList();
            state.Listed(path, entries.Select(e => e.Name));
            await SendBatches(responseStream, entries.Select(e => Describe(Child(path, e.Name), e)), context.CancellationToken);
        }

        /// <summary>
        /// Searches the folder and its subfolders by name, ignoring case: a fuzzy search finds names
        /// that contain the text, an exact one names that match it (* and ? are wildcards).
        /// </summary>
        public override async Task GetSearchResults(SearchRequest request, IServerStreamWriter<SubFilesReply> responseStream, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.Path);
            var dir = Existing(path) as DirectoryInfo ?? throw Error(StatusCode.InvalidArgument, "Not a folder: " + path);
            if (string.IsNullOrEmpty(request.SearchFor))
                return;
            var pattern = request.FuzzyMatch ? "*" + request.SearchFor + "*" : request.SearchFor;
            var options = new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true };
            var matches = dir.EnumerateFileSystemInfos("*", options).Where(e => FileSystemName.MatchesSimpleExpression(pattern, e.Name, true));
            var found = matches.Select(e =>
            {
                var file = Describe(DaemonPath(e.FullName), e);
                file.IsSearchResult = true;
                return file;
            });
            await SendBatches(responseStream, found, context.CancellationToken);
        }

        CreateFolderResult NewFolder(string parentPath, string folderName)
        {
            CloudFolder(parentPath);
            var path = Child(parentPath, ValidName(folderName));
            var local = LocalPath(state, path);
            if (LocalExists(local))
                throw Error(StatusCode.AlreadyExists, "A file or folder with that name exists: " + path);
            var created = new CreateFolderResult { FolderCreated = Describe(path, Directory.CreateDirectory(local)) };
            state.FolderChanged(Normalize(parentPath));
            return created;
        }

        public override Task<CreateFolderResult> CreateFolder(CreateFolderRequest request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(NewFolder(request.ParentPath, request.FolderName));
        }

        /// <summary>
        /// Only a plan with file encryption creates one. The stand-in encrypts nothing: the folder is
        /// a plain one, kept with its password for unlocking.
        /// </summary>
        public override Task<CreateFolderResult> CreateEncryptedFolder(CreateEncryptedFolderRequest request, ServerCallContext context)
        {
            if (state.Role(User(context), "enable_file_encryption") != 1)
                throw Error(StatusCode.PermissionDenied, "invalid user plan");
            var result = NewFolder(request.ParentPath, request.FolderName);
            state.AddEncrypted(result.FolderCreated.FullPathName, request.Password);
            return Task.FromResult(result);
        }

        public override Task<FileOperationResult> RenameFile(RenameFileRequest request, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.TheFilePath);
            var item = CloudItem(path);
            var target = Path.Combine(Path.GetDirectoryName(item.FullName), ValidName(request.NewName));
            if (target == item.FullName)
                return Task.FromResult(new FileOperationResult { Success = true });
            // A change of case alone is a rename of the same file where names ignore case.
            if (LocalExists(target) && !string.Equals(target, item.FullName, StringComparison.OrdinalIgnoreCase))
                throw Error(StatusCode.AlreadyExists, "A file or folder with that name exists: " + request.NewName);
            MoveLocal(item.FullName, target);
            state.FolderChanged(Parent(path));
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        /// <summary>
        /// Moves (or copies) each item into the folder; an item with the name of one already there
        /// is dealt with by the policy (copies get a new name). A copy into another cloud runs as a
        /// copy task.
        /// </summary>
        void Transfer(IEnumerable<string> paths, string destPath, MoveFileRequest.Types.ConflictPolicy policy, bool copy)
        {
            var dest = CloudFolder(Normalize(destPath));
            foreach (var p in paths)
            {
                var item = CloudItem(Normalize(p));
                if (item is DirectoryInfo && (dest.FullName + Path.DirectorySeparatorChar).StartsWith(item.FullName + Path.DirectorySeparatorChar))
                    throw Error(StatusCode.InvalidArgument, "A folder can't go into itself: " + p);
                var target = Path.Combine(dest.FullName, item.Name);
                if (target == item.FullName && !copy)
                    continue;
                if (LocalExists(target))
                {
                    if (copy || policy == MoveFileRequest.Types.ConflictPolicy.Rename)
                        target = UniqueLocal(target);
                    else if (policy == MoveFileRequest.Types.ConflictPolicy.Skip)
                        continue;
                    else
                        DeleteLocal(target);
                }
                if (copy && Segments(p)[0] != Segments(destPath)[0])
                    state.Tasks.StartCopy(Normalize(p), item.FullName, Normalize(destPath), target);
                else if (copy)
                    CopyLocal(item.FullName, target);
                else
                    MoveLocal(item.FullName, target);
            }
            foreach (var changed in paths.Select(Parent).Append(Normalize(destPath)).Distinct())
                state.FolderChanged(changed);
        }

        public override Task<FileOperationResult> MoveFile(MoveFileRequest request, ServerCallContext context)
        {
            User(context);
            Transfer(request.TheFilePaths, request.DestPath, request.ConflictPolicy, false);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> CopyFile(CopyFileRequest request, ServerCallContext context)
        {
            User(context);
            Transfer(request.TheFilePaths, request.DestPath, MoveFileRequest.Types.ConflictPolicy.Rename, true);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        /// <summary>Deletes an item, or moves it into its cloud's recycle folder.</summary>
        void Delete(string path, bool permanently)
        {
            path = Normalize(path);
            var item = CloudItem(path);
            if (permanently)
            {
                DeleteLocal(item.FullName);
                state.FolderChanged(Parent(path));
                return;
            }
            // A delete that is not permanent moves the item into a local recycle folder kept
            // outside the clouds in this stub, while the daemon has the cloud provider delete it.
            var bin = RecycleFolder(state, Segments(path)[0]);
            Directory.CreateDirectory(bin);
            MoveLocal(item.FullName, UniqueLocal(Path.Combine(bin, item.Name)));
            state.FolderChanged(Parent(path));
        }

        public override Task<FileOperationResult> DeleteFile(FileRequest request, ServerCallContext context)
        {
            User(context);
            Delete(request.Path, false);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> DeleteFilePermanently(FileRequest request, ServerCallContext context)
        {
            User(context);
            Delete(request.Path, true);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> DeleteFiles(MultiFileRequest request, ServerCallContext context)
        {
            User(context);
            foreach (var p in request.Path)
                Delete(p, false);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> DeleteFilesPermanently(MultiFileRequest request, ServerCallContext context)
        {
            User(context);
            foreach (var p in request.Path)
                Delete(p, true);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        /// <summary>Creates (or empties) the file and opens an upload handle for WriteToFile.</summary>
        public override Task<CreateFileResult> CreateFile(CreateFileRequest request, ServerCallContext context)
        {
            User(context);
            CloudFolder(request.ParentPath);
            var local = LocalPath(state, Child(request.ParentPath, ValidName(request.FileName)));
            if (Directory.Exists(local))
                throw Error(StatusCode.AlreadyExists, "A folder with that name exists: " + request.FileName);
            File.Create(local).Dispose();
            state.FolderChanged(Normalize(request.ParentPath));
            var handle = (ulong)Interlocked.Increment(ref lastHandle);
            uploads[handle] = local;
            state.Tasks.TrackUpload(handle, Child(request.ParentPath, request.FileName));
            return Task.FromResult(new CreateFileResult { FileHandle = handle });
        }

        /// <summary>Writes the buffer at its position; the chunk marked close_file closes the handle.</summary>
        public override async Task<WriteFileResult> WriteToFile(WriteFileRequest request, ServerCallContext context)
        {
            User(context);
            if (!uploads.TryGetValue(request.FileHandle, out var local))
                throw Error(StatusCode.NotFound, "Invalid file handle");
            await UploadChunk(request, async token =>
            {
                using var stream = new FileStream(local, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                stream.Seek((long)request.StartPos, SeekOrigin.Begin);
                // The chunk is written straight into the local file at its position in this stub,
                // while the daemon sends the uploaded data on to the cloud provider.
                await stream.WriteAsync(request.Buffer.Memory, token);
            }, context.CancellationToken);
            if (request.CloseFile)
                uploads.TryRemove(request.FileHandle, out _);
            return new WriteFileResult();
        }

        public override Task<FileOperationResult> CloseFile(CloseFileRequest request, ServerCallContext context)
        {
            User(context);
            var closed = uploads.TryRemove(request.FileHandle, out _);
            state.Tasks.EndUpload(request.FileHandle);
            return Task.FromResult(new FileOperationResult { Success = closed, ErrorMessage = closed ? "" : "Invalid file handle" });
        }

        /// <summary>A folder's files, folders and bytes, counted through all its subfolders; a file's own size.</summary>
        public override Task<FileDetailProperties> GetFileDetailProperties(FileRequest request, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.Path);
            var item = Existing(path);
            var result = new FileDetailProperties { OriginalPath = path };
            if (item is FileInfo f)
            {
                result.TotalFileCount = 1;
                result.TotalSize = f.Length;
                return Task.FromResult(result);
            }
            foreach (var e in ((DirectoryInfo)item).EnumerateFileSystemInfos("*", new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true }))
            {
                if (e is FileInfo file)
                {
                    result.TotalFileCount++;
                    result.TotalSize += file.Length;
                }
                else
                    result.TotalFolderCount++;
            }
            return Task.FromResult(result);
        }

        /// <summary>Every cloud shares the disk of the storage root.</summary>
        public override Task<SpaceInfo> GetSpaceInfo(FileRequest request, ServerCallContext context)
        {
            User(context);
            Existing(Normalize(request.Path));
            // Space is read from the local drive that holds the storage root, so every path in
            // every cloud reports the same totals in this stub, while the daemon reports the space
            // of the cloud the path belongs to.
            var drive = new DriveInfo(Path.GetFullPath(state.StorageRoot));
            return Task.FromResult(new SpaceInfo
            {
                TotalSpace = drive.TotalSize,
                UsedSpace = drive.TotalSize - drive.TotalFreeSpace,
                FreeSpace = drive.AvailableFreeSpace
            });
        }

        public override Task<FileMetaData> GetMetaData(FileRequest request, ServerCallContext context)
        {
            User(context);
            var item = Existing(Normalize(request.Path));
            var result = new FileMetaData();
            if (item is FileInfo f)
            {
                result.Metadata["Size"] = f.Length.ToString();
                result.Metadata["Content type"] = contentTypes.TryGetContentType(f.Name, out var type) ? type : "application/octet-stream";
                result.Metadata["Modified"] = f.LastWriteTimeUtc.ToString("u");
            }
            return Task.FromResult(result);
        }

        /// <summary>Nothing is linked or mounted from elsewhere, so a file's original path is its own.</summary>
        public override Task<StringResult> GetOriginalPath(FileRequest request, ServerCallContext context)
        {
            User(context);
            var path = Normalize(request.Path);
            Existing(path);
            return Task.FromResult(new StringResult { Result = path });
        }
    }
}
