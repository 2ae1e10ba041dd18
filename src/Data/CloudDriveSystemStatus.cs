/*
 * Adapts CloudDriveService calls to the SystemStatusBase contract used for status and update
 * screens. Instances come only from CreateSystemStatus, which awaits UpdateSystemStatus before
 * returning. That way the cached runtime info and update result are filled before any property
 * reads them. Running figures are not cached: GetRunningState fetches them on every call.
 * CheckUpdate replaces the cached update result, while DoUpdate and RestartService only forward
 * the call and leave both caches untouched.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Data
{
    public class CloudDriveSystemStatus : SystemStatusBase
    {
        private CloudDriveService cloudDriveService;
        private RuntimeInfo runtimeInfo;
        private UpdateResult updateResult;
        /// <summary>
        /// Private so callers must use CreateSystemStatus, which fills the caches before returning.
        /// </summary>
        private CloudDriveSystemStatus(CloudDriveService cds)
        {
            cloudDriveService = cds;
        }

        public static async Task<CloudDriveSystemStatus> CreateSystemStatus(CloudDriveService cds)
        {
            var ss = new CloudDriveSystemStatus(cds);
            await ss.UpdateSystemStatus();
            return ss;
        }

        public async Task UpdateSystemStatus()
        {
            // Product, version, API version, OS info and the last known update state come from
            // here; running figures are fetched live in GetRunningState.
            runtimeInfo = await cloudDriveService.GetRuntimeInfo();
            updateResult = await cloudDriveService.HasUpdate();
        }

        public override async Task<RunState> GetRunningState()
        {
            var info = await cloudDriveService.GetRunningInfo();
            // Converts units from the service: MemUsageKB times 1024 gives bytes, so 2048 KB
            // becomes 2,097,152. Uptime seconds become a TimeSpan, so 3600 becomes one hour.
            return new RunState()
            {
                CPUUsage = info.CpuUsage,
                MemUsage = info.MemUsageKB * 1024,
                Uptime = TimeSpan.FromSeconds(info.Uptime),
                DirCacheCount = info.DirCacheCount,
                PersistenceDirCacheCount = info.DbDirCacheCount,
                FHTableCount = info.FhTableCount,
                TempFileCount = info.TempFileCount
            };
        }

        public override async Task CheckUpdate()
        {
            updateResult = await cloudDriveService.CheckUpdate();
        }

        public override async Task DoUpdate()
        {
            await cloudDriveService.DoUpdate();
        }

        public override async Task RestartService()
        {
            await cloudDriveService.RestartService();
        }

        /// <summary>
        /// Reads the cache filled by UpdateSystemStatus; the null-conditional gives null if
        /// runtimeInfo was never set.
        /// </summary>
        public override string? Product => runtimeInfo?.ProductName;

        public override string? ProductVersion => runtimeInfo?.ProductVersion;

        public override string? CloudAPIVersion => runtimeInfo?.CloudAPIVersion;

        public override string? OSInfo => runtimeInfo?.OsInfo;

        public override bool HasUpdate => updateResult?.HasUpdate ?? false;

        /// <summary>
        /// TryParse fails on a null or malformed string and then yields null; "2.1.3" parses to
        /// major 2, minor 1, build 3.
        /// </summary>
        public override Version NewVersion => Version.TryParse(updateResult?.NewVersion, out var v) ? v : null;

        public override string UpdateDescription => updateResult?.Description;
    }
}
