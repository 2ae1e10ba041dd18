// Part of the daemon stand-in: its running tasks (copies between clouds, uploads, downloads), which the task calls list, pause, resume and cancel.
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CloudDriveServer
{
    public partial class StandInState
    {
        public TaskList Tasks { get; } = new();
    }

    /// <summary>The daemon's tasks, kept in memory for every account; the file calls add them, the task calls work on them.</summary>
    public class TaskList
    {
        /// <summary>
        /// The clouds are local folders, so a copy between two of them is held to a cloud-like
        /// speed; it runs in chunks of this size, at most this many bytes a second.
        /// </summary>
        const int CopyChunk = 256 * 1024;
        const int CopyBytesPerSecond = 8 * 1024 * 1024;

        public class CopyJob
        {
            public CopyTask Task;
            public string SourceLocal;
            public string TargetLocal;
            public CancellationTokenSource Stop;
            public System.Threading.Tasks.Task Worker = System.Threading.Tasks.Task.CompletedTask;
        }

        public class UploadJob
        {
            public ulong Handle;
            public UploadFileInfo Info;
            public bool Cancelled;
            /// <summary>When the upload was made or resumed or last got a chunk.</summary>
            public DateTime Active = DateTime.UtcNow;
            /// <summary>The chunks that came while the upload was paused, to be written when it resumes.</summary>
            public List<(WriteFileRequest chunk, Func<CancellationToken, System.Threading.Tasks.Task> write)> Held = new();
        }

        /// <summary>A running upload that gets no chunk for this long is ended: no write will end it (an empty file gets none).</summary>
        static readonly TimeSpan UploadIdle = TimeSpan.FromSeconds(30);

        readonly object gate = new();
        readonly List<CopyJob> copies = new();
        readonly List<UploadJob> uploads = new();
        readonly List<DownloadFileInfo> downloads = new();
        readonly Queue<(DateTime time, long bytes)> uploaded = new(), downloaded = new();

        /// <summary>Bytes a second over the last five seconds (the sockets take the data in bursts).</summary>
        static double Rate(Queue<(DateTime time, long bytes)> log)
        {
            while (log.Count > 0 && log.Peek().time < DateTime.UtcNow.AddSeconds(-5))
                log.Dequeue();
            return log.Sum(x => x.bytes) / 5d;
        }

        /// <summary>Ends the running uploads that got no chunk for UploadIdle; call under the lock.</summary>
        void EndIdleUploads() => uploads.RemoveAll(u => u.Info.Status == "Transfer" && DateTime.UtcNow - u.Active > UploadIdle);

        public GetAllTasksCountResult Counts()
        {
            lock (gate)
            {
                EndIdleUploads();
                return new GetAllTasksCountResult
                {
                    CopyTaskCount = (uint)copies.Count(c => c.Task.Status != CopyTask.Types.TaskStatus.Completed),
                    UploadCount = (uint)uploads.Count,
                    DownloadCount = (uint)downloads.Count
                };
            }
        }

        // Copy tasks: one per item copied from one cloud into another, named by its source and destination folder.

        public List<CopyTask> CopyTasks()
        {
            lock (gate)
                return copies.Select(c => c.Task.Clone()).ToList();
        }

        CopyJob FindCopy(string sourcePath, string destPath) =>
            copies.FirstOrDefault(c => c.Task.SourcePath == sourcePath && c.Task.DestPath == destPath)
            ?? throw new RpcException(new Status(StatusCode.NotFound, "No such copy task: " + sourcePath + " -> " + destPath));

        /// <summary>
        /// Copies the local file or folder to the target (a name not taken yet, which is made at
        /// once) in the background. A finished task with the same paths is replaced; a running one
        /// is refused.
        /// </summary>
        public void StartCopy(string sourcePath, string sourceLocal, string destPath, string targetLocal)
        {
            lock (gate)
            {
                var old = copies.FirstOrDefault(c => c.Task.SourcePath == sourcePath && c.Task.DestPath == destPath);
                if (old != null && old.Task.Status != CopyTask.Types.TaskStatus.Completed)
                    throw new RpcException(new Status(StatusCode.AlreadyExists, "A copy task for these paths is running: " + sourcePath + " -> " + destPath));
                copies.Remove(old);
                if (Directory.Exists(sourceLocal))
                    Directory.CreateDirectory(targetLocal);
                else
                    File.Create(targetLocal).Dispose();
                var job = new CopyJob { SourceLocal = sourceLocal, TargetLocal = targetLocal };
                copies.Add(job);
                Run(job, new CopyTask { SourcePath = sourcePath, DestPath = destPath, TaskMode = CopyTask.Types.TaskMode.Copy });
            }
        }

        /// <summary>Starts (or starts again) the job's copy with fresh counts; call under the lock.</summary>
        void Run(CopyJob job, CopyTask task)
        {
            task.Status = CopyTask.Types.TaskStatus.Pending;
            task.StartTime = Timestamp.FromDateTime(DateTime.UtcNow);
            job.Task = task;
            job.Stop = new CancellationTokenSource();
            var token = job.Stop.Token;
            job.Worker = System.Threading.Tasks.Task.Run(() => Copy(job, task, token));
        }

        async System.Threading.Tasks.Task Copy(CopyJob job, CopyTask task, CancellationToken token)
        {
            try
            {
                var folder = Directory.Exists(job.SourceLocal);
                var options = new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true };
                var files = folder ? new DirectoryInfo(job.SourceLocal).GetFiles("*", options) : new[] { new FileInfo(job.SourceLocal) };
                var folders = folder ? new DirectoryInfo(job.SourceLocal).GetDirectories("*", options) : new DirectoryInfo[0];
                lock (gate)
                {
                    task.TotalFolders = (ulong)folders.Length + (folder ? 1UL : 0);
                    task.TotalFiles = (ulong)files.Length;
                    task.TotalBytes = (ulong)files.Sum(f => f.Length);
                    task.Status = CopyTask.Types.TaskStatus.Running;
                }
                string Target(FileSystemInfo item) => folder ? Path.Combine(job.TargetLocal, Path.GetRelativePath(job.SourceLocal, item.FullName)) : job.TargetLocal;
                foreach (var d in folders)
                    Directory.CreateDirectory(Target(d));
                foreach (var f in files)
                {
                    var target = new FileInfo(Target(f));
                    // A file already there in full (a restarted task) is not copied again.
                    if (target.Exists && target.Length == f.Length && f.Length > 0)
                    {
                        lock (gate)
                        {
                            task.SkippedFiles++;
                            task.UploadedBytes += (ulong)f.Length;
                        }
                        continue;
                    }
                    try
                    {
                        await CopyFile(job, task, f.FullName, target.FullName, token);
                        lock (gate)
                            task.UploadedFiles++;
                    }
                    catch (IOException e)
                    {
                        AddError(task, e.Message);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                AddError(task, e.Message);
            }
            lock (gate)
            {
                task.Status = CopyTask.Types.TaskStatus.Completed;
                task.EndTime = Timestamp.FromDateTime(DateTime.UtcNow);
            }
        }

        void AddError(CopyTask task, string message)
        {
            lock (gate)
                task.Errors.Add(new CopyTask.Types.TaskError { Time = Timestamp.FromDateTime(DateTime.UtcNow), Message = message });
        }

        /// <summary>Copies one file chunk by chunk, waiting while the task is paused; a stopped copy leaves no part of the file.</summary>
        async System.Threading.Tasks.Task CopyFile(CopyJob job, CopyTask task, string from, string to, CancellationToken token)
        {
            var buffer = new byte[CopyChunk];
            try
            {
                using var input = File.OpenRead(from);
                using var output = File.Create(to);
                int n;
                while ((n = await input.ReadAsync(buffer, token)) > 0)
                {
                    while (task.Paused)
                        await System.Threading.Tasks.Task.Delay(100, token);
                    await output.WriteAsync(buffer.AsMemory(0, n), token);
                    lock (gate)
                        task.UploadedBytes += (ulong)n;
                    await System.Threading.Tasks.Task.Delay(1000 * n / CopyBytesPerSecond, token);
                }
            }
            catch (OperationCanceledException)
            {
                File.Delete(to);
                throw;
            }
        }

        public void PauseCopy(string sourcePath, string destPath, bool pause)
        {
            lock (gate)
                FindCopy(sourcePath, destPath).Task.Paused = pause;
        }

        /// <summary>Stops the task and removes it; the files copied so far stay.</summary>
        public void CancelCopy(string sourcePath, string destPath)
        {
            lock (gate)
            {
                var job = FindCopy(sourcePath, destPath);
                copies.Remove(job);
                job.Stop.Cancel();
            }
        }

        /// <summary>Stops the task and copies again from the start, skipping the files already there in full.</summary>
        public async System.Threading.Tasks.Task RestartCopy(string sourcePath, string destPath)
        {
            CopyJob job;
            lock (gate)
            {
                job = FindCopy(sourcePath, destPath);
                job.Stop.Cancel();
            }
            await job.Worker;
            lock (gate)
                Run(job, new CopyTask { SourcePath = sourcePath, DestPath = destPath, TaskMode = job.Task.TaskMode });
        }

        public void RemoveCompletedCopies()
        {
            lock (gate)
                copies.RemoveAll(c => c.Task.Status == CopyTask.Types.TaskStatus.Completed);
        }

        // Uploads: one per file handle from CreateFile until its last chunk or CloseFile, keyed by the file's path.

        /// <summary>A new upload of a path replaces the one before (CreateFile emptied its file).</summary>
        public void TrackUpload(ulong handle, string path)
        {
            lock (gate)
            {
                uploads.RemoveAll(u => u.Info.DestPath == path);
                uploads.Add(new UploadJob { Handle = handle, Info = new UploadFileInfo { DestPath = path, Status = "Transfer" } });
            }
        }

        public UploadJob Upload(ulong handle)
        {
            lock (gate)
                return uploads.FirstOrDefault(u => u.Handle == handle);
        }

        public void EndUpload(ulong handle)
        {
            lock (gate)
                uploads.RemoveAll(u => u.Handle == handle);
        }

        /// <summary>
        /// Waits up to a second while the upload is paused, so that the client sends a paused
        /// upload's chunks no faster than that and no request stays open for the whole pause. A chunk
        /// that comes while the upload stays paused is kept for the resume (true). Cancelled once the
        /// upload has been cancelled.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> HoldWhilePaused(UploadJob job, WriteFileRequest chunk, Func<CancellationToken, System.Threading.Tasks.Task> write, CancellationToken token)
        {
            for (var waited = 0; waited < 1000 && job.Info.Status == "Pause" && !job.Cancelled; waited += 100)
                await System.Threading.Tasks.Task.Delay(100, token);
            lock (gate)
            {
                if (job.Cancelled)
                    throw new RpcException(new Status(StatusCode.Cancelled, "The upload was cancelled: " + job.Info.DestPath));
                job.Active = DateTime.UtcNow;
                if (job.Info.Status != "Pause")
                    return false;
                job.Held.Add((chunk, write));
                return true;
            }
        }

        /// <summary>A chunk of length bytes ending at end was written.</summary>
        public void Wrote(UploadJob job, ulong end, int length)
        {
            lock (gate)
            {
                job.Info.Size = Math.Max(job.Info.Size, end);
                job.Info.TransferedBytes += (ulong)length;
                uploaded.Enqueue((DateTime.UtcNow, length));
            }
        }

        /// <summary>The upload stays listed with the error until it is cancelled.</summary>
        public void FailUpload(UploadJob job, string message)
        {
            lock (gate)
            {
                job.Info.Status = "FatalError";
                job.Info.ErrorMessage = message;
            }
        }

        public GetUploadFileListResult UploadList(GetUploadFileListRequest request)
        {
            lock (gate)
            {
                EndIdleUploads();
                var list = uploads.Select(u => u.Info).Where(u => u.DestPath.Contains(request.Filter ?? "", StringComparison.OrdinalIgnoreCase)).ToList();
                var result = new GetUploadFileListResult
                {
                    TotalCount = (uint)list.Count,
                    GlobalBytesPerSecond = Rate(uploaded),
                    TotalBytes = (ulong)list.Sum(u => (decimal)u.Size),
                    FinishedBytes = (ulong)list.Sum(u => (decimal)u.TransferedBytes)
                };
                var page = request.GetAll ? list : list.Skip((int)(request.PageNumber * request.ItemsPerPage)).Take((int)request.ItemsPerPage);
                result.UploadFiles.AddRange(page.Select(u => u.Clone()));
                return result;
            }
        }

        /// <summary>
        /// Pauses or resumes the uploads with these paths (all when null); a failed one stays failed.
        /// Returns the chunks kept while the resumed ones were paused.
        /// </summary>
        public List<(WriteFileRequest chunk, Func<CancellationToken, System.Threading.Tasks.Task> write)> PauseUploads(IEnumerable<string> keys, bool pause)
        {
            var held = new List<(WriteFileRequest, Func<CancellationToken, System.Threading.Tasks.Task>)>();
            lock (gate)
                foreach (var u in uploads.Where(u => (keys == null || keys.Contains(u.Info.DestPath)) && u.Info.Status != "FatalError"))
                {
                    u.Info.Status = pause ? "Pause" : "Transfer";
                    if (pause)
                        continue;
                    u.Active = DateTime.UtcNow;
                    held.AddRange(u.Held);
                    u.Held.Clear();
                }
            return held;
        }

        /// <summary>Removes the uploads with these paths (all when null) and returns them; their next chunk is refused.</summary>
        public List<UploadJob> CancelUploads(IEnumerable<string> keys)
        {
            lock (gate)
            {
                var cancelled = uploads.Where(u => keys == null || keys.Contains(u.Info.DestPath)).ToList();
                foreach (var u in cancelled)
                {
                    u.Cancelled = true;
                    uploads.Remove(u);
                }
                return cancelled;
            }
        }

        // Downloads: one per /static/... request while its file is being sent.

        /// <summary>Lists the download until the returned stream, which reads the file, is disposed.</summary>
        public Stream TrackDownload(string path, Stream file, string client)
        {
            var info = new DownloadFileInfo { FilePath = path, FileLength = (ulong)file.Length, DownloadThreadCount = 1 };
            info.Process.Add(client);
            lock (gate)
                downloads.Add(info);
            return new DownloadStream(this, info, file);
        }

        public GetDownloadFileListResult DownloadList()
        {
            lock (gate)
            {
                var result = new GetDownloadFileListResult { GlobalBytesPerSecond = Rate(downloaded) };
                result.DownloadFiles.AddRange(downloads.Select(d => d.Clone()));
                return result;
            }
        }

        void Sent(DownloadFileInfo info, long position, int count)
        {
            lock (gate)
            {
                info.TotalBufferUsed = (ulong)count;
                info.DetailDownloadInfo = $"Sent {position} of {info.FileLength} bytes";
                downloaded.Enqueue((DateTime.UtcNow, count));
            }
        }

        class DownloadStream(TaskList list, DownloadFileInfo info, Stream file) : Stream
        {
            public override bool CanRead => true;
            public override bool CanSeek => file.CanSeek;
            public override bool CanWrite => false;
            public override long Length => file.Length;
            public override long Position { get => file.Position; set => file.Position = value; }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => file.Seek(offset, origin);
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

            public override int Read(byte[] buffer, int offset, int count) => Counted(file.Read(buffer, offset, count));

            public override async ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default) =>
                Counted(await file.ReadAsync(buffer, cancellationToken));

            public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) =>
                ReadAsync(buffer.AsMemory(offset, count), cancellationToken).AsTask();

            int Counted(int count)
            {
                list.Sent(info, file.Position, count);
                return count;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    lock (list.gate)
                        list.downloads.Remove(info);
                    file.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
