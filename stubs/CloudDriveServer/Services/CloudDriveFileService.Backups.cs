// Part of the daemon stand-in: the backup calls, and the runners that copy a source folder's files to its destination folders.
using System.Text.RegularExpressions;
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using StringValue = CloudDriveSrv.Protos.StringValue;
using BackupJob = CloudDriveServer.StandInState.BackupJob;
using RunStatus = CloudDriveSrv.Protos.BackupStatus.Types.Status;
using WatchStatus = CloudDriveSrv.Protos.BackupStatus.Types.FileWatchStatus;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        public override Task<BackupList> BackupGetAll(Empty request, ServerCallContext context)
        {
            var result = new BackupList();
            result.Backups.AddRange(state.Backups(User(context)).Select(b => b.ToStatus()));
            return Task.FromResult(result);
        }

        BackupJob FoundBackup(ServerCallContext context, string sourcePath) =>
            state.FindBackup(User(context), sourcePath) ?? throw Error(StatusCode.NotFound, "No backup of " + sourcePath);

        public override Task<BackupStatus> BackupGetStatus(StringValue request, ServerCallContext context) =>
            Task.FromResult(FoundBackup(context, request.Value).ToStatus());

        public override Task<FileOperationResult> CanAddMoreBackups(Empty request, ServerCallContext context) =>
            Task.FromResult(new FileOperationResult { Success = state.CanAddBackup(User(context)) });

        /// <summary>
        /// The source is a folder inside a cloud and each destination a folder path inside a cloud
        /// (made when the backup runs), neither inside the other; the paths are kept normalized.
        /// </summary>
        Backup Checked(Backup backup)
        {
            backup = backup.Clone();
            backup.SourcePath = Normalize(backup.SourcePath);
            CloudFolder(backup.SourcePath);
            foreach (var d in backup.Destinations)
            {
                d.DestinationPath = Normalize(d.DestinationPath);
                if (Segments(d.DestinationPath).Length == 0)
                    throw Error(StatusCode.InvalidArgument, "A destination must be inside a cloud: " + d.DestinationPath);
                if ((d.DestinationPath + "/").StartsWith(backup.SourcePath + "/") || (backup.SourcePath + "/").StartsWith(d.DestinationPath + "/"))
                    throw Error(StatusCode.InvalidArgument, "A destination can't hold or lie in the source: " + d.DestinationPath);
            }
            return backup;
        }

        public override Task<Empty> BackupAdd(Backup request, ServerCallContext context)
        {
            var user = User(context);
            var backup = Checked(request);
            if (state.FindBackup(user, backup.SourcePath) != null)
                throw Error(StatusCode.AlreadyExists, "A backup of this source exists: " + backup.SourcePath);
            var job = new BackupJob { Backup = backup };
            if (!state.AddBackup(user, job))
                throw Error(StatusCode.PermissionDenied, "You can't add more backups at current plan");
            Restart(state, job);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> BackupUpdate(Backup request, ServerCallContext context)
        {
            var backup = Checked(request);
            var job = FoundBackup(context, backup.SourcePath);
            lock (job)
                job.Backup = backup;
            Restart(state, job);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> BackupRemove(StringValue request, ServerCallContext context)
        {
            var job = state.RemoveBackup(User(context), request.Value) ?? throw Error(StatusCode.NotFound, "No backup of " + request.Value);
            lock (job)
                job.Stop?.Cancel();
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> BackupSetEnabled(BackupSetEnabledRequest request, ServerCallContext context)
        {
            var job = FoundBackup(context, request.SourcePath);
            lock (job)
                job.Backup.IsEnabled = request.IsEnabled;
            Restart(state, job);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> BackupRestartWalkingThrough(StringValue request, ServerCallContext context)
        {
            var job = FoundBackup(context, request.Value);
            lock (job)
                if (!job.Backup.IsEnabled)
                    throw Error(StatusCode.FailedPrecondition, "The backup is stopped: " + request.Value);
            WakeUp(job);
            return Task.FromResult(new Empty());
        }

        static void WakeUp(BackupJob job)
        {
            try
            {
                job.Wake.Release();
            }
            catch (SemaphoreFullException)
            {
                // A walk is already due.
            }
        }

        /// <summary>A stopped runner reports nothing more, so what Restart set stays.</summary>
        static void Report(BackupJob job, RunStatus status, string message, CancellationToken token)
        {
            lock (job)
            {
                if (token.IsCancellationRequested)
                    return;
                job.Status = status;
                job.StatusMessage = message;
            }
        }

        static void ReportWatcher(BackupJob job, WatchStatus status, string message, CancellationToken token)
        {
            lock (job)
            {
                if (token.IsCancellationRequested)
                    return;
                job.WatcherStatus = status;
                job.WatcherStatusMessage = message;
            }
        }

        static void AddError(BackupJob job, string message)
        {
            lock (job)
                job.Errors.Add(new TaskError { Time = Timestamp.FromDateTime(DateTime.UtcNow), Message = message });
        }

        /// <summary>Stops the backup's runner and, when the backup is enabled, starts a new one with its settings.</summary>
        static void Restart(StandInState state, BackupJob job)
        {
            lock (job)
            {
                job.Stop?.Cancel();
                job.Stop = null;
                job.Status = job.Backup.IsEnabled ? RunStatus.Idle : RunStatus.Disabled;
                job.StatusMessage = "";
                job.WatcherStatus = WatchStatus.WatcherDisabled;
                job.WatcherStatusMessage = "";
                if (!job.Backup.IsEnabled)
                    return;
                var stop = job.Stop = new CancellationTokenSource();
                var previous = job.Runner;
                var backup = job.Backup.Clone();
                job.Runner = Task.Run(async () =>
                {
                    await previous;
                    await Run(state, job, backup, stop.Token);
                });
            }
        }

        /// <summary>
        /// Walks through the source, then again whenever the watcher sees a change, the scan
        /// interval passes, a time schedule comes or the app asks, until stopped.
        /// </summary>
        static async Task Run(StandInState state, BackupJob job, Backup backup, CancellationToken token)
        {
            try
            {
                while (job.Wake.CurrentCount > 0)
                    job.Wake.Wait(token);
                using var watcher = Watch(state, job, backup, token);
                while (true)
                {
                    Walk(state, job, backup, token);
                    await job.Wake.WaitAsync(UntilNextWalk(backup), token);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        static TimeSpan UntilNextWalk(Backup backup)
        {
            var now = DateTime.Now;
            var waits = new List<TimeSpan>();
            if (backup.WalkingThroughIntervalSecs > 0)
                waits.Add(TimeSpan.FromSeconds(backup.WalkingThroughIntervalSecs));
            if (backup.IsTimeSchedulesEnabled)
                waits.AddRange(backup.TimeSchedules.Where(s => s.IsEnabled).SelectMany(s => Enumerable.Range(0, 8)
                    .Select(day => now.Date.AddDays(day).Add(new TimeSpan((int)s.Hour, (int)s.Minute, (int)s.Second)))
                    .Where(t => t > now && (s.DaysOfWeek == null || s.DaysOfWeek.DaysOfWeek_.Contains((uint)t.DayOfWeek)))
                    .Select(t => t - now)));
            return waits.Count == 0 ? Timeout.InfiniteTimeSpan : TimeSpan.FromMilliseconds(Math.Min(waits.Min().TotalMilliseconds, int.MaxValue - 1));
        }

        /// <summary>With file system watch on, a change under the source wakes the runner.</summary>
        static FileSystemWatcher Watch(StandInState state, BackupJob job, Backup backup, CancellationToken token)
        {
            if (!backup.FileSystemWatchEnabled)
            {
                ReportWatcher(job, WatchStatus.WatcherDisabled, "", token);
                return null;
            }
            try
            {
                var watcher = new FileSystemWatcher(LocalPath(state, backup.SourcePath)) { IncludeSubdirectories = true };
                watcher.Created += (_, _) => WakeUp(job);
                watcher.Changed += (_, _) => WakeUp(job);
                watcher.Deleted += (_, _) => WakeUp(job);
                watcher.Renamed += (_, _) => WakeUp(job);
                watcher.EnableRaisingEvents = true;
                ReportWatcher(job, WatchStatus.Watching, "Watching " + backup.SourcePath, token);
                return watcher;
            }
            catch (Exception e)
            {
                ReportWatcher(job, WatchStatus.WatcherError, e.Message, token);
                return null;
            }
        }

        static IEnumerable<string> Items(string list) => list.Split(',').Select(x => x.Trim().TrimStart('.')).Where(x => x.Length > 0);

        /// <summary>Whether a rule's pattern matches a file (with its size) or a folder (size null).</summary>
        static bool Matches(FileBackupRule rule, string name, long? size)
        {
            if (rule.HasRegex)
                return Regex.IsMatch(name, rule.Regex);
            if (rule.HasExtensions)
                return Items(rule.Extensions).Contains(Path.GetExtension(name).TrimStart('.'), StringComparer.OrdinalIgnoreCase);
            if (rule.HasFileNames)
                return Items(rule.FileNames).Contains(name, StringComparer.OrdinalIgnoreCase);
            return rule.HasMinSize && size >= (long)rule.MinSize;
        }

        /// <summary>
        /// The enabled filter rules (for a folder only those that apply to folders): a black-list
        /// match leaves the item out; with white-list rules, only an item one of them matches is in.
        /// </summary>
        static bool Included(Backup backup, string name, long? size)
        {
            var rules = backup.FileBackupRules.Where(r => r.IsEnabled && (size != null || r.ApplyToFolder && !r.HasMinSize)).ToList();
            if (rules.Any(r => r.IsBlackList && Matches(r, name, size)))
                return false;
            var white = rules.Where(r => !r.IsBlackList).ToList();
            return white.Count == 0 || white.Any(r => Matches(r, name, size));
        }

        static IEnumerable<FileInfo> SourceFiles(Backup backup, DirectoryInfo folder)
        {
            foreach (var entry in folder.EnumerateFileSystemInfos())
            {
                if (entry is DirectoryInfo sub)
                {
                    if (Included(backup, sub.Name, null))
                        foreach (var f in SourceFiles(backup, sub))
                            yield return f;
                }
                else if (Included(backup, entry.Name, ((FileInfo)entry).Length))
                    yield return (FileInfo)entry;
            }
        }

        /// <summary>
        /// One walk through the source: each file goes to every enabled destination (a copy that
        /// is there stays when the replace rule skips, or when its size and time match), then the
        /// completion rule may delete it from the source, and the delete rule acts on destination
        /// files whose source is gone. Counts are reported as it goes; failures go to the errors.
        /// </summary>
        static void Walk(StandInState state, BackupJob job, Backup backup, CancellationToken token)
        {
            int found = 0, copied = 0, upToDate = 0, removed = 0;
            string Counts() => $"{found} files found, {copied} copied, {upToDate} up to date, {removed} removed from destinations";
            try
            {
                var source = new DirectoryInfo(LocalPath(state, backup.SourcePath));
                if (!source.Exists)
                    throw new DirectoryNotFoundException("Source folder not found: " + backup.SourcePath);
                var dests = backup.Destinations.Where(d => d.IsEnabled).ToList();
                Report(job, RunStatus.WalkingThrough, "Scanning " + backup.SourcePath, token);
                foreach (var file in SourceFiles(backup, source).ToList())
                {
                    token.ThrowIfCancellationRequested();
                    found++;
                    var relative = Path.GetRelativePath(source.FullName, file.FullName);
                    var done = true;
                    foreach (var dest in dests)
                    {
                        try
                        {
                            var target = new FileInfo(Path.Combine(LocalPath(state, dest.DestinationPath), relative));
                            if (target.Exists && (backup.FileReplaceRule == FileReplaceRule.Skip || target.Length == file.Length && target.LastWriteTimeUtc == file.LastWriteTimeUtc))
                            {
                                upToDate++;
                                continue;
                            }
                            Directory.CreateDirectory(target.DirectoryName);
                            file.CopyTo(target.FullName, true);
                            File.SetLastWriteTimeUtc(target.FullName, file.LastWriteTimeUtc);
                            copied++;
                        }
                        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is RpcException)
                        {
                            done = false;
                            AddError(job, $"{backup.SourcePath}/{relative} to {dest.DestinationPath}: {e.Message}");
                        }
                    }
                    if (done && dests.Count > 0 && backup.FileCompletionRule != FileCompletionRule.None)
                        file.Delete();
                    Report(job, RunStatus.WalkingThrough, Counts(), token);
                }
                if (backup.FileCompletionRule == FileCompletionRule.DeleteSourceAndEmptyFolder)
                    foreach (var folder in source.EnumerateDirectories("*", SearchOption.AllDirectories).OrderByDescending(d => d.FullName.Length).ToList())
                        if (!folder.EnumerateFileSystemInfos().Any())
                            folder.Delete();
                if (backup.FileCompletionRule == FileCompletionRule.None && backup.FileDeleteRule != FileDeleteRule.Keep)
                    foreach (var dest in dests)
                    {
                        var destFolder = new DirectoryInfo(LocalPath(state, dest.DestinationPath));
                        if (!destFolder.Exists)
                            continue;
                        foreach (var copy in destFolder.EnumerateFiles("*", SearchOption.AllDirectories).ToList())
                        {
                            var relative = Path.GetRelativePath(destFolder.FullName, copy.FullName);
                            if (File.Exists(Path.Combine(source.FullName, relative)))
                                continue;
                            if (backup.FileDeleteRule == FileDeleteRule.Recycle)
                            {
                                var bin = RecycleFolder(state, Segments(dest.DestinationPath)[0]);
                                Directory.CreateDirectory(bin);
                                copy.MoveTo(UniqueLocal(Path.Combine(bin, copy.Name)));
                            }
                            else
                                copy.Delete();
                            removed++;
                        }
                    }
                Report(job, RunStatus.Finished, Counts(), token);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                AddError(job, e.Message);
                Report(job, RunStatus.Error, e.Message, token);
            }
        }
    }
}
