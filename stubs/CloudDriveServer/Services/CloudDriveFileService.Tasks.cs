// Part of the daemon stand-in: the task calls (copy tasks, downloads, uploads) over the tasks in StandInState.Tasks.
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        partial void CountTasks(GetAllTasksCountResult counts) => counts.MergeFrom(state.Tasks.Counts());

        /// <summary>
        /// Writes one WriteToFile chunk as part of its upload task: a chunk of a paused task is kept
        /// to be written when it resumes, one of a cancelled task is refused, and a failed write
        /// marks the task failed.
        /// </summary>
        async Task UploadChunk(WriteFileRequest request, Func<CancellationToken, Task> write, CancellationToken token)
        {
            var job = state.Tasks.Upload(request.FileHandle);
            if (job == null)
            {
                await write(token);
                return;
            }
            if (await state.Tasks.HoldWhilePaused(job, request, write, token))
                return;
            try
            {
                await write(token);
            }
            catch (IOException e)
            {
                state.Tasks.FailUpload(job, e.Message);
                throw Error(StatusCode.Internal, e.Message);
            }
            state.Tasks.Wrote(job, request.StartPos + (ulong)request.Buffer.Length, request.Buffer.Length);
            if (request.CloseFile)
                state.Tasks.EndUpload(request.FileHandle);
        }

        /// <summary>
        /// Resumes the uploads with these paths (all when null) and writes the chunks kept while they
        /// were paused; a chunk that fails leaves its upload failed.
        /// </summary>
        async Task<Empty> ResumeUploads(IEnumerable<string> keys, CancellationToken token)
        {
            foreach (var (chunk, write) in state.Tasks.PauseUploads(keys, false))
            {
                try
                {
                    await UploadChunk(chunk, write, token);
                }
                catch (RpcException)
                {
                }
            }
            return new Empty();
        }

        public override Task<GetCopyTaskResult> GetCopyTasks(Empty request, ServerCallContext context)
        {
            User(context);
            var result = new GetCopyTaskResult();
            result.CopyTasks.AddRange(state.Tasks.CopyTasks());
            return Task.FromResult(result);
        }

        public override Task<Empty> PauseCopyTask(PauseCopyTaskRequest request, ServerCallContext context)
        {
            User(context);
            state.Tasks.PauseCopy(request.SourcePath, request.DestPath, request.Pause);
            return Task.FromResult(new Empty());
        }

        public override async Task<Empty> RestartCopyTask(CopyTaskRequest request, ServerCallContext context)
        {
            User(context);
            await state.Tasks.RestartCopy(request.SourcePath, request.DestPath);
            return new Empty();
        }

        public override Task<Empty> CancelCopyTask(CopyTaskRequest request, ServerCallContext context)
        {
            User(context);
            state.Tasks.CancelCopy(request.SourcePath, request.DestPath);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> RemoveCompletedCopyTasks(Empty request, ServerCallContext context)
        {
            User(context);
            state.Tasks.RemoveCompletedCopies();
            return Task.FromResult(new Empty());
        }

        public override Task<GetDownloadFileCountResult> GetDownloadFileCount(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new GetDownloadFileCountResult { FileCount = state.Tasks.Counts().DownloadCount });
        }

        public override Task<GetDownloadFileListResult> GetDownloadFileList(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(state.Tasks.DownloadList());
        }

        public override Task<GetUploadFileCountResult> GetUploadFileCount(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new GetUploadFileCountResult { FileCount = state.Tasks.Counts().UploadCount });
        }

        public override Task<GetUploadFileListResult> GetUploadFileList(GetUploadFileListRequest request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(state.Tasks.UploadList(request));
        }

        /// <summary>Cancelled uploads lose their handle and their partly written file.</summary>
        Empty CancelUploads(IEnumerable<string> keys)
        {
            foreach (var job in state.Tasks.CancelUploads(keys))
            {
                uploads.TryRemove(job.Handle, out _);
                var local = LocalPath(state, job.Info.DestPath);
                if (File.Exists(local))
                    File.Delete(local);
            }
            return new Empty();
        }

        public override Task<Empty> CancelAllUploadFiles(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(CancelUploads(null));
        }

        public override Task<Empty> CancelUploadFiles(MultpleUploadFileKeyRequest request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(CancelUploads(request.Keys));
        }

        public override Task<Empty> PauseAllUploadFiles(Empty request, ServerCallContext context)
        {
            User(context);
            state.Tasks.PauseUploads(null, true);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> PauseUploadFiles(MultpleUploadFileKeyRequest request, ServerCallContext context)
        {
            User(context);
            state.Tasks.PauseUploads(request.Keys, true);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ResumeAllUploadFiles(Empty request, ServerCallContext context)
        {
            User(context);
            return ResumeUploads(null, context.CancellationToken);
        }

        public override Task<Empty> ResumeUploadFiles(MultpleUploadFileKeyRequest request, ServerCallContext context)
        {
            User(context);
            return ResumeUploads(request.Keys, context.CancellationToken);
        }
    }
}
