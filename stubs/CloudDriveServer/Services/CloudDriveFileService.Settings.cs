// Part of the daemon stand-in: system settings, dir-cache times, log files, the WebDAV server's config and users, webhooks.
using System.Text.Json;
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using StringValue = CloudDriveSrv.Protos.StringValue;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        /// <summary>A webhook is a JSON object whose "url" is an http(s) address; the stand-in keeps it and calls nothing.</summary>
        const string WebhookTemplate = """
            {
              "url": "http://localhost:8080/webhook",
              "method": "POST",
              "events": ["file_system_change", "mount_point_change"],
              "headers": { "Content-Type": "application/json" }
            }
            """;

        /// <summary>PermissionDenied unless the account's plan has the role.</summary>
        void RequireRole(StandInState.Account account, string roleName)
        {
            if (state.Role(account, roleName) != 1)
                throw Error(StatusCode.PermissionDenied, "Upgrade plan to enable " + roleName);
        }

        public override Task<SystemSettings> GetSystemSettings(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(state.GetSystemSettings());
        }

        public override Task<Empty> SetSystemSettings(SystemSettings request, ServerCallContext context)
        {
            var account = User(context);
            if (request.HasDirCachePersistence)
                RequireRole(account, "enable_dir_cache_persistence");
            if (request.ProcessBlackList != null)
                RequireRole(account, "enable_process_blacklist");
            if (request.HasMaxDownloadSpeedKBytesPerSecond || request.HasMaxUploadSpeedKBytesPerSecond)
                RequireRole(account, "enable_global_rate_limit");
            if (request.HasDeviceName && request.DeviceName.Length > 32)
                throw Error(StatusCode.InvalidArgument, "Device name is longer than 32 chars");
            state.ChangeSystemSettings(request);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> SetDirCacheTimeSecs(SetDirCacheTimeRequest request, ServerCallContext context)
        {
            User(context);
            Existing(request.Path);
            state.SetDirCacheTime(Normalize(request.Path), request.HasDirCachTimeToLiveSecs ? request.DirCachTimeToLiveSecs : null);
            return Task.FromResult(new Empty());
        }

        public override Task<GetEffectiveDirCacheTimeResult> GetEffectiveDirCacheTimeSecs(GetEffectiveDirCacheTimeRequest request, ServerCallContext context)
        {
            User(context);
            Existing(request.Path);
            return Task.FromResult(new GetEffectiveDirCacheTimeResult { DirCacheTimeSecs = state.EffectiveDirCacheTime(Normalize(request.Path)) });
        }

        public override Task<ListLogFileResult> ListLogFiles(Empty request, ServerCallContext context)
        {
            User(context);
            var result = new ListLogFileResult();
            if (Directory.Exists(state.LogFolder))
                foreach (var file in new DirectoryInfo(state.LogFolder).GetFiles().OrderBy(f => f.Name))
                    result.LogFiles.Add(new LogFileRecord { FileName = file.Name, FileSize = (ulong)file.Length, LastModified = Timestamp.FromDateTime(file.LastWriteTimeUtc) });
            return Task.FromResult(result);
        }

        public override Task<DavServerConfig> GetDavServerConfig(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(state.GetDavServer());
        }

        public override Task<Empty> SetDavServerConfig(ModifyDavServerConfigRequest request, ServerCallContext context)
        {
            User(context);
            if ((request.HasClouddriveAccountRootPath && !request.ClouddriveAccountRootPath.StartsWith('/')) || (request.HasAnonymousRootPath && !request.AnonymousRootPath.StartsWith('/')))
                throw Error(StatusCode.InvalidArgument, "Root path must start with /");
            state.ChangeDavServer(request);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> AddDavUser(AddDavUserRequest request, ServerCallContext context)
        {
            RequireRole(User(context), "enable_dav_user_management");
            if (string.IsNullOrWhiteSpace(request.UserName))
                throw Error(StatusCode.InvalidArgument, "Username is required");
            if (!request.RootPath.StartsWith('/'))
                throw Error(StatusCode.InvalidArgument, "Root path must start with /");
            var user = new DavUser { UserName = request.UserName, RootPath = request.RootPath, ReadOnly = request.ReadOnly, Guest = request.Guest, Enabled = request.Enabled };
            if (!state.AddDavUser(user, request.Password))
                throw Error(StatusCode.AlreadyExists, "User already exists");
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ModifyDavUser(ModifyDavUserRequest request, ServerCallContext context)
        {
            RequireRole(User(context), "enable_dav_user_management");
            if (request.HasRootPath && !request.RootPath.StartsWith('/'))
                throw Error(StatusCode.InvalidArgument, "Root path must start with /");
            if (!state.ChangeDavUser(request))
                throw Error(StatusCode.NotFound, "User not found");
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> RemoveDavUser(StringValue request, ServerCallContext context)
        {
            RequireRole(User(context), "enable_dav_user_management");
            if (!state.RemoveDavUser(request.Value))
                throw Error(StatusCode.NotFound, "User not found");
            return Task.FromResult(new Empty());
        }

        public override Task<StringResult> GetWebhookConfigTemplate(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new StringResult { Result = WebhookTemplate });
        }

        static bool IsValidWebhook(string content)
        {
            try
            {
                using var doc = JsonDocument.Parse(content);
                return doc.RootElement.ValueKind == JsonValueKind.Object
                    && doc.RootElement.TryGetProperty("url", out var url) && url.ValueKind == JsonValueKind.String
                    && Uri.TryCreate(url.GetString(), UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            }
            catch (JsonException)
            {
                return false;
            }
        }

        public override Task<WebhookList> GetWebhookConfigs(Empty request, ServerCallContext context)
        {
            User(context);
            var result = new WebhookList();
            foreach (var (name, content) in state.Webhooks())
                result.Webhooks.Add(new WebhookInfo { FileName = name, Content = content, IsValid = IsValidWebhook(content) });
            return Task.FromResult(result);
        }

        public override Task<Empty> AddWebhookConfig(WebhookRequest request, ServerCallContext context)
        {
            User(context);
            if (string.IsNullOrWhiteSpace(request.FileName))
                throw Error(StatusCode.InvalidArgument, "File name cannot be empty");
            if (!state.SetWebhook(request.FileName.Trim(), request.Content, true))
                throw Error(StatusCode.AlreadyExists, "Webhook already exists");
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ChangeWebhookConfig(WebhookRequest request, ServerCallContext context)
        {
            User(context);
            if (!state.SetWebhook(request.FileName, request.Content, false))
                throw Error(StatusCode.NotFound, "Webhook not found");
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> RemoveWebhookConfig(StringValue request, ServerCallContext context)
        {
            User(context);
            if (!state.RemoveWebhook(request.Value))
                throw Error(StatusCode.NotFound, "Webhook not found");
            return Task.FromResult(new Empty());
        }
    }
}
