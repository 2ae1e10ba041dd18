/*
 * Describes upload tasks and the contract for listing and controlling them. Tasks can be fetched
 * all at once under a filter, or one page at a time. A page call returns the task count, the
 * overall rate, the input and output buffer totals, and the page rows together in one tuple. Tasks
 * can be paused, resumed or cancelled all at once or by a list of keys, and fatal ones cleared.
 */
namespace CloudDriveWasm.DataBase;

public class CloudDriveFileUploadInfo
{
    public string FullPathName { get; set; }
    public long Size { get; set; }
    public long TransferedBytes { get; set; }
    public string Status { get; set; }
    public string ErrorMessage { get; set; }
}

public abstract class CloudDriveFileUploadManagerBase
{
    public abstract double GlobalBPS { get; }

    public abstract int Count { get; }

    public abstract Task<List<CloudDriveFileUploadInfo>> GetUploadTasks(string filter);
    public abstract Task<(int count, double globalBPS, ulong totalInBuffer, ulong totalOutBuffer, List<CloudDriveFileUploadInfo> fileUploadInfos)> GetUploadTasks(uint itemsPerPage,
        uint pageNum, string filter);
    public abstract Task ClearFatalTasks();

    public abstract Task CancelAllTasks();
    public abstract Task PauseAllTasks();
    public abstract Task ResumeAllTasks();
    public abstract Task CancelTasks(List<string> keys);
    public abstract Task PauseTasks(List<string> keys);
    public abstract Task ResumeTasks(List<string> keys);
}
