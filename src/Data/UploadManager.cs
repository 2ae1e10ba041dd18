/*
 * Forwards upload-task control to CloudDriveService. Only the paged GetUploadTasks records a task
 * count, so Count reflects the most recent paged query.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Data
{
    public class UploadManager:CloudDriveFileUploadManagerBase
    {
        private double globalBPS;
        private CloudDriveService cloudDriveService;
        public override double GlobalBPS=>globalBPS;

        public UploadManager(CloudDriveService cloudDriveService)
        {
            this.cloudDriveService = cloudDriveService;
        }

        /// <summary>
        /// Starts at 0 and changes only when the paged query runs; the filter-only overload leaves
        /// it untouched.
        /// </summary>
        private int count = 0;
        public override int Count => count;

        public override async Task CancelAllTasks()
        {
            await cloudDriveService.CancelAllUploadTasks();
        }

        public override async Task CancelTasks(List<string> keys)
        {
            await cloudDriveService.CancelUploadTasks(keys);
        }

        /// <summary>
        /// The service has no call of its own for this: the failed tasks are found in the full list
        /// and cancelled by key.
        /// </summary>
        public override async Task ClearFatalTasks()
        {
            var tasks = await GetUploadTasks("");
            // Status is matched by substring and FullPathName serves as the task key. When nothing
            // matches, an empty list is passed to the cancel call.
            await cloudDriveService.CancelUploadTasks(tasks.Where(x => x.Status.Contains("FatalError")).Select(x => x.FullPathName).ToList());
        }

        public override async Task<List<CloudDriveFileUploadInfo>> GetUploadTasks(string filter)
        {
            // This overload asks for every task matching the filter, with page size 0 and page 0.
            var ret = await cloudDriveService.GetUploadTasks(true, 0, 0, filter);
            // Only the task list in the fifth item is kept; the count and speed values are dropped
            // and count is not updated.
            return ret.Item5;
        }

        public override async Task<(int count, double globalBPS, ulong totalInBuffer, ulong totalOutBuffer, List<CloudDriveFileUploadInfo> fileUploadInfos)> GetUploadTasks(uint itemsPerPage, uint pageNum,
            string filter)
        {
            // Unlike the filter-only overload, this passes false with the caller's page size and
            // page number.
            var ret= await cloudDriveService.GetUploadTasks(false, itemsPerPage, pageNum, filter);
            // The first item of the result is stored as the total that Count reports.
            count = ret.Item1;
            return ret;
        }

        public override async Task PauseAllTasks()
        {
            await cloudDriveService.PauseAllUploadTasks();
        }

        public override async Task PauseTasks(List<string> keys)
        {
            await cloudDriveService.PauseUploadTasks(keys);
        }

        public override async Task ResumeAllTasks()
        {
            await cloudDriveService.ResumeAllUploadTasks();
        }

        public override async Task ResumeTasks(List<string> keys)
        {
            await cloudDriveService.ResumeUploadTasks(keys);
        }
    }
}
