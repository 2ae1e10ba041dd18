/*
 * Contract for browsing and changing the local file system: listing volumes, subfolders and
 * entries as path strings, renaming, and creating folders, with string results.
 */
namespace CloudDriveWasm.DataBase;

public abstract class LocalFileManagerBase
{
    public abstract Task<List<string>> GetVolumes(bool loadCloudDirve, bool loadUnavailableDrive);
    public abstract Task<List<string>> GetSubFolders(string parentPath);
    public abstract Task<List<string>> GetFileSystemEntries(string parentPath);

    public abstract Task<string> Rename(string path, string newName);
    
    public abstract Task<string> CreateFolder(string parentPath, string folderName);
}
