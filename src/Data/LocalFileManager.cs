/*
 * Adapts the local file manager to CloudDriveService. All three reading calls go through
 * LocalGetSubFiles with different flags, while renaming and creating folders throw.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using System;

namespace CloudDriveWasm.Data
{
    public class LocalFileManager : LocalFileManagerBase
    {
        private CloudDriveService cloudDriveService;

        public LocalFileManager(CloudDriveService cloudDriveService)
        {
            this.cloudDriveService = cloudDriveService;
        }

        public override async Task<List<string>> GetFileSystemEntries(string parentPath)
        {
            // Differs from GetSubFolders only in passing false instead of true as the first flag.
            return await cloudDriveService.LocalGetSubFiles(parentPath, false, false, false);
        }

        public override async Task<List<string>> GetSubFolders(string parentPath)
        {
            return await cloudDriveService.LocalGetSubFiles(parentPath, true, false, false);
        }

        public override async Task<List<string>> GetVolumes(bool loadCloudDirve, bool loadUnavailableDrive)
        {
            // Volumes are read as the entries under "/", with the two drive flags passed straight
            // through.
            return await cloudDriveService.LocalGetSubFiles("/", true, loadCloudDirve, loadUnavailableDrive);
        }

        /// <summary>
        /// The service has no calls for renaming or creating local folders.
        /// </summary>
        public override Task<string> Rename(string path, string newName)
        {
            // LocalFolderTreeItem.Rename and CreateFolder therefore fail with this exception
            // rather than returning false or null.
            throw new NotSupportedException();
        }

        public override Task<string> CreateFolder(string parentPath, string folderName)
        {
            throw new NotSupportedException();
        }
    }

}
