/*
 * A system task manager that always reports a count of zero.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Data
{
    public class SystemTaskManager : CloudDriveSystemTaskManagerBase
    {
        private CloudDriveService cloudDriveService;
        public SystemTaskManager(CloudDriveService cloudDriveService)
        {
            this.cloudDriveService = cloudDriveService;
        }

        public override int Count => 0;
    }
}
