// Part of the daemon stand-in: each account's mount points and the settings of the cloud accounts.
using CloudDriveSrv.Protos;

namespace CloudDriveServer
{
    public partial class StandInState
    {
        readonly Dictionary<Account, List<MountPoint>> mountPoints = new();
        /// <summary>Each cloud account's settings, by its folder name ("Cloud@user").</summary>
        readonly Dictionary<string, CloudAPIConfig> cloudConfigs = new();

        /// <summary>Runs a look at or change of the account's mount points under the state's lock.</summary>
        public T ChangeMountPoints<T>(Account account, Func<List<MountPoint>, T> change)
        {
            lock (gate)
            {
                if (!mountPoints.TryGetValue(account, out var list))
                    mountPoints[account] = list = new List<MountPoint>();
                return change(list);
            }
        }

        /// <summary>Runs a look at or change of the clouds (their folders and settings) under the state's lock.</summary>
        public T ChangeClouds<T>(Func<Dictionary<string, CloudAPIConfig>, T> change)
        {
            lock (gate)
                return change(cloudConfigs);
        }
    }
}
