/*
 * Defines download status data and its manager contract: one CloudDriveFileDownloadInfo per file,
 * a CloudDriveFileDownloadsResult bundling that list with an overall rate, and a manager base
 * whose properties expose the state loaded by UpdateStatus.
 */
namespace CloudDriveWasm.DataBase;

public class CloudDriveFileDownloadInfo
{
    public string FilePath { get; set; }
    public long FileLength { get; set; }
    public long TotalBufferUsed { get; set; }
    public string DownloadThreadCount { get; set; }
    public List<string> Processes { get; set; }
    public string DetailInfo { get; set; }
    public string LastErrorMessage { get; set; }
}

public class CloudDriveFileDownloadsResult
{
    public double GlobalBPS { get; set; }
    public List<CloudDriveFileDownloadInfo> DownloadInfoList { get; set; }
}

public abstract class CloudDriveFileDownloadManagerBase
{
    public abstract double GlobalBPS { get; }
    public abstract List<CloudDriveFileDownloadInfo> FileList { get; }

    public abstract int Count { get; }

    public abstract Task UpdateStatus();
}
