/*
 * Describes service status. RunState is a snapshot of CPU and memory use, cache and table counts,
 * and uptime, returned by GetRunningState. SystemStatusBase also exposes product, version and OS
 * strings. It carries the update flow, where CheckUpdate refreshes the update properties, along
 * with update and restart actions.
 */
namespace CloudDriveWasm.DataBase;

public class RunState
{
    public double CPUUsage { get; set; }
    public UInt64 MemUsage { get; set; }
    public ulong FHTableCount { get; set; }
    public ulong DirCacheCount { get; set; }
    public ulong PersistenceDirCacheCount { get; set; }
    public ulong TempFileCount { get; set; }
    public TimeSpan Uptime { get; set; }
}
public abstract class SystemStatusBase
{
    public abstract string Product { get; }
    public abstract string ProductVersion { get; }
    public abstract string CloudAPIVersion { get; }
    public abstract string OSInfo { get; }

    public abstract Task<RunState> GetRunningState();

    /// <summary>
    /// HasUpdate, NewVersion and UpdateDescription hold the last update state read, refreshed by
    /// CheckUpdate.
    /// </summary>
    public abstract bool HasUpdate { get; }
    public abstract Version NewVersion { get; }
    public abstract string UpdateDescription { get; }

    public abstract Task CheckUpdate();
    public abstract Task DoUpdate();

    public abstract Task RestartService();
}
