/*
 * Describes mount settings and the contract for storing and applying them. MountInfo is serialized
 * with System.Text.Json, except IsMounted and MountFailedReason, which are runtime state marked
 * JsonIgnore. MountDataBase keeps mounts keyed by int. It adds, removes and updates them, mounts
 * or unmounts them, and reports drive-letter support and free letters.
 */
using System.Text.Json.Serialization;

namespace CloudDriveWasm.DataBase;

public class MountInfo
{
    private string _name;
    /// <summary>
    /// Without a stored name, the display name comes from RootPath: an empty path or "/" gives
    /// "CloudDrive", and any other path gives its last segment, so "/media/photos" gives "photos".
    /// A trailing slash, as in "/media/", makes Path.GetFileName return an empty string.
    /// </summary>
    public string Name
    {
        get
        {
            if (string.IsNullOrEmpty(_name))
            {
                if (string.IsNullOrEmpty(RootPath) || RootPath == "/")
                {
                    return "CloudDrive";
                }
                else
                {
                    return Path.GetFileName(RootPath);
                }
            }

            return _name;
        }
        set => _name = value;
    }

    public int Index { get; set; }
    public string RootPath { get; set; } = "";
    
    [JsonIgnore]
    public bool IsMounted { get; set; }
    
    [JsonIgnore]
    public string MountFailedReason { get; set; }

    public bool ReadOnly { get; set; }
    public bool AutoMount { get; set; } = true;
    public string MountPoint { get; set; }
    public long Uid { get; set; } = 0;
    public long Gid { get; set; } = 0;
    public string Permissions { get; set; } = "0755";
    public MountDriveType DriveType { get; set; } = MountDriveType.Network;
}

public abstract class MountDataBase
{
    public abstract Task<Dictionary<int, MountInfo>> GetMountInfos();
    public abstract Task<bool> AddMountInfo(MountInfo mountInfo);
    public abstract Task<bool> RemoveMountInfo(MountInfo mountInfo);
    public abstract Task<bool> UpdateMountInfo(string mountPoint, MountInfo newMountInfo, bool mountAfterUpdate);
    public abstract Task<bool> Mount(MountInfo mountInfo);
    public abstract Task<bool> UnMount(MountInfo mountInfo);

    public abstract Task<bool> HasDriveLetters();
    public abstract Task<bool> CanMountBothLocalAndNetwork();

    public abstract Task<List<char>> GetAvailableDriveLetters();
}
