// Part of the daemon stand-in: the cloud accounts (each a folder of the clouds), the providers' sign-in (a plain stand-in), their settings, and the promotions of standin-settings.json (nothing can be bought).
using System.Security.Cryptography;
using System.Text;
using CloudDriveSrv.Protos;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        // The providers' names as the app knows them (its icons, its promotion pages).
        const string AliyunDrive = "阿里云盘";
        const string AliyunDriveOpen = "阿里云盘Open";
        const string GoogleDrive = "GoogleDrive";

        static string CloudFolderName(string cloudName, string userName) =>
            string.IsNullOrEmpty(userName) ? cloudName : cloudName + "@" + userName;

        string[] CloudFolders() => Directory.GetDirectories(LocalPath(state, "/"));

        /// <summary>The folder of an existing cloud account.</summary>
        string ExistingCloud(string cloudName, string userName)
        {
            var local = LocalPath(state, "/" + ValidName(CloudFolderName(cloudName, userName)));
            if (!Directory.Exists(local))
                throw Error(StatusCode.NotFound, "Cloud account not found: " + CloudFolderName(cloudName, userName));
            return local;
        }

        /// <summary>
        /// The account a provider would report for a token: the same token gives the same account.
        /// The providers are not reached; any token that is not empty is accepted.
        /// </summary>
        static string AccountOf(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                throw Error(StatusCode.InvalidArgument, "The refresh token is required");
            return "user" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(token))).Substring(0, 8).ToLowerInvariant();
        }

        /// <summary>
        /// An accepted sign-in: the account becomes the cloud folder "cloud@user" (an account signed in
        /// again keeps its folder). A new one must fit the plan's max_cloud_apis.
        /// </summary>
        void AddCloud(StandInState.Account account, string cloudName, string userName)
        {
            var local = LocalPath(state, "/" + ValidName(CloudFolderName(cloudName, userName)));
            state.ChangeClouds(configs =>
            {
                if (Directory.Exists(local))
                    return false;
                if (!UnderLimit(account, "max_cloud_apis", CloudFolders().Length))
                    throw Error(StatusCode.PermissionDenied, "invalid user plan");
                Directory.CreateDirectory(local);
                return true;
            });
        }

        APILoginResult LoggedIn(ServerCallContext context, string cloudName, string token)
        {
            AddCloud(User(context), cloudName, AccountOf(token));
            return new APILoginResult { Success = true };
        }

        public override Task<FileOperationResult> CanAddMoreCloudApis(Empty request, ServerCallContext context)
        {
            var account = User(context);
            return Task.FromResult(new FileOperationResult { Success = state.ChangeClouds(_ => UnderLimit(account, "max_cloud_apis", CloudFolders().Length)) });
        }

        public override Task<APILoginResult> APILoginAliyundriveRefreshtoken(LoginAliyundriveRefreshtokenRequest request, ServerCallContext context)
        {
            return Task.FromResult(LoggedIn(context, request.UseOpenAPI ? AliyunDriveOpen : AliyunDrive, request.RefreshToken));
        }

        /// <summary>The return of the web sign-in, which is the open API's.</summary>
        public override Task<APILoginResult> APILoginAliyundriveOAuth(LoginAliyundriveOAuthRequest request, ServerCallContext context)
        {
            if (string.IsNullOrEmpty(request.AccessToken))
                throw Error(StatusCode.InvalidArgument, "The access token is required");
            return Task.FromResult(LoggedIn(context, AliyunDriveOpen, request.RefreshToken));
        }

        public override Task<APILoginResult> ApiLoginGoogleDriveRefreshToken(LoginGoogleDriveRefreshTokenRequest request, ServerCallContext context)
        {
            if (string.IsNullOrEmpty(request.ClientId) || string.IsNullOrEmpty(request.ClientSecret))
                throw Error(StatusCode.InvalidArgument, "The client id and secret are required");
            return Task.FromResult(LoggedIn(context, GoogleDrive, request.RefreshToken));
        }

        /// <summary>
        /// Sends the QR code's content, then (nobody scans it: the code counts as scanned and the
        /// sign-in as confirmed a second later) the status and the close; a refused sign-in ends with
        /// an error message instead.
        /// </summary>
        public override async Task APILoginAliyunDriveQRCode(LoginAliyundriveQRCodeRequest request, IServerStreamWriter<QRCodeScanMessage> responseStream, ServerCallContext context)
        {
            var account = User(context);
            var code = Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();
            await responseStream.WriteAsync(new QRCodeScanMessage { MessageType = QRCodeScanMessageType.ShowImageContent, Message = "standin-qr-login:" + code });
            await Task.Delay(1000, context.CancellationToken);
            try
            {
                AddCloud(account, request.UseOpenAPI ? AliyunDriveOpen : AliyunDrive, "qr" + code);
            }
            catch (RpcException ex)
            {
                await responseStream.WriteAsync(new QRCodeScanMessage { MessageType = QRCodeScanMessageType.Error, Message = ex.Status.Detail });
                return;
            }
            await responseStream.WriteAsync(new QRCodeScanMessage { MessageType = QRCodeScanMessageType.ChangeStatus, Message = "Login success" });
            await responseStream.WriteAsync(new QRCodeScanMessage { MessageType = QRCodeScanMessageType.Close });
        }

        /// <summary>Removes the account: its folder, with the files in it, and its settings.</summary>
        public override Task<FileOperationResult> RemoveCloudAPI(RemoveCloudAPIRequest request, ServerCallContext context)
        {
            User(context);
            state.ChangeClouds(configs =>
            {
                Directory.Delete(ExistingCloud(request.CloudName, request.UserName), true);
                return configs.Remove(CloudFolderName(request.CloudName, request.UserName));
            });
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<CloudAPIList> GetAllCloudApis(Empty request, ServerCallContext context)
        {
            User(context);
            var result = new CloudAPIList();
            result.Apis.AddRange(CloudFolders().Select(f => Path.GetFileName(f)).Order().Select(CloudApi));
            return Task.FromResult(result);
        }

        public override Task<CloudAPIConfig> GetCloudAPIConfig(GetCloudAPIConfigRequest request, ServerCallContext context)
        {
            User(context);
            ExistingCloud(request.CloudName, request.UserName);
            return Task.FromResult(state.ChangeClouds(configs =>
                configs.TryGetValue(CloudFolderName(request.CloudName, request.UserName), out var config)
                    ? config.Clone()
                    : new CloudAPIConfig { MaxDownloadThreads = 8, MinReadLengthKB = 1024, MaxBufferPoolSizeMB = 128, MaxUploadThreads = 4 }));
        }

        public override Task<Empty> SetCloudAPIConfig(SetCloudAPIConfigRequest request, ServerCallContext context)
        {
            User(context);
            ExistingCloud(request.CloudName, request.UserName);
            state.ChangeClouds(configs => configs[CloudFolderName(request.CloudName, request.UserName)] = (request.Config ?? new CloudAPIConfig()).Clone());
            return Task.FromResult(new Empty());
        }

        /// <summary>The promotions standin-settings.json lists for the cloud.</summary>
        List<Promotion> PromotionsOf(string cloudName)
        {
            if (!state.Settings.TryGetProperty("promotions", out var all) || !all.TryGetProperty(cloudName ?? "", out var list))
                return new List<Promotion>();
            return JsonParser.Default.Parse<GetPromotionsResult>("{\"promotions\":" + list.GetRawText() + "}").Promotions.ToList();
        }

        /// <summary>A cloud's items tell whether it has promotions, so the app offers them.</summary>
        partial void AddDetails(CloudDriveFile file)
        {
            var promotion = PromotionsOf(file.CloudAPI.Name).FirstOrDefault();
            file.CloudAPI.HasPromotions = promotion != null;
            file.CloudAPI.PromotionTitle = promotion?.Title ?? "";
        }

        public override Task<GetPromotionsResult> GetPromotionsByCloud(CloudAPIRequest request, ServerCallContext context)
        {
            User(context);
            var result = new GetPromotionsResult();
            result.Promotions.AddRange(PromotionsOf(request.CloudName));
            return Task.FromResult(result);
        }

        /// <summary>The user says the purchase is done; the billing stand-in sees none, so nothing is credited.</summary>
        public override Task<Empty> SendPromotionAction(SendPromotionActionRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (!PromotionsOf(request.CloudName).Any(p => p.Id == request.PromotionId))
                throw Error(StatusCode.NotFound, "Promotion not found: " + request.PromotionId);
            logger.LogInformation("promotion {Promotion} of {Cloud} reported done by {User}: no purchase was made", request.PromotionId, request.CloudName, account.Name);
            return Task.FromResult(new Empty());
        }

        /// <summary>Nothing is ever bought, so there is no result to bring up to date.</summary>
        public override Task<Empty> UpdatePromotionResult(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new Empty());
        }
    }
}
