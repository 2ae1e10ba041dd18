// Part of the daemon stand-in: each account's backups, their settings and what their runners report.
using CloudDriveSrv.Protos;

namespace CloudDriveServer
{
    public partial class StandInState
    {
        /// <summary>One backup: its settings as the app sent them and the state its runner reports (lock the job to read or change it).</summary>
        public class BackupJob
        {
            public Backup Backup;
            public BackupStatus.Types.Status Status = BackupStatus.Types.Status.Idle;
            public string StatusMessage = "";
            public BackupStatus.Types.FileWatchStatus WatcherStatus = BackupStatus.Types.FileWatchStatus.WatcherDisabled;
            public string WatcherStatusMessage = "";
            public List<TaskError> Errors = new();
            /// <summary>Cancels the running runner; null while none runs.</summary>
            public CancellationTokenSource Stop;
            /// <summary>The last runner started; the next one waits for it to end.</summary>
            public Task Runner = Task.CompletedTask;
            /// <summary>Released to make the runner walk through the source again.</summary>
            public SemaphoreSlim Wake = new(0, 1);

            public BackupStatus ToStatus()
            {
                lock (this)
                {
                    var status = new BackupStatus
                    {
                        Backup = Backup.Clone(),
                        Status = Status,
                        StatusMessage = StatusMessage,
                        WatcherStatus = WatcherStatus,
                        WatcherStatusMessage = WatcherStatusMessage
                    };
                    status.Errors.AddRange(Errors);
                    return status;
                }
            }
        }

        readonly Dictionary<Account, List<BackupJob>> backups = new();

        List<BackupJob> BackupList(Account account)
        {
            if (!backups.TryGetValue(account, out var list))
                backups[account] = list = new List<BackupJob>();
            return list;
        }

        public List<BackupJob> Backups(Account account)
        {
            lock (gate)
                return BackupList(account).ToList();
        }

        public BackupJob FindBackup(Account account, string sourcePath)
        {
            lock (gate)
                return BackupList(account).FirstOrDefault(b => b.Backup.SourcePath == sourcePath);
        }

        /// <summary>
        /// The plan's max_backups: a role without a value has no limit, an account without the role
        /// may have none.
        /// </summary>
        public bool CanAddBackup(Account account)
        {
            lock (gate)
                return account.Roles.TryGetValue("max_backups", out var max) && (max == null || BackupList(account).Count < max);
        }

        /// <summary>False when the plan allows no more backups.</summary>
        public bool AddBackup(Account account, BackupJob job)
        {
            lock (gate)
            {
                if (!CanAddBackup(account))
                    return false;
                BackupList(account).Add(job);
                return true;
            }
        }

        public BackupJob RemoveBackup(Account account, string sourcePath)
        {
            lock (gate)
            {
                var job = FindBackup(account, sourcePath);
                if (job != null)
                    BackupList(account).Remove(job);
                return job;
            }
        }
    }
}
