/*
 * Holds the last download list and global transfer rate reported by CloudDriveService.
 * UpdateStatus asks the service and replaces both together, and the properties return the stored
 * values. Until the first UpdateStatus call, the list is empty and GlobalBPS is zero.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Data;

public class DownloadManager : CloudDriveFileDownloadManagerBase
{
    private double cpuUsage;
    private long totalmemory;
    private double globalBPS;
    int count;
    private CloudDriveService cloudDriveService;
    private List<CloudDriveFileDownloadInfo> fileList = new List<CloudDriveFileDownloadInfo>();

    public DownloadManager(CloudDriveService cloudDriveService)
    {
        this.cloudDriveService = cloudDriveService;
    }

    public override double GlobalBPS
    {
        get
        {
            return globalBPS;
        }
    }

    public override List<CloudDriveFileDownloadInfo> FileList
    {
        get
        {
            return fileList;
        }
    }

    public override int Count
    {
        get
        {
            return fileList.Count;
        }
    }

    public override async Task UpdateStatus()
    {
        var result = await cloudDriveService.GetDownloadFileList();
        // Swaps the list reference rather than filling the list in place, so a FileList read
        // earlier keeps the old entries.
        fileList = result.DownloadInfoList;
        globalBPS = result.GlobalBPS;
    }
}
