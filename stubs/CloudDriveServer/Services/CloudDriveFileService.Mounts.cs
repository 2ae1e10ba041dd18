// Part of the daemon stand-in: mount points (kept in memory; Mount and Unmount only record the state) and the local folders of this machine.
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        /// <summary>The plan's limit on a count: a role without a value sets none.</summary>
        bool UnderLimit(StandInState.Account account, string role, int count) =>
            state.Role(account, role) is not int max || count < max;

        static MountPoint FindMountPoint(List<MountPoint> list, string mountPoint) =>
            list.FirstOrDefault(m => m.MountPoint_ == mountPoint) ?? throw Error(StatusCode.NotFound, "Mount point not found: " + mountPoint);

        /// <summary>Sets a mount point's options; the source must be a folder of the clouds.</summary>
        void SetOptions(MountPoint point, MountOption option)
        {
            if (string.IsNullOrWhiteSpace(option.MountPoint))
                throw Error(StatusCode.InvalidArgument, "Mount point is required");
            var source = Normalize(option.SourceDir);
            if (Existing(source) is not DirectoryInfo)
                throw Error(StatusCode.InvalidArgument, "Not a folder: " + source);
            point.MountPoint_ = option.MountPoint;
            point.SourceDir = source;
            point.LocalMount = option.LocalMount;
            point.ReadOnly = option.ReadOnly;
            point.AutoMount = option.AutoMount;
            point.Uid = option.Uid;
            point.Gid = option.Gid;
            point.Permissions = option.Permissions;
        }

        public override Task<FileOperationResult> CanAddMoreMountPoints(Empty request, ServerCallContext context)
        {
            var account = User(context);
            return Task.FromResult(new FileOperationResult { Success = state.ChangeMountPoints(account, list => UnderLimit(account, "max_local_mounts", list.Count)) });
        }

        public override Task<GetMountPointsResult> GetMountPoints(Empty request, ServerCallContext context)
        {
            var result = new GetMountPointsResult();
            state.ChangeMountPoints(User(context), list =>
            {
                result.MountPoints.AddRange(list.Select(m => m.Clone()));
                return true;
            });
            return Task.FromResult(result);
        }

        /// <summary>Adds the mount point and mounts it.</summary>
        public override Task<MountPointResult> AddMountPoint(MountOption request, ServerCallContext context)
        {
            var account = User(context);
            var point = new MountPoint { IsMounted = true };
            SetOptions(point, request);
            state.ChangeMountPoints(account, list =>
            {
                if (!UnderLimit(account, "max_local_mounts", list.Count))
                    throw Error(StatusCode.PermissionDenied, "invalid user plan");
                if (list.Any(m => m.MountPoint_ == point.MountPoint_))
                    throw Error(StatusCode.AlreadyExists, "Mount point is in use: " + point.MountPoint_);
                list.Add(point);
                return true;
            });
            return Task.FromResult(new MountPointResult { Success = true });
        }

        public override Task<MountPointResult> RemoveMountPoint(MountPointRequest request, ServerCallContext context)
        {
            state.ChangeMountPoints(User(context), list => list.Remove(FindMountPoint(list, request.MountPoint)));
            return Task.FromResult(new MountPointResult { Success = true });
        }

        public override Task<MountPointResult> Mount(MountPointRequest request, ServerCallContext context)
        {
            state.ChangeMountPoints(User(context), list => FindMountPoint(list, request.MountPoint).IsMounted = true);
            return Task.FromResult(new MountPointResult { Success = true });
        }

        public override Task<MountPointResult> Unmount(MountPointRequest request, ServerCallContext context)
        {
            state.ChangeMountPoints(User(context), list => FindMountPoint(list, request.MountPoint).IsMounted = false);
            return Task.FromResult(new MountPointResult { Success = true });
        }

        /// <summary>The mount point named in the request takes the new options, its mount state stays.</summary>
        public override Task<MountPointResult> UpdateMountPoint(UpdateMountPointRequest request, ServerCallContext context)
        {
            state.ChangeMountPoints(User(context), list =>
            {
                var point = FindMountPoint(list, request.MountPoint);
                if (list.Any(m => m != point && m.MountPoint_ == request.NewMountOption.MountPoint))
                    throw Error(StatusCode.AlreadyExists, "Mount point is in use: " + request.NewMountOption.MountPoint);
                SetOptions(point, request.NewMountOption);
                return true;
            });
            return Task.FromResult(new MountPointResult { Success = true });
        }

        /// <summary>Drive letters are Windows's; they are the ones no drive or mount point uses.</summary>
        List<string> AvailableDriveLetters(StandInState.Account account)
        {
            if (!OperatingSystem.IsWindows())
                return new List<string>();
            var used = DriveInfo.GetDrives().Select(d => d.Name.Substring(0, 2).ToUpperInvariant())
                .Concat(state.ChangeMountPoints(account, list => list.Select(m => m.MountPoint_.ToUpperInvariant()).ToList()));
            return Enumerable.Range('C', 'Z' - 'C' + 1).Select(c => (char)c + ":").Except(used).ToList();
        }

        public override Task<GetAvailableDriveLettersResult> GetAvailableDriveLetters(Empty request, ServerCallContext context)
        {
            var result = new GetAvailableDriveLettersResult();
            result.DriveLetters.AddRange(AvailableDriveLetters(User(context)));
            return Task.FromResult(result);
        }

        public override Task<HasDriveLettersResult> HasDriveLetters(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new HasDriveLettersResult { HasDriveLetters = OperatingSystem.IsWindows() });
        }

        /// <summary>Nothing is really mounted, so the stand-in records either drive type.</summary>
        public override Task<BoolResult> CanMountBothLocalAndCloud(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new BoolResult { Result = true });
        }

        /// <summary>
        /// The folders (and files, unless folder_only) in a folder of this machine, as full paths.
        /// On Windows "/" lists the drives, and the free drive letters ("X:") when asked; nothing is
        /// really mounted, so there are no cloud drives to add.
        /// </summary>
        public override async Task LocalGetSubFiles(LocalGetSubFilesRequest request, IServerStreamWriter<LocalGetSubFilesResult> responseStream, ServerCallContext context)
        {
            var account = User(context);
            var parent = string.IsNullOrEmpty(request.ParentFolder) ? "/" : request.ParentFolder;
            var result = new LocalGetSubFilesResult();
            if (OperatingSystem.IsWindows() && parent == "/")
            {
                result.SubFiles.AddRange(DriveInfo.GetDrives().Select(d => d.Name));
                if (request.IncludeAvailableDrive)
                    result.SubFiles.AddRange(AvailableDriveLetters(account));
            }
            else
            {
                var dir = new DirectoryInfo(parent);
                if (!dir.Exists)
                    throw Error(StatusCode.NotFound, "Folder not found: " + parent);
                var entries = request.FolderOnly ? dir.EnumerateDirectories() : dir.EnumerateFileSystemInfos();
                result.SubFiles.AddRange(entries.Select(e => e.FullName));
            }
            await responseStream.WriteAsync(result);
        }
    }
}
