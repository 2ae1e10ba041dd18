/*
 * Plain settings record holding tuning values, paths, lists, speed limits, update channel, device
 * name and log levels, with no logic or validation of its own. The alias makes LogLevel in this
 * file mean the protobuf enum, so the three log-level properties use the service's enum.
 */
using CloudDriveSrv.Protos;
using Grpc.Core;
using Grpc.Net.Client;
using LogLevel = CloudDriveSrv.Protos.LogLevel;

namespace CloudDriveWasm.Data
{
    public class SystemSettings
    {
        public SystemSettings()
        {
        }

        public ulong DirCacheTimeToLiveSecs { get; set; }
        public ulong MaxPreProcessTasks { get; set; }
        public ulong MaxProcessTasks { get; set; }
        public string TempFileLocation { get; set; }
        public ulong UploadDelaySecs { get; set; }
        public List<string> ProcessBlackList { get; set; }
        public List<string> UploadIgnoredExtensions { get; set; }
        public double MaxDownloadSpeedKBytesPerSecond { get; set; }
        public double MaxUploadSpeedKBytesPerSecond { get; set; }
        public UpdateChannel UpdateChannel { get; set; }
        public string DeviceName { get; set; }
        public bool DirCachePersistence { get; set; }
        public LogLevel FileLogLevel { get; set; }
        public LogLevel TerminalLogLevel { get; set; }
        public LogLevel BackupLogLevel { get; set; }
    }
}
