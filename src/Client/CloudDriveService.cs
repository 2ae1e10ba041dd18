/*
 * Client-side gateway to a remote file service over gRPC-Web. Almost every public method builds a
 * protobuf request, awaits one call on the shared generated client, and unwraps or maps the reply
 * into app types. Instance methods share three pieces of state: the channel, the generated client
 * and the bearer token. A CreateClient overload must set them before the wrappers that use the
 * shared client run, and DropClient clears them again. Static helpers and the url overload of
 * GetSystemInfo open a throwaway channel without the token, so they work before sign-in. Server
 * streams are drained in loops that either accumulate batches or hand each message to a UI
 * callback, and uploads write 1 MiB chunks through a handle from CreateFile.
 */
using Blazored.Modal;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client.Pages;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using LogLevel = CloudDriveSrv.Protos.LogLevel;
using StringValue = CloudDriveSrv.Protos.StringValue;
using SystemSettings = CloudDriveSrv.Protos.SystemSettings;
using SpaceInfo = CloudDriveSrv.Protos.SpaceInfo;
using CloudAPIConfig = CloudDriveSrv.Protos.CloudAPIConfig;
using CloudAPI = CloudDriveSrv.Protos.CloudAPI;
using StringList = CloudDriveSrv.Protos.StringList;
using ChangeEmailRequest = CloudDriveSrv.Protos.ChangeEmailRequest;

namespace CloudDriveWasm.Client
{
    /// <summary>
    /// One instance holds one connection. Wrappers dereference client directly, so calling them
    /// before CreateClient or after DropClient throws NullReferenceException.
    /// </summary>
    public class CloudDriveService
    {
        /// <summary>
        /// Server URL last passed to a CreateClient overload; DropClient leaves it in place.
        /// </summary>
        public string baseAddress;
        /// <summary>
        /// Channel and generated client are always replaced together by CreateClient, and IsLoaded
        /// checks both of them.
        /// </summary>
        GrpcChannel channel;
        CloudDriveFileSrv.CloudDriveFileSrvClient client;

        /// <summary>
        /// Bearer token for the authenticated channel. It comes either from the caller or from the
        /// GetToken reply, and stays null until one of them supplies it.
        /// </summary>
        string token;

        /// <summary>
        /// Builds a gRPC-Web channel whose HttpClient sends the Authorization header as a default
        /// header, so every call through it carries the token without per-call metadata.
        /// </summary>
        static GrpcChannel CreateAuthenticatedChannel(string address, string _token)
        {
            var httpClient = new HttpClient(new GrpcWebHandler(GrpcWebMode.GrpcWeb, new HttpClientHandler()));
            httpClient.Timeout = TimeSpan.FromSeconds(100);
            // The header value is "Bearer " followed by the raw token, e.g. token abc gives
            // "Bearer abc".
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token);

            return GrpcChannel.ForAddress(address,
                new GrpcChannelOptions
                {
                    HttpClient = httpClient,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
        }

        /// <summary>
        /// Signs in with an existing token: installs the authenticated channel, then probes it with
        /// GetSystemInfo. It returns true when the probe succeeds and false when the server answers
        /// Unauthenticated. Any other failure is rethrown to the caller.
        /// </summary>
        public async Task<bool> CreateClient(string url, string _token)
        {
            // Fields are assigned before the probe. After a false result the channel and client
            // stay set and IsLoaded still reports true until DropClient runs.
            baseAddress = url;
            token = _token;

            channel = CreateAuthenticatedChannel(baseAddress, token);
            client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            try
            {
                // The reply is discarded; the call only tests whether the server accepts the
                // token.
                CloudDriveSystemInfo sysInfo = await client.GetSystemInfoAsync(new Empty());

                return true;
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == Grpc.Core.StatusCode.Unauthenticated)
                    return false;
                else
                    throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Signs in with a user name and password in two phases. A channel without a token first
        /// fetches a JWT through GetToken. The channel and client are then rebuilt around that
        /// token with CreateAuthenticatedChannel. Any failure of GetToken propagates as an
        /// exception; otherwise the method returns true.
        /// </summary>
        public async Task<bool> CreateClient(string url, string username, string password)
        {
            baseAddress = url;

            var httpClient = new HttpClient(new GrpcWebHandler(GrpcWebMode.GrpcWeb, new HttpClientHandler()));
            httpClient.Timeout = TimeSpan.FromSeconds(100);

            if (url.StartsWith("http://"))
                channel = GrpcChannel.ForAddress(baseAddress,
                    new GrpcChannelOptions
                    {
                        HttpClient = httpClient,
                        Credentials = Grpc.Core.ChannelCredentials.Insecure,
                        UnsafeUseInsecureChannelCallCredentials = true
                    });
            else
                channel = GrpcChannel.ForAddress(baseAddress,
                    new GrpcChannelOptions
                    {
                        HttpClient = httpClient,
                        UnsafeUseInsecureChannelCallCredentials = true
                    });
            client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            GetTokenRequest request = new GetTokenRequest { UserName = username, Password = password };
            Metadata headers = new Metadata();
            // The token request also carries a "GetToken" metadata header whose value is the user
            // name.
            headers.Add("GetToken", username);
            JWTToken authResponse = await client.GetTokenAsync(request, headers);

            // Stored so that GetToken can return it later.
            token = authResponse.Token;

            // The first, token-less channel is replaced here, and every later instance call goes
            // through the authenticated one.
            channel = CreateAuthenticatedChannel(baseAddress, token);
            client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);
            return true;
        }

        /// <summary>
        /// Returns the current bearer token, or null before any sign-in and after DropClient.
        /// </summary>
        public string GetToken()
        {
            return token;
        }

        /// <summary>
        /// Forgets the connection locally only: no logout call reaches the server, and baseAddress
        /// is kept.
        /// </summary>
        public void DropClient()
        {
            channel = null;
            client = null;
            token = null;
        }

        /// <summary>
        /// True when both channel and client are set. It does not check whether the token is still
        /// accepted.
        /// </summary>
        public bool IsLoaded()
        {
            return client != null && channel != null;
        }

        /// <summary>
        /// Static. Asks the server at url for its system info over a fresh channel without a token
        /// and returns only the UserName field. No instance state is read or changed.
        /// </summary>
        public static async Task<string> GetServerLoginName(string url)
        {
            // The handler is passed through HttpHandler rather than an HttpClient, so unlike
            // RegisterToServer no 100-second timeout is set here.
            var httpHandler = new GrpcWebHandler(new HttpClientHandler());

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpHandler = httpHandler,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            CloudDriveSystemInfo sysInfo = await client.GetSystemInfoAsync(new Empty());

            return sysInfo.UserName;
        }

        /// <summary>
        /// Static. Sends a login request over a channel without a token and returns only the
        /// reply's Success flag. syncToCloud travels as SynDataToCloud. No token is kept, so
        /// authenticated calls still need CreateClient.
        /// </summary>
        public static async Task<bool> LoginToServer(string url, string username, string password, bool syncToCloud)
        {
            var httpHandler = new GrpcWebHandler(new HttpClientHandler());

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpHandler = httpHandler,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            UserLoginRequest request = new UserLoginRequest { UserName = username, Password = password, SynDataToCloud = syncToCloud };
            var authResponse = await client.LoginAsync(request);

           return authResponse.Success;
        }

        /// <summary>
        /// Static. Registers an account over a channel without a token, with a 100-second
        /// HttpClient timeout. It returns the server's FileOperationResult as received, so callers
        /// must inspect it for failure.
        /// </summary>
        public static async Task<FileOperationResult> RegisterToServer(string url, string username, string password)
        {
            var httpClient = new HttpClient(new GrpcWebHandler(GrpcWebMode.GrpcWeb, new HttpClientHandler()));
            httpClient.Timeout = TimeSpan.FromSeconds(100);

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpClient = httpClient,
                    UnsafeUseInsecureChannelCallCredentials = true
                });

            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            UserRegisterRequest request = new UserRegisterRequest { UserName = username, Password = password };
            return await client.RegisterAsync(request);
        }

        /// <summary>
        /// Static. Asks the server to email an account reset message to the given address; failure
        /// surfaces only as an exception.
        /// </summary>
        public static async Task SendResetAccountEmail (string url, string email)
        {
            var httpHandler = new GrpcWebHandler(new HttpClientHandler());

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpHandler = httpHandler,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);
            var request = new SendResetAccountEmailRequest { Email = email };
            await client.SendResetAccountEmailAsync(request);
        }

        /// <summary>
        /// Static. Sends the reset code together with the new password. Note that the argument
        /// order (password, then code) differs from the field order in the request.
        /// </summary>
        public static async Task ResetAccount(string url, string newPassword, string resetCode)
        {
            var httpHandler = new GrpcWebHandler(new HttpClientHandler());

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpHandler = httpHandler,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);
            await client.ResetAccountAsync(new ResetAccountRequest { ResetCode = resetCode, NewPassword = newPassword });
        }

        /// <summary>
        /// Copies the repeated Plans field of the reply into a new List.
        /// </summary>
        public async Task<List<CloudDrivePlan>> GetCloudDrivePlans()
        {
            GetCloudDrivePlansResult plans = await client.GetCloudDrivePlansAsync(new Empty());
            return plans.Plans.ToList();
        }

        public async Task<AccountStatusResult> GetAccountStatus()
        {
            return await client.GetAccountStatusAsync(new Empty());
        }

        /// <summary>
        /// planId and couponCode are sent together; the coupon can be checked beforehand with
        /// CheckCouponCode.
        /// </summary>
        public async Task<JoinPlanResult> JoinPlan(string planId, string couponCode)
        {
            return await client.JoinPlanAsync(new JoinPlanRequest { PlanId = planId, CouponCode = couponCode });
        }

        public async Task<List<Promotion>> GetPromotions(string cloudName)
        {
            // Promotions for one cloud name, copied from the reply's repeated field into a List.
            GetPromotionsResult result = await client.GetPromotionsByCloudAsync(new CloudAPIRequest { CloudName = cloudName });
            return result.Promotions.ToList();
        }

        public async Task UpdatePromotionResult()
        {
            await client.UpdatePromotionResultAsync(new Empty());
        }

        /// <summary>
        /// Reports a promotion purchase. The cloud account id is set only when cloudUserName has
        /// text. Otherwise ClearCloudAccountId runs, so the request carries no value for that field
        /// instead of an empty string.
        /// </summary>
        public async Task SendPromotionPurchased(string cloudName, string cloudUserName, string promotionId)
        {
            var r = new SendPromotionActionRequest { CloudName = cloudName, PromotionId = promotionId };
            if (!String.IsNullOrEmpty(cloudUserName))
                r.CloudAccountId = cloudUserName;
            else
                r.ClearCloudAccountId();
            await client.SendPromotionActionAsync(r);
        }

        /// <summary>
        /// Ignores the shared client: it opens a fresh channel to url without a token (the local
        /// client shadows the field) and returns the full system info.
        /// </summary>
        public async Task<CloudDriveSystemInfo> GetSystemInfo(string url)
        {
            var httpHandler = new GrpcWebHandler(new HttpClientHandler());

            GrpcChannel channel = GrpcChannel.ForAddress(url,
                new GrpcChannelOptions
                {
                    HttpHandler = httpHandler,
                    UnsafeUseInsecureChannelCallCredentials = true
                });
            CloudDriveFileSrv.CloudDriveFileSrvClient client = new CloudDriveFileSrv.CloudDriveFileSrvClient(channel);

            return await client.GetSystemInfoAsync(new Empty());
        }

        /// <summary>
        /// Same call as the url overload, but through the shared authenticated client.
        /// </summary>
        public async Task<CloudDriveSystemInfo> GetSystemInfo()
        {
            return await client.GetSystemInfoAsync(new Empty());
        }

        public async Task SendConfirmEmail()
        {
           await client.SendConfirmEmailAsync(new Empty());
        }

        public async Task ConfirmEmail(string confirmCode)
        {
            await client.ConfirmEmailAsync(new ConfirmEmailRequest { ConfirmCode = confirmCode });
        }

        /// <summary>
        /// Lists the children of parent by draining a server stream; a null parent yields null, not
        /// an empty list. Each streamed message carries a batch in SubFiles. Batches are appended
        /// in arrival order, and the combined list is sorted by Name at the end.
        /// </summary>
        public async Task<List<CloudDriveFile>> GetSubFiles(CloudDriveFile parent, CancellationToken token, bool forceRefresh = false)
        {
            if (parent == null)
                return null;

            List<CloudDriveFile> result = new List<CloudDriveFile>();

            // The caller's token is attached to the call itself, so cancelling it aborts the whole
            // stream. The MoveNext below gets CancellationToken.None and relies on that.
            var cs = client.GetSubFiles(new ListSubFileRequest { Path = parent.FullPathName, ForceRefresh = forceRefresh }, cancellationToken: token);

            var rstream = cs.ResponseStream;
            while (await rstream.MoveNext(CancellationToken.None))
            {
                // Concat plus ToList builds a new list for each batch; e.g. batches of 3 and 2
                // files give 3 and then 5 entries.
                result = result.Concat(rstream.Current.SubFiles).ToList();
            }

            // OrderBy uses the default string comparer, so the order follows the current culture,
            // and entries with equal names are all kept.
            return result.OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Same stream-draining pattern as GetSubFiles, for a search under parent. It returns null
        /// when parent is null or searchFor is null or empty. fuzzymatch is sent as FuzzyMatch.
        /// </summary>
        public async Task<List<CloudDriveFile>> GetSearchResult(CloudDriveFile parent, string searchFor, bool fuzzymatch, CancellationToken token, bool forceRefresh = false)
        {
            if (parent == null || String.IsNullOrEmpty(searchFor))
                return null;

            List<CloudDriveFile> result = new List<CloudDriveFile>();

            var cs = client.GetSearchResults(new CloudDriveSrv.Protos.SearchRequest { Path = parent.FullPathName, SearchFor = searchFor, ForceRefresh = forceRefresh, FuzzyMatch = fuzzymatch }, cancellationToken: token);

            var rstream = cs.ResponseStream;
            while (await rstream.MoveNext(CancellationToken.None))
            {
                result = result.Concat(rstream.Current.SubFiles).ToList();
            }

            // Unlike GetSubFiles, results come back in arrival order without sorting.
            return result;
        }

        /// <summary>
        /// Resolves path relative to parent, or relative to "/" when parent is null. Any gRPC error
        /// yields null, and an Unauthenticated status also logs the user out through the main
        /// layout first. Exceptions that are not gRPC errors are rethrown.
        /// </summary>
        public async Task<CloudDriveFile> FindFileByPath(CloudDriveFile parent, string path)
        {
            var call = client.FindFileByPathAsync(new FindFileByPathRequest { ParentPath = parent == null ? "/" : parent.FullPathName, Path = path });

            try
            {
                // The call starts before the try, but its errors surface only when ResponseAsync
                // is awaited here, so both catch blocks still see them.
                return await call.ResponseAsync;
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == Grpc.Core.StatusCode.Unauthenticated)
                    await Program.MainLayout.DoLogout();
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates folderName under parent and returns the FolderCreated entry from the reply. A
        /// null parent passes a null ParentPath.
        /// </summary>
        public async Task<CloudDriveFile> CreateFolder(CloudDriveFile parent, string folderName)
        {
            CreateFolderResult result = await client.CreateFolderAsync(new CreateFolderRequest { FolderName = folderName, ParentPath = parent?.FullPathName });

            return result.FolderCreated;
        }

        /// <summary>
        /// Moves all the given files to dest in one request, and MoveAcrossClouds is always sent as
        /// true. conflictPolicy is applied only when it is given; with null the field keeps the
        /// message default.
        /// </summary>
        public async Task MoveFile(IEnumerable<CloudDriveFile> theFiles, CloudDriveFile? dest, MoveFileRequest.Types.ConflictPolicy? conflictPolicy, CancellationToken token)
        {
            CloudDriveSrv.Protos.MoveFileRequest request = new MoveFileRequest { DestPath = dest?.FullPathName, MoveAcrossClouds = true };
            if(conflictPolicy != null)
                request.ConflictPolicy = (MoveFileRequest.Types.ConflictPolicy)conflictPolicy;

            // Each file contributes its FullPathName, and TheFilePaths keeps the enumeration order
            // of theFiles.
            foreach (var f in theFiles)
                request.TheFilePaths.Add(f?.FullPathName);

            await client.MoveFileAsync(request, cancellationToken: token);
        }

        /// <summary>
        /// Copies the files to dest in one request. Unlike MoveFile, it sends no conflict policy
        /// and no cross-cloud flag.
        /// </summary>
        public async Task CopyFile(IEnumerable<CloudDriveFile> theFiles, CloudDriveFile? dest, CancellationToken token)
        {
            CopyFileRequest request = new CopyFileRequest { DestPath = dest?.FullPathName };

            foreach (var f in theFiles)
                request.TheFilePaths.Add(f?.FullPathName);

            await client.CopyFileAsync(request, cancellationToken: token);
        }

        public async Task RenameFile(CloudDriveFile theFile, string newName)
        {
            await client.RenameFileAsync(new RenameFileRequest { TheFilePath = theFile?.FullPathName, NewName = newName });
        }

        /// <summary>
        /// Deletes a single item; theFile must be non-null, since FullPathName is read directly.
        /// </summary>
        public async Task DeleteFile(CloudDriveFile theFile)
        {
            await client.DeleteFileAsync(new FileRequest { Path = theFile.FullPathName });
        }

        /// <summary>
        /// Deletes many items in one request. permanentDelete chooses the permanent-delete RPC
        /// instead of the regular one; both receive the same path list.
        /// </summary>
        public async Task DeleteFiles(IEnumerable<CloudDriveFile> theFiles, bool permanentDelete)
        {
            MultiFileRequest request = new MultiFileRequest();

            // Paths are added in enumeration order; a null entry contributes a null path.
            foreach (var f in theFiles)
                request.Path.Add(f?.FullPathName);

            if (permanentDelete)
                await client.DeleteFilesPermanentlyAsync(request);
            else
                await client.DeleteFilesAsync(request);
        }
        public async Task MountArchiveToCurrent(CloudDriveFile theFile)
        {
          
        }

        public async Task UnmountArchive(CloudDriveFile theFile)
        {
        }

        /// <summary>
        /// force becomes ForceRefresh, and token cancels the call.
        /// </summary>
        public async Task<FileDetailProperties> GetFileDetailProperties(CloudDriveFile theFile, bool force, CancellationToken token)
        {
            return await client.GetFileDetailPropertiesAsync(new FileRequest { Path = theFile.FullPathName, ForceRefresh = force }, cancellationToken: token);
        }

        /// <summary>
        /// urls is sent as a single string, without any splitting on this side, together with the
        /// target folder path.
        /// </summary>
        public async Task AddOfflineFiles(string urls, CloudDriveFile toFolder)
        {
            AddOfflineFileRequest request = new AddOfflineFileRequest
            {
                Urls = urls,
                ToFolder = toFolder.FullPathName
            };
            await client.AddOfflineFilesAsync(request);
        }

        /// <summary>
        /// Space info for the item's path; force requests a refresh, as in GetFileDetailProperties.
        /// </summary>
        public async Task<SpaceInfo> GetSpaceInfo(CloudDriveFile theFile, bool force, CancellationToken token)
        {
            return await client.GetSpaceInfoAsync(new FileRequest { Path = theFile.FullPathName, ForceRefresh = force }, cancellationToken: token);
        }

        public async Task<List<CloudMembership>> GetMemberships(CloudDriveFile theFile, CancellationToken token)
        {
            return (await client.GetCloudMembershipsAsync(new FileRequest { Path = theFile.FullPathName }, cancellationToken: token)).Memberships.ToList();
        }
        /// <summary>
        /// Returns null without contacting the server when thefile is null or a directory, so only
        /// files reach the metadata call.
        /// </summary>
        public async Task<FileMetaData> GetMetaDataAsync(CloudDriveFile thefile, CancellationToken token)
        {
            if (thefile == null || thefile.IsDirectory)
                return null;

            return await client.GetMetaDataAsync(new FileRequest { Path = thefile.FullPathName }, cancellationToken: token);
        }
        /// <summary>
        /// Unwraps the Result string of the reply.
        /// </summary>
        public async Task<string> GetOriginalPath(CloudDriveFile theFile, CancellationToken token)
        {
            return (await client.GetOriginalPathAsync(new FileRequest { Path = theFile.FullPathName }, cancellationToken: token)).Result;
        }

        public async Task<FileOperationResult> ChangePassword(string oldPass, string newPass)
        {
            return await client.ChangePasswordAsync(new ChangePasswordRequest { OldPassword = oldPass, NewPassword = newPass });
        }

        public async Task<FileOperationResult> Register(string username, string password)
        {
            return await client.RegisterAsync(new UserRegisterRequest { Password = password, UserName = username });
        }

        /// <summary>
        /// logoutCloudFS is forwarded as LogoutFromCloudFS. The local channel, client and token are
        /// left as they are; DropClient is a separate step.
        /// </summary>
        public async Task Logout(bool logoutCloudFS)
        {
            await client.LogoutAsync(new UserLogoutRequest { LogoutFromCloudFS = logoutCloudFS });
        }

        public async Task<RuntimeInfo> GetRuntimeInfo()
        {
            return await client.GetRuntimeInfoAsync(new Empty());
        }

        public async Task<RunInfo> GetRunningInfo()
        {
            return await client.GetRunningInfoAsync(new Empty());
        }

        /// <summary>
        /// Any exception from the restart call is swallowed, so the returned task completes
        /// normally whether or not the call succeeded.
        /// </summary>
        public async Task RestartService()
        {
            try
            {
                await client.RestartServiceAsync(new Empty());
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Opens a new file on the server and returns its numeric handle. WriteFile or
        /// WriteFileStream write to that handle, and CloseFile releases it.
        /// </summary>
        public async Task<ulong> CreateFile(string parentPath, string name)
        {
            CreateFileResult response = await client.CreateFileAsync(new CreateFileRequest { ParentPath = parentPath, FileName = name });

            return response.FileHandle;
        }

        /// <summary>
        /// Releases a handle from CreateFile and returns the server's Success flag.
        /// </summary>
        public async Task<bool> CloseFile(ulong fh)
        {
            FileOperationResult result = await client.CloseFileAsync(new CloseFileRequest { FileHandle = fh });

            return result.Success;
        }

        /// <summary>
        /// Uploads stream through handle fh with one unary call per chunk of up to 1 MiB. StartPos
        /// is the number of bytes already sent, and CloseFile is true on the chunk that reaches
        /// stream.Length. Example: a 2.5 MiB stream sends 1048576 bytes at 0, 1048576 bytes at
        /// 1048576, then 524288 bytes at 2097152 with CloseFile true.
        /// </summary>
        public async Task WriteFile(ulong fh, Stream stream)
        {
            // readpos counts the bytes this method has read and is compared with stream.Length.
            // The loop therefore expects the stream to start at position 0 and to support Length.
            long readpos = 0;
            long readlen = 0;
            // 1048576 bytes is 1 MiB, the largest payload a single request carries here.
            byte[] buffer = new byte[1048576];


            while (readpos < stream.Length)
            {
                readlen = await stream.ReadAsync(buffer, 0, buffer.Length);
                // ByteString.CopyFrom copies only the readlen bytes actually read, so a short
                // final read sends no leftover bytes from the previous chunk.
                await client.WriteToFileAsync(new WriteFileRequest { FileHandle = fh, Buffer = ByteString.CopyFrom(buffer, 0, (int)readlen), StartPos = (ulong)readpos, Length = (ulong)readlen, CloseFile = (readpos + readlen >= stream.Length) });
                readpos += readlen;
            }
        }

        /// <summary>
        /// Uses the same chunking and CloseFile rule as WriteFile, but sends every chunk over one
        /// client-streaming call instead of one call per chunk.
        /// </summary>
        public async Task WriteFileStream(ulong fh, Stream stream, bool createFile)
        {
            long readpos = 0;
            long readlen = 0;
            byte[] buffer = new byte[1048576];

            using (var call = client.WriteToFileStream())
            {
                while (readpos < stream.Length)
                {
                    readlen = await stream.ReadAsync(buffer, 0, buffer.Length);
                    await call.RequestStream.WriteAsync(new WriteFileRequest { FileHandle = fh, Buffer = ByteString.CopyFrom(buffer, 0, (int)readlen), StartPos = (ulong)readpos, Length = (ulong)readlen, CloseFile = (readpos + readlen >= stream.Length) });
                    readpos += readlen;
                }

                // CompleteAsync ends the request stream. Awaiting the call afterwards waits for
                // the server's single reply and throws if the call ended with an error status.
                await call.RequestStream.CompleteAsync();
                _ = await call;
            }
        }

        public async Task<bool> HasDriveLetters()
        {
            return (await client.HasDriveLettersAsync(new Empty())).HasDriveLetters;
        }

        public async Task<bool> CanMountBothLocalAndNetwork()
        {
            return (await client.CanMountBothLocalAndCloudAsync(new Empty())).Result;
        }

        /// <summary>
        /// Registers a mount from a MountInfo. DriveType Local sends LocalMount true, and any other
        /// drive type sends false. Uid and Gid are cast to uint.
        /// </summary>
        public async Task<bool> AddMountPoint(MountInfo mountinfo)
        {
            var result = await client.AddMountPointAsync(new MountOption
            {
                Name = mountinfo.Name,
                MountPoint = mountinfo.MountPoint,
                SourceDir = mountinfo.RootPath,
                AutoMount = mountinfo.AutoMount,
                LocalMount = (mountinfo.DriveType == MountDriveType.Local),
                ReadOnly = mountinfo.ReadOnly,
                Uid = (uint)mountinfo.Uid,
                Gid = (uint)mountinfo.Gid
                ,
                Permissions = mountinfo.Permissions

            });
            return result.Success;
        }

        /// <summary>
        /// Returns mount points keyed by their position in this reply, starting at 0, and stores
        /// the same number in MountInfo.Index. LocalMount true maps to Local and false to Sshfs.
        /// Keys are positions only, so they can differ between calls.
        /// </summary>
        public async Task<Dictionary<int, MountInfo>> GetMountInfos()
        {
            var result = await client.GetMountPointsAsync(new Empty());
            Dictionary<int, MountInfo> mountInfos = new Dictionary<int, MountInfo>();
            int index = 0;
            foreach (var info in result.MountPoints)
            {
                mountInfos[index] = new MountInfo
                {
                    RootPath = info.SourceDir,
                    IsMounted = info.IsMounted,
                    AutoMount = info.AutoMount,
                    ReadOnly = info.ReadOnly,
                    Uid = info.Uid,
                    Gid = info.Gid,
                    Permissions = info.Permissions,
                    DriveType = (info.LocalMount ? MountDriveType.Local : MountDriveType.Sshfs),
                    MountPoint = info.MountPoint_,
                    Index = index,
                    MountFailedReason = info.FailReason
                };
                index++;
            }
            return mountInfos;
        }
        /// <summary>
        /// Writes the exception message to the console and returns false instead of throwing.
        /// </summary>
        public async Task<bool> RemoveMountPoint(string mountpoint)
        {
            try
            {
                var result = await client.RemoveMountPointAsync(new MountPointRequest { MountPoint = mountpoint });
                return result.Success;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Mount and Unmount act on an existing mount point named by its path string and return the
        /// server's Success flag.
        /// </summary>
        public async Task<bool> Mount(string mountpoint)
        {
            var result = await client.MountAsync(new MountPointRequest { MountPoint = mountpoint });
            return result.Success;
        }

        public async Task<bool> Unmount(string mountpoint)
        {
            var result = await client.UnmountAsync(new MountPointRequest { MountPoint = mountpoint });
            return result.Success;
        }

        /// <summary>
        /// Replaces the options of the mount currently at oldMountPoint; the new MountOption may
        /// carry a different MountPoint.
        /// </summary>
        public async Task<bool> UpdateMount(string oldMountPoint, MountInfo mountinfo)
        {
            var result = await client.UpdateMountPointAsync(new UpdateMountPointRequest
            {
                MountPoint = oldMountPoint,
                NewMountOption = new MountOption
                {
                    MountPoint = mountinfo.MountPoint,
                    SourceDir = mountinfo.RootPath,
                    AutoMount = mountinfo.AutoMount,
                    LocalMount = (mountinfo.DriveType == MountDriveType.Local),
                    ReadOnly = mountinfo.ReadOnly,
                    Uid = (uint)mountinfo.Uid,
                    Gid = (uint)mountinfo.Gid,
                    Permissions = mountinfo.Permissions
                }
            });
            return result.Success;
        }
        /// <summary>
        /// Each entry arrives as a string and only its first character is kept; an empty entry
        /// would throw IndexOutOfRangeException.
        /// </summary>
        public async Task<List<char>> GetAvailableDriveLetters()
        {
            GetAvailableDriveLettersResult driveletters = await client.GetAvailableDriveLettersAsync(new Empty());
            List<char> result = new List<char>();

            foreach (var letter in driveletters.DriveLetters)
            {
                result.Add(letter[0]);
            }

            return result;

        }

        /// <summary>
        /// Lists the entries of a folder on the server host, with the three flags passed through.
        /// Any exception, even one partway through the stream, discards what was collected. Failure
        /// and an empty folder therefore both give an empty list. The result is sorted with the
        /// default string comparer.
        /// </summary>
        public async Task<List<string>> LocalGetSubFiles(string parent, bool folderOnly, bool includeCloudDrive, bool includeAvailableDrive)
        {
            List<string> result = new List<string>();
            try
            {
                var call = client.LocalGetSubFiles(new LocalGetSubFilesRequest
                {
                    ParentFolder = parent,
                    FolderOnly = folderOnly,
                    IncludeCloudDrive = includeCloudDrive,
                    IncludeAvailableDrive = includeAvailableDrive
                });
                var rstream = call.ResponseStream;
                while (await rstream.MoveNext(CancellationToken.None))
                {
                    // Streamed batches are appended in arrival order before the final sort.
                    result = result.Concat(rstream.Current.SubFiles).ToList();
                }
            }
            catch(Exception ex)
            {
                result = new List<string>();
            }
            return result.OrderBy(x => x).ToList();
        }

        /// <summary>
        /// The tuple order is (copy tasks, downloads, uploads).
        /// </summary>
        public async Task<(uint, uint, uint)> GetAllTaskCount()
        {
            var result = await client.GetAllTasksCountAsync(new Empty());

            return (result.CopyTaskCount, result.DownloadCount, result.UploadCount);
        }

        public async Task<uint> GetDownloadFileCount()
        {
            var result = await client.GetDownloadFileCountAsync(new Empty());
            return result.FileCount;
        }
        /// <summary>
        /// Maps the download list into the UI's result type: GlobalBytesPerSecond becomes
        /// GlobalBPS, lengths become long, and the thread count becomes a string. An empty reply
        /// still yields a non-null, empty list.
        /// </summary>
        public async Task<CloudDriveFileDownloadsResult> GetDownloadFileList()
        {
            var result = await client.GetDownloadFileListAsync(new Empty());

            CloudDriveFileDownloadsResult r = new CloudDriveFileDownloadsResult();
            r.DownloadInfoList = new List<CloudDriveFileDownloadInfo>();
            r.GlobalBPS = result.GlobalBytesPerSecond;
            foreach (var i in result.DownloadFiles)
            {
                r.DownloadInfoList.Add(new CloudDriveFileDownloadInfo
                {
                    FilePath = i.FilePath,
                    FileLength = (long)i.FileLength,
                    TotalBufferUsed = (long)i.TotalBufferUsed,
                    DownloadThreadCount = i.DownloadThreadCount.ToString(),
                    Processes = i.Process.ToList(),
                    DetailInfo = i.DetailDownloadInfo,
                    LastErrorMessage = i.LastDownloadError
                });
            }
            return r;
        }

        public async Task<uint> GetUploadFileCount()
        {
            var result = await client.GetUploadFileCountAsync(new Empty());
            return result.FileCount;
        }

        /// <summary>
        /// Fetches one page of upload tasks; getAll, itemsPerpage, pageNumber and filter are passed
        /// through unchanged. The tuple is (total count as int, global bytes per second, total
        /// bytes, finished bytes, items on this page).
        /// </summary>
        public async Task<(int, double, ulong, ulong, List<CloudDriveFileUploadInfo>)> GetUploadTasks(bool getAll, uint itemsPerpage, uint pageNumber, string filter)
        {
            var result = await client.GetUploadFileListAsync(new GetUploadFileListRequest { GetAll = getAll, ItemsPerPage = itemsPerpage, PageNumber = pageNumber, Filter = filter });

            List<CloudDriveFileUploadInfo> uploadInfos = new List<CloudDriveFileUploadInfo>();
            foreach (var i in result.UploadFiles)
            {
                uploadInfos.Add(new CloudDriveFileUploadInfo
                {
                    FullPathName = i.DestPath,
                    Size = (long)i.Size,
                    Status = i.Status,
                    TransferedBytes = (long)i.TransferedBytes,
                    ErrorMessage = i.ErrorMessage
                });
            }
            return ((int)result.TotalCount, result.GlobalBytesPerSecond, result.TotalBytes, result.FinishedBytes, uploadInfos);
        }

        public async Task CancelAllUploadTasks()
        {
            await client.CancelAllUploadFilesAsync(new Empty());
        }
        /// <summary>
        /// Cancel, pause and resume each exist as an all-tasks call and a call for a list of task
        /// keys. Keys are copied into the request in list order.
        /// </summary>
        public async Task CancelUploadTasks (List<string> keys)
        {
            MultpleUploadFileKeyRequest request = new MultpleUploadFileKeyRequest();
            request.Keys.AddRange(keys);
            await client.CancelUploadFilesAsync(request);
        }
        public async Task PauseAllUploadTasks()
        {
            await client.PauseAllUploadFilesAsync(new Empty());
        }
        public async Task PauseUploadTasks(List<string> keys)
        {
            MultpleUploadFileKeyRequest request = new MultpleUploadFileKeyRequest();
            request.Keys.AddRange(keys);
            await client.PauseUploadFilesAsync(request);
        }

        public async Task ResumeAllUploadTasks()
        {
            await client.ResumeAllUploadFilesAsync(new Empty());
        }
        public async Task ResumeUploadTasks(List<string> keys)
        {
            MultpleUploadFileKeyRequest request = new MultpleUploadFileKeyRequest();
            request.Keys.AddRange(keys);
            await client.ResumeUploadFilesAsync(request);
        }

        /// <summary>
        /// Returns true once the call completes; the reply is not read, so failure shows up only as
        /// an exception. Most login wrappers below follow the same pattern.
        /// </summary>
        public async Task<bool> Login115EditThisCookie(string cookie)
        {
            await client.APILogin115EditthiscookieAsync(new Login115EditthiscookieRequest { EditThiscookieString = cookie });
            return true;
        }
        public async Task<bool> LoginAliyunDriveOAuth (string refreshToken, string access_token, ulong expiresIn )
        {
            // Unlike most of the sibling login wrappers, this one returns the server's Success
            // flag.
            var result = await client.APILoginAliyundriveOAuthAsync(new LoginAliyundriveOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return result.Success;
        }
        public async Task<bool> LoginBaiduPanOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.APILoginBaiduPanOAuthAsync(new LoginBaiduPanOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }
        public async Task<bool> LoginOneDriveOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.APILoginOneDriveOAuthAsync(new LoginOneDriveOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }

        public async Task<bool> LoginGoogleDriveOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.ApiLoginGoogleDriveOAuthAsync(new LoginGoogleDriveOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }

        public async Task<bool> LoginGoogleDriveRefreshToken(string clientId, string clientSecret, string refreshToken)
        {
            await client.ApiLoginGoogleDriveRefreshTokenAsync(new LoginGoogleDriveRefreshTokenRequest { ClientId = clientId, ClientSecret = clientSecret, RefreshToken = refreshToken });
            return true;
        }
        /// <summary>
        /// useOpenAPI is forwarded as UseOpenAPI.
        /// </summary>
        public async Task<bool> LoginAliyunDriveRefreshToken(string refreshToken, bool useOpenAPI)
        {
            await client.APILoginAliyundriveRefreshtokenAsync(new LoginAliyundriveRefreshtokenRequest { RefreshToken = refreshToken, UseOpenAPI = useOpenAPI });
            return true;
        }

        public async Task<bool> LoginXunleiOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.ApiLoginXunleiOAuthAsync(new LoginXunleiOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }

        public async Task<bool> LoginXunleiOpenOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.ApiLoginXunleiOpenOAuthAsync(new LoginXunleiOpenOAuthRequest{ RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }

        public async Task<bool> LoginPan123OAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.ApiLogin123panOAuthAsync(new Login123panOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }

        public async Task<bool> LoginCloud115OpenOAuth(string refreshToken, string access_token, ulong expiresIn)
        {
            await client.APILogin115OpenOAuthAsync(new Login115OpenOAuthRequest { RefreshToken = refreshToken, AccessToken = access_token, ExpiresIn = expiresIn });
            return true;
        }
        /// <summary>
        /// Removes the named cloud account with PermanentRemove always set, and returns true unless
        /// the call throws.
        /// </summary>
        public async Task<bool> RemoveCloudAPI(string name, string username)
        {
            await client.RemoveCloudAPIAsync(new RemoveCloudAPIRequest { CloudName = name, UserName = username, PermanentRemove = true });
            return true;
        }

        /// <summary>
        /// Runs a QR-code login for the cloud named in loginWindow.CloudName. Five names start a
        /// server stream. Any other name leaves rstream null, and the method returns without
        /// contacting the server. The last two names share one RPC and differ only in UseOpenAPI.
        /// </summary>
        public async Task QRLogin(QRCodeLogin loginWindow)
        {
            IAsyncStreamReader<QRCodeScanMessage> rstream = null;
            switch (loginWindow.CloudName)
            {
                case "Cloud115":
                    // The platform string is a fixed value sent as is.
                    var c = client.APILogin115QRCode(new Login115QrCodeRequest { PlatformString = "alipaymini" });
                    rstream = c.ResponseStream;
                    break;
                case "Cloud115Open":
                    var open = client.APILogin115OpenQRCode(new Empty());
                    rstream = open.ResponseStream;
                    break;
                case "Cloud189":
                    var cs = client.APILogin189QRCode(new Empty());
                    rstream = cs.ResponseStream;
                    break;
                case "CloudAliyunDrive":
                    var a = client.APILoginAliyunDriveQRCode(new LoginAliyundriveQRCodeRequest { UseOpenAPI = false });
                    rstream = a.ResponseStream;
                    break;
                case "CloudAliyunDriveOpen":
                    var ao = client.APILoginAliyunDriveQRCode(new LoginAliyundriveQRCodeRequest { UseOpenAPI = true });
                    rstream = ao.ResponseStream;
                    break;
            }
            // Messages are handled one at a time until the server ends the stream. ShowImage and
            // ShowImageContent go to the two QR display calls, ChangeStatus and Error both go to
            // ChangeState, and Close calls CloseQR(true). A Close message does not break the loop;
            // only the end of the stream does.
            if (rstream != null)
            {
                while (await rstream.MoveNext(CancellationToken.None))
                {
                    QRCodeScanMessage response = rstream.Current;
                    switch (response.MessageType)
                    {
                        case QRCodeScanMessageType.ShowImage:
                            await loginWindow.OpenQR(response.Message);
                            break;
                        case QRCodeScanMessageType.ShowImageContent:
                            await loginWindow.OpenContentInQR(response.Message);
                            break;

                        case QRCodeScanMessageType.ChangeStatus:
                            await loginWindow.ChangeState(response.Message);
                            break;
                        case QRCodeScanMessageType.Error:
                            await loginWindow.ChangeState(response.Message);
                            break;
                        case QRCodeScanMessageType.Close:
                            await loginWindow.CloseQR(true);
                            break;

                    }

                }

            }
        }

        /// <summary>
        /// Same loop as QRLogin for one fixed RPC, except that ShowImageContent messages match no
        /// case and are ignored.
        /// </summary>
        public async Task QRLoginCloud189(QRCodeLogin loginWindow)
        {
            var c = client.APILogin189QRCode(new Empty());
            var rstream = c.ResponseStream;
            while (await rstream.MoveNext(CancellationToken.None))
            {
                QRCodeScanMessage response = rstream.Current;
                switch (response.MessageType)
                {
                    case QRCodeScanMessageType.ShowImage:
                        await loginWindow.OpenQR(response.Message);
                        break;

                    case QRCodeScanMessageType.ChangeStatus:
                        await loginWindow.ChangeState(response.Message);
                        break;
                    case QRCodeScanMessageType.Error:
                        await loginWindow.ChangeState(response.Message);
                        break;
                    case QRCodeScanMessageType.Close:
                        await loginWindow.CloseQR(true);
                        break;

                }

            }
        }

        /// <summary>
        /// Sends a WebDAV server URL and its credentials to the server's login call.
        /// </summary>
        public async Task LoginWebDav(string serverUrl, string userName, string password)
        {
            await client.APILoginWebDavAsync(new LoginWebDavRequest { ServerUrl = serverUrl, UserName = userName, Password = password });
        }
        /// <summary>
        /// Copies the reply into the app's own SystemSettings type. The two string-list settings
        /// are unwrapped from their StringList wrappers into new Lists.
        /// </summary>
        public async Task<CloudDriveWasm.Data.SystemSettings> GetSystemSettings()
        {
            var r = await client.GetSystemSettingsAsync(new Empty());
            return new CloudDriveWasm.Data.SystemSettings
            {
                DirCacheTimeToLiveSecs = r.DirCacheTimeToLiveSecs,
                MaxPreProcessTasks = r.MaxPreProcessTasks,
                MaxProcessTasks = r.MaxProcessTasks,
                TempFileLocation = r.TempFileLocation,
                UploadDelaySecs = r.UploadDelaySecs,
                ProcessBlackList = r.ProcessBlackList.Values.ToList(),
                UploadIgnoredExtensions = r.UploadIgnoredExtensions.Values.ToList(),
                UpdateChannel = r.UpdateChannel,
                MaxDownloadSpeedKBytesPerSecond = r.MaxDownloadSpeedKBytesPerSecond,
                MaxUploadSpeedKBytesPerSecond = r.MaxUploadSpeedKBytesPerSecond,
                DeviceName = r.DeviceName,
                DirCachePersistence = r.DirCachePersistence,
                TerminalLogLevel = r.TerminalLogLevel,
                FileLogLevel = r.FileLogLevel,
                BackupLogLevel = r.BackupLogLevel

            };

        }

        /// <summary>
        /// Changes one setting by name: value is parsed for that field's type, and a SystemSettings
        /// message is sent with only that field set. Numeric settings use UInt64.Parse or
        /// Double.Parse, and the boolean one uses Boolean.Parse. Bad text such as "abc" throws
        /// FormatException, while "300" for UploadDelaySecs sends 300. Any name not listed here
        /// sends nothing.
        /// </summary>
        public async Task SetSystemSetting(string propertyName, string value)
        {
            switch (propertyName)
            {
                case "DirCacheTimeToLiveSecs":
                    await client.SetSystemSettingsAsync(new SystemSettings { DirCacheTimeToLiveSecs = UInt64.Parse(value) });
                    break;
                case "MaxPreProcessTasks":
                    await client.SetSystemSettingsAsync(new SystemSettings { MaxPreProcessTasks = UInt64.Parse(value) });
                    break;
                case "MaxProcessTasks":
                    await client.SetSystemSettingsAsync(new SystemSettings { MaxProcessTasks = UInt64.Parse(value) });
                    break;
                case "TempFileLocation":
                    await client.SetSystemSettingsAsync(new SystemSettings { TempFileLocation = value });
                    break;

                case "UploadDelaySecs":
                    await client.SetSystemSettingsAsync(new SystemSettings { UploadDelaySecs = UInt64.Parse(value) });
                    break;
                case "MaxDownloadSpeedKBytesPerSecond":
                    await client.SetSystemSettingsAsync(new SystemSettings { MaxDownloadSpeedKBytesPerSecond = Double.Parse(value) });
                    break;
                case "MaxUploadSpeedKBytesPerSecond":
                    await client.SetSystemSettingsAsync(new SystemSettings { MaxUploadSpeedKBytesPerSecond = Double.Parse(value) });
                    break;
                case "DeviceName":
                    await client.SetSystemSettingsAsync(new SystemSettings { DeviceName = value });
                    break;
                case "DirCachePersistence":
                    await client.SetSystemSettingsAsync(new SystemSettings { DirCachePersistence = Boolean.Parse(value) });
                    break;
                case "FileLogLevel":
                    // The three log levels go through FromString, so unrecognized text becomes
                    // Error.
                    await client.SetSystemSettingsAsync(new SystemSettings { FileLogLevel = FromString(value) });
                    break;
                case "TerminalLogLevel":
                    await client.SetSystemSettingsAsync(new SystemSettings { TerminalLogLevel = FromString(value) });
                    break;
                case "BackupLogLevel":
                    await client.SetSystemSettingsAsync(new SystemSettings { BackupLogLevel = FromString(value) });
                    break;
            }
        }

        /// <summary>
        /// Overload for the two list-valued settings: value is copied into a StringList and sent
        /// under the matching field. An empty list sends an empty StringList. Any other name sends
        /// nothing.
        /// </summary>
        public async Task SetSystemSetting(string propertyName, List<string> value)
        {
            StringList v = new StringList();
            switch (propertyName)
            {
                case "ProcessBlackList":
                    foreach (var s in value)
                    {
                        v.Values.Add(s);
                    }
                    await client.SetSystemSettingsAsync(new SystemSettings { ProcessBlackList = v });
                    break;
                case "UploadIgnoredExtensions":
                    foreach (var s in value)
                    {
                        v.Values.Add(s);
                    }
                    await client.SetSystemSettingsAsync(new SystemSettings { UploadIgnoredExtensions = v });
                    break;
            }
        }

        public async Task SetUpdateChannel(UpdateChannel channel)
        {
            await client.SetSystemSettingsAsync(new SystemSettings { UpdateChannel = channel });
        }

        public async Task SetProcessBlackList(List<string> list)
        {
            SystemSettings setting = new SystemSettings();
            
        }

        public async Task AddLocalFolder(string path)
        {
            await client.APIAddLocalFolderAsync(new AddLocalFolderRequest { LocalFolderPath = path });
        }

        /// <summary>
        /// Subscribes to server push messages and awaits callbackDelegate for each one before
        /// reading the next, so a slow callback holds back the stream. The method returns when the
        /// stream ends. An Unauthenticated status logs the user out, other gRPC errors return
        /// silently, and any other exception is written to the console.
        /// </summary>
        public async Task PushMessage(Func<CloudDrivePushMessage, Task> callbackDelegate, CancellationToken token)
        {
            try
            {
                var pushChannel = client.PushMessage(new Empty());
                var rstream = pushChannel.ResponseStream;
                
                // Unlike the listing methods, the token goes to MoveNext here; cancelling it ends
                // the loop through one of the catch blocks.
                while (await rstream.MoveNext(token))
                {
                    await callbackDelegate(rstream.Current);
                }
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == Grpc.Core.StatusCode.Unauthenticated)
                    await Program.MainLayout.DoLogout();
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine("PushMessage exception "+ex.Message);
            }
        }

        /// <summary>
        /// A cloud account is identified by the pair of cloud name and user name, both here and in
        /// SetCloudAPIConfig.
        /// </summary>
        public async Task<CloudAPIConfig> GetCloudAPIConfig(string cloudName, string userName)
        {
           return await client.GetCloudAPIConfigAsync(new GetCloudAPIConfigRequest { CloudName = cloudName, UserName = userName });
        }

        public async Task SetCloudAPIConfig(string cloudName, string userName, CloudAPIConfig config)
        {
            await client.SetCloudAPIConfigAsync(new SetCloudAPIConfigRequest { CloudName = cloudName, UserName = userName, Config = config });
        }

        /// <summary>
        /// Sets a directory cache time for path. A null cacheTimeSecs leaves the field unset in the
        /// request instead of sending 0.
        /// </summary>
        public async Task SetDirCacheTime(string path, ulong? cacheTimeSecs)
        {
            SetDirCacheTimeRequest request = new SetDirCacheTimeRequest { Path = path };
            if (cacheTimeSecs != null)
                request.DirCachTimeToLiveSecs = cacheTimeSecs.Value;

            await client.SetDirCacheTimeSecsAsync(request);
        }

        /// <summary>
        /// Returns the cache time in seconds that the server reports as effective for path.
        /// </summary>
        public async Task<ulong> GetEffectiveDirCacheTime(string path)
        {
            GetEffectiveDirCacheTimeRequest request = new GetEffectiveDirCacheTimeRequest { Path = path };
            var result = await client.GetEffectiveDirCacheTimeSecsAsync(request);
            return result.DirCacheTimeSecs;
        }

        public async Task ForceExpireDirCache(string path)
        {
            FileRequest request = new FileRequest { Path = path };
            await client.ForceExpireDirCacheAsync(request);
        }

        /// <summary>
        /// One page of offline files for a cloud account; pageNo is passed through as Page.
        /// </summary>
        public async Task<OfflineFileListAllResult> ListAllOfflineFiles(string cloudName, string cloudAccount, uint pageNo)
        {
            return await client.ListAllOfflineFilesAsync(new OfflineFileListAllRequest { CloudName = cloudName, CloudAccountId = cloudAccount, Page = pageNo });
        }

        public async Task BindCloudAccount(string cloudName, string CloudAccountId)
        {
            var request = new BindCloudAccountRequest { CloudName = cloudName, CloudAccountId = CloudAccountId };
            await client.BindCloudAccountAsync(request);
        }

        public async Task<List<CloudAPI>> GetAllCloudAPIs()
        {
            CloudAPIList result = await client.GetAllCloudApisAsync(new Empty());

            return result.Apis.ToList();
        }
        /// <summary>
        /// Each CanAddMore check returns the Success field of a FileOperationResult.
        /// </summary>
        public async Task<bool> CanAddMoreCloudAPI()
        {
            FileOperationResult result = await client.CanAddMoreCloudApisAsync(new Empty());
            return result.Success;
        }
        public async Task<bool> CanAddAddMoreMountPoint()
        {
            FileOperationResult result = await client.CanAddMoreMountPointsAsync(new Empty());

            return result.Success;
        }

        /// <summary>
        /// The transfer request is built from TransferBalanceData by mapping ToUser to ToUserName
        /// and passing Amount and Password through.
        /// </summary>
        public async Task TransferBalance(TransferBalanceData data)
        {
            var request = new TransferBalanceRequest
            {
                ToUserName = data.ToUser,
                Amount = data.Amount,
                Password = data.Password
            };
            await client.TransferBalanceAsync(request);
        }

        public async Task ChangeEmail(string newEmail, string password)
        {
            var request = new ChangeEmailRequest { NewEmail = newEmail, Password = password };
            await client.ChangeEmailAsync(request);
        }
        /// <summary>
        /// The new user name travels in the request's NewEmail field, and syncWithCloud maps to
        /// SyncUserDataWithCloud.
        /// </summary>
        public async Task ChangeUserNameAndPassword (string newUserName, string newPassword, bool syncWithCloud)
        {
            var request = new ChangeEmailAndPasswordRequest { NewEmail = newUserName, NewPassword = newPassword, SyncUserDataWithCloud = syncWithCloud };
            await client.ChangeEmailAndPasswordAsync(request);
        }
        
        public async Task<List<BalanceLog>> GetBalanceLog()
        {
            var result = await client.GetBalanceLogAsync(new Empty());
            return result.Logs.ToList();
        }

        /// <summary>
        /// Activation codes are sent wrapped in a StringValue. CheckActivationCode only checks a
        /// code; ActivatePlan sends it to a separate RPC and returns a JoinPlanResult.
        /// </summary>
        public async Task<CheckActivationCodeResult>CheckActivationCode(string activationCode)
        {
            return await client.CheckActivationCodeAsync(new StringValue { Value = activationCode });
        }
        public async Task<JoinPlanResult> ActivatePlan(string actvationCode)
        {
            return await client.ActivatePlanAsync(new StringValue { Value = actvationCode });
        }
        public async Task<CouponCodeResult> CheckCouponCode(string planId, string couponCode)
        {
            return await client.CheckCouponCodeAsync(new CheckCouponCodeRequest { PlanId = planId, CouponCode = couponCode });
        }

        public async Task<string> GetReferralCode()
        {
            var result = await client.GetReferralCodeAsync(new Empty());
            return result.Value;
        }

        /// <summary>
        /// CheckUpdate and HasUpdate call different RPCs that share the UpdateResult reply type.
        /// </summary>
        public async Task<UpdateResult> CheckUpdate()
        {
            return await client.CheckUpdateAsync(new Empty());
        }

        public async Task<UpdateResult> HasUpdate()
        {
            return await client.HasUpdateAsync(new Empty());
        }

        public async Task DoUpdate()
        {
            await client.UpdateSystemAsync(new Empty());
        }

        /// <summary>
        /// Backups are identified by their source path: status, removal, enabling and rescans all
        /// send that string.
        /// </summary>
        public async Task<List<BackupStatus>> BackupGetAll()
        {
            var result = await client.BackupGetAllAsync(new Empty());
            return result.Backups.ToList();
        }

        public async Task<BackupStatus> BackupGetStatus(string backupSource)
        {
            return await client.BackupGetStatusAsync(new StringValue { Value = backupSource });
        }

        public async Task BackupAdd(Backup backup)
        {
            await client.BackupAddAsync(backup);
        }

        public async Task BackupAddDestination(string backupSource, BackupDestination destination)
        {
            // The collection initializer adds the single destination to the repeated Destinations
            // field, and BackupRemoveDestination builds a request of the same shape.
            await client.BackupAddDestinationAsync(new BackupModifyRequest {SourcePath = backupSource, Destinations = { destination } });
        }
        public async Task BackupRemoveDestination (string backupSource, BackupDestination destination)
        {
            var request = new BackupModifyRequest { SourcePath = backupSource, Destinations = { destination } };
            await client.BackupRemoveDestinationAsync(request);
        }
        public async Task BackupRemove(string backupSource)
        {
            await client.BackupRemoveAsync(new StringValue { Value = backupSource });
        }
        public async Task BackupSetEnabled(string backupSource, bool enable)
        {
            await client.BackupSetEnabledAsync(new BackupSetEnabledRequest { SourcePath = backupSource, IsEnabled = enable });
        }

        public async Task BackupUpdate(Backup backup)
        {
            await client.BackupUpdateAsync(backup);
        }

        /// <summary>
        /// Only backup.SourcePath is read; the rest of the backup is not sent.
        /// </summary>
        public async Task BackupRestartScan(Backup backup)
        {
            await client.BackupRestartWalkingThroughAsync(new StringValue { Value = backup.SourcePath });
        }

        public async Task<bool> CanAddMoreBackup()
        {
            var result = await client.CanAddMoreBackupsAsync(new Empty());
            return result.Success;
        }

        public async Task<string> GetMachineId()
        {
            var result = await client.GetMachineIdAsync(new Empty());
            return result.Result;
        }

        public async Task<List<CloudDriveSrv.Protos.Device>> GetOnlineDevices()
        {
            var result = await client.GetOnlineDevicesAsync(new Empty());
            return result.Devices.ToList();
        }

        /// <summary>
        /// deviceId is sent in a DeviceRequest.
        /// </summary>
        public async Task KickoutDevice(string deviceId)
        {
            await client.KickoutDeviceAsync(new DeviceRequest { DeviceId = deviceId });
        }

        public async Task<List<LogFileRecord>> ListLogFiles()
        {
            var result = await client.ListLogFilesAsync(new Empty());
            return result.LogFiles.ToList();
        }

        /// <summary>
        /// savePassword is forwarded as SavePassword.
        /// </summary>
        public async Task CreateEncryptedFolder(string parentPath, string folderName, string password, bool savePassword)
        {
            await client.CreateEncryptedFolderAsync(new CreateEncryptedFolderRequest { ParentPath = parentPath, FolderName = folderName, Password = password, SavePassword = savePassword });
        }

        /// <summary>
        /// The item is identified only by FullPathName, and permanentUnlock is forwarded as
        /// PermanentUnlock.
        /// </summary>
        public async Task UnlockEncryptedItem(SelectableItemBase item, string password, bool permanentUnlock)
        {
            var request = new UnlockEncryptedFileRequest { Path = item.FullPathName, Password = password, PermanentUnlock = permanentUnlock };
            await client.UnlockEncryptedFileAsync(request);
        }

        public async Task LockEncryptedItem(SelectableItemBase item)
        {
            var request = new FileRequest { Path = item.FullPathName };
            await client.LockEncryptedFileAsync(request);
        }

        /// <summary>
        /// Imports a shared link into parentPath. SharedPassword is set only when password has
        /// text, so a null or empty password leaves the field unset.
        /// </summary>
        public async Task AddSharedLink(string url, string password, string parentPath)
        {
            AddSharedLinkRequest request = new AddSharedLinkRequest
            {
                SharedLinkUrl = url,
                ToFolder = parentPath,
                
            };
            if(!String.IsNullOrEmpty(password))
                request.SharedPassword = password;

            await client.AddSharedLinkAsync(request);
        }

        public async Task<FileSystemChangeStatistics> SyncFileChangesFromCloud(string path)
        {
            var request = new FileRequest { Path = path };
            return await client.SyncFileChangesFromCloudAsync(request);
        }

        /// <summary>
        /// Start and Stop send the same request carrying only the path.
        /// </summary>
        public async Task StartCloudEventListener(string path)
        {
            var request = new FileRequest { Path = path };
            await client.StartCloudEventListenerAsync(request);
        }

        public async Task StopCloudEventListener(string path)
        {
            var request = new FileRequest { Path = path };
            await client.StopCloudEventListenerAsync(request);
        }

        public async Task<List<CopyTask>> GetCopyTasks()
        {
            var request = new Empty {};
            var result = await client.GetCopyTasksAsync(request);
            return result.CopyTasks.ToList();
        }

        /// <summary>
        /// Copy tasks are identified by the pair of source and destination paths, and cancel, pause
        /// and restart all send both.
        /// </summary>
        public async Task CancelCopyFolderTask(string srcPath, string destPath)
        {
            CopyTaskRequest request = new CopyTaskRequest { SourcePath = srcPath, DestPath = destPath };
            await client.CancelCopyTaskAsync(request);
        }

        /// <summary>
        /// The same RPC pauses the task when pause is true and resumes it when pause is false.
        /// </summary>
        public async Task TogglePauseCopyFolderTask(string srcPath, string destPath, bool pause)
        {
            PauseCopyTaskRequest request = new PauseCopyTaskRequest { SourcePath = srcPath, DestPath = destPath, Pause = pause };
            await client.PauseCopyTaskAsync(request);
        }

        public async Task RestartCopyFolderTask(string srcPath, string destPath)
        {
            CopyTaskRequest request = new CopyTaskRequest { SourcePath = srcPath, DestPath = destPath };
            await client.RestartCopyTaskAsync(request);
        }

        public async Task RemoveCompletedCopyFolderTask()
        {
            await client.RemoveCompletedCopyTasksAsync(new Empty());
        }

        public async Task<string> GetWebhookConfigTemplate()
        {
            var result = await client.GetWebhookConfigTemplateAsync(new Empty());

            return result.Result;
        }

        /// <summary>
        /// The webhook list is copied into a List; add and change send a WebhookRequest unchanged,
        /// while remove sends only the name.
        /// </summary>
        public async Task<List<WebhookInfo>> GetWebhookList()
        {
            var result = await client.GetWebhookConfigsAsync(new Empty());

            return result.Webhooks.ToList();
        }

        public async Task AddWebhookConfig(WebhookRequest webhook)
        {
            await client.AddWebhookConfigAsync(webhook);
        }

        public async Task RemoveWebhookConfig(string name)
        {
            await client.RemoveWebhookConfigAsync(new StringValue { Value = name });
        }

        public async Task ChangeWebhookConfig(WebhookRequest webhook)
        {
            await client.ChangeWebhookConfigAsync(webhook);
        }

        public async Task<DavServerConfig> GetWebDavServerConfig()
        {
            return await client.GetDavServerConfigAsync(new Empty());
        }

        /// <summary>
        /// Partial update of the WebDAV server config: each argument left null is not set on the
        /// request, so only the supplied settings are sent. For the two root paths an empty string
        /// is treated like null.
        /// </summary>
        public async Task SetDavServerConfig(bool? enableDavServer = null, bool? enableClouddriveAccountAccess = null, string? clouddriveAccountRootPath = null, bool? clouddriveAccountReadOnly = null, bool? enableAnonymousAccess = null, string? anonymousRootPath = null, bool? anonymousReadOnly = null)
        {
            ModifyDavServerConfigRequest request = new ModifyDavServerConfigRequest();
            if (enableDavServer != null)
                request.EnableDavServer = enableDavServer.Value;

            if (enableClouddriveAccountAccess != null)
                request.EnableClouddriveAccount = enableClouddriveAccountAccess.Value;

            if (!string.IsNullOrEmpty(clouddriveAccountRootPath))
                request.ClouddriveAccountRootPath = clouddriveAccountRootPath;

            if (clouddriveAccountReadOnly != null)
                request.ClouddriveAccountReadOnly = clouddriveAccountReadOnly.Value;

            if (enableAnonymousAccess != null)
                request.EnableAnonymousAccess = enableAnonymousAccess.Value;

            if (!string.IsNullOrEmpty(anonymousRootPath))
                request.AnonymousRootPath = anonymousRootPath;

            if (anonymousReadOnly != null)
                request.AnonymousReadOnly = anonymousReadOnly.Value;

            await client.SetDavServerConfigAsync(request);
        }

        /// <summary>
        /// Creates a WebDAV user with all of its options set in one request.
        /// </summary>
        public async Task AddDavUser(string userName, string password, string rootPath, bool readOnly, bool guest, bool enabled)
        {
            await client.AddDavUserAsync(new AddDavUserRequest { UserName = userName, Password = password, RootPath = rootPath, ReadOnly = readOnly, Guest = guest, Enabled = enabled });
        }

        public async Task RemoveDavUser(string userName)
        {
            await client.RemoveDavUserAsync(new StringValue { Value = userName });
        }

        /// <summary>
        /// Each ChangeDavUser method sends a ModifyDavUserRequest with the user name and exactly
        /// one other field set.
        /// </summary>
        public async Task ChangeDavUserPassword(string userName, string newPassword)
        {
            var request = new ModifyDavUserRequest { UserName = userName, Password = newPassword };
            await client.ModifyDavUserAsync(request);
        }

        public async Task ChangeDavUserRootPath(string userName, string newRootPath)
        {
            var request = new ModifyDavUserRequest { UserName = userName, RootPath = newRootPath };
            await client.ModifyDavUserAsync(request);
        }

        public async Task ChangeDavUserReadOnly(string userName, bool readOnly)
        {
            var request = new ModifyDavUserRequest { UserName = userName, ReadOnly = readOnly };
            await client.ModifyDavUserAsync(request);
        }

        public async Task ChangeDavUserGuest(string userName, bool guest)
        {
            var request = new ModifyDavUserRequest { UserName = userName, Guest = guest };
            await client.ModifyDavUserAsync(request);
        }

        public async Task ChangeDavUserEnabled(string userName, bool enabled)
        {
            var request = new ModifyDavUserRequest { UserName = userName, Enabled = enabled };
            await client.ModifyDavUserAsync(request);
        }

        /// <summary>
        /// Maps a level name to LogLevel by exact, case-sensitive match, e.g. "Warn" gives Warn.
        /// Anything else, such as "info" or null, falls to the default and becomes Error.
        /// </summary>
        LogLevel FromString(string value)
        {
            switch (value)
            {
                case "Trace":
                    return LogLevel.Trace;
                case "Debug":
                    return LogLevel.Debug;
                case "Info":
                    return LogLevel.Info;
                case "Warn":
                    return LogLevel.Warn;
                case "Error":
                    return LogLevel.Error;
                default:
                    return LogLevel.Error;
            }
        }
    }
}
