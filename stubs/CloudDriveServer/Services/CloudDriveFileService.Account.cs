// Part of the daemon stand-in: sign-in, the account and its (unpaid) billing, devices, system status and push streams.
using System.Diagnostics;
using System.Runtime.InteropServices;
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using StringValue = CloudDriveSrv.Protos.StringValue;

namespace CloudDriveServer.Services
{
    public partial class CloudDriveFileService
    {
        static readonly string Version = typeof(CloudDriveFileService).Assembly.GetName().Version.ToString();

        static RpcException Error(StatusCode code, string detail) => new RpcException(new Status(code, detail));

        /// <summary>Another part fills in the counts of its running tasks.</summary>
        partial void CountTasks(GetAllTasksCountResult counts);

        GetAllTasksCountResult TaskCounts()
        {
            var counts = new GetAllTasksCountResult();
            CountTasks(counts);
            return counts;
        }

        StandInState.Account CheckedAccount(string userName, string password)
        {
            var account = state.FindAccount(userName);
            if (!StandInState.CheckPassword(account, password))
                throw Error(StatusCode.Unauthenticated, "invalid user name or password");
            return account;
        }

        public override Task<CloudDriveSystemInfo> GetSystemInfo(Empty request, ServerCallContext context)
        {
            // Without a token anyone may ask; a token that is sent must be valid (CreateClient probes with it).
            if (context.RequestHeaders.GetValue("authorization") != null)
                User(context);
            var bound = state.BoundAccount;
            return Task.FromResult(new CloudDriveSystemInfo { IsLogin = bound != null, UserName = bound?.Name ?? "" });
        }

        public override Task<FileOperationResult> Login(UserLoginRequest request, ServerCallContext context)
        {
            state.Bind(CheckedAccount(request.UserName, request.Password));
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<FileOperationResult> Register(UserRegisterRequest request, ServerCallContext context)
        {
            if (string.IsNullOrWhiteSpace(request.UserName) || string.IsNullOrEmpty(request.Password))
                throw Error(StatusCode.InvalidArgument, "User name and password are required");
            if (state.AddAccount(request.UserName.Trim(), request.Password) == null)
                throw Error(StatusCode.AlreadyExists, "Username has been taken");
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<Empty> SendResetAccountEmail(SendResetAccountEmailRequest request, ServerCallContext context)
        {
            var account = state.FindAccount(request.Email) ?? throw Error(StatusCode.NotFound, "Account not found");
            // No mail is sent: the code goes to the log.
            logger.LogInformation("reset code for {User}: {Code}", account.Name, state.NewResetCode(account));
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ResetAccount(ResetAccountRequest request, ServerCallContext context)
        {
            if (string.IsNullOrEmpty(request.NewPassword))
                throw Error(StatusCode.InvalidArgument, "Password is required");
            var account = state.TakeResetCode(request.ResetCode) ?? throw Error(StatusCode.InvalidArgument, "Invalid reset code");
            state.SetPassword(account, request.NewPassword);
            // The daemon leaves the account and its devices are signed out.
            if (state.BoundAccount == account)
                state.Bind(null);
            state.RemoveDevices(d => d.Account == account);
            return Task.FromResult(new Empty());
        }

        public override Task<JWTToken> GetToken(GetTokenRequest request, ServerCallContext context)
        {
            if (context.RequestHeaders.GetValue("gettoken") != request.UserName)
                throw Error(StatusCode.Unauthenticated, "invalid token request");
            var account = CheckedAccount(request.UserName, request.Password);
            // Only the account the daemon is signed in to gets tokens.
            if (state.BoundAccount != account)
                throw Error(StatusCode.Unauthenticated, "invalid user name or password");
            var device = state.AddDevice(account, context.RequestHeaders.GetValue("user-agent") ?? "unknown", context.GetHttpContext().Connection.RemoteIpAddress?.ToString());
            return Task.FromResult(new JWTToken { Token = device.Token });
        }

        public override Task<FileOperationResult> Logout(UserLogoutRequest request, ServerCallContext context)
        {
            var device = Device(context);
            if (request.LogoutFromCloudFS)
            {
                // The daemon leaves the account: every device of it is signed out.
                if (state.BoundAccount == device.Account)
                    state.Bind(null);
                state.RemoveDevices(d => d.Account == device.Account);
            }
            else
                state.RemoveDevices(d => d == device);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<AccountStatusResult> GetAccountStatus(Empty request, ServerCallContext context)
        {
            var account = User(context);
            var result = new AccountStatusResult
            {
                UserName = account.Name,
                AccountBalance = account.Balance,
                AccountPlan = account.Plan,
                EmailConfirmed = account.EmailConfirmed,
                IsTrustedDevice = false
            };
            if (account.PlanEndTime != null)
                result.PlanEndTime = Timestamp.FromDateTime(account.PlanEndTime.Value.ToUniversalTime());
            foreach (var role in account.Roles)
            {
                var r = new AccountRole { RoleName = role.Key, Description = role.Key };
                if (role.Value != null)
                    r.Value = role.Value.Value;
                result.AccountRoles.Add(r);
            }
            return Task.FromResult(result);
        }

        public override Task<FileOperationResult> ChangePassword(ChangePasswordRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (!StandInState.CheckPassword(account, request.OldPassword))
                return Task.FromResult(new FileOperationResult { Success = false, ErrorMessage = "Incorrect password" });
            if (string.IsNullOrEmpty(request.NewPassword))
                return Task.FromResult(new FileOperationResult { Success = false, ErrorMessage = "Password is required" });
            state.SetPassword(account, request.NewPassword);
            return Task.FromResult(new FileOperationResult { Success = true });
        }

        public override Task<Empty> ChangeEmailAndPassword(ChangeEmailAndPasswordRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (string.IsNullOrWhiteSpace(request.NewEmail) || string.IsNullOrEmpty(request.NewPassword))
                throw Error(StatusCode.InvalidArgument, "Email and password are required");
            if (!state.Rename(account, request.NewEmail.Trim()))
                throw Error(StatusCode.AlreadyExists, "Username has been taken");
            state.SetPassword(account, request.NewPassword);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> SendConfirmEmail(Empty request, ServerCallContext context)
        {
            var account = User(context);
            account.ConfirmCode = StandInState.NewCode();
            // Like the reset code, this confirmation code is only written to the log here, where
            // the daemon sends it by e-mail.
            logger.LogInformation("confirm code for {User}: {Code}", account.Name, account.ConfirmCode);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ConfirmEmail(ConfirmEmailRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (account.ConfirmCode == null || request.ConfirmCode?.Trim() != account.ConfirmCode)
                throw Error(StatusCode.InvalidArgument, "Invalid confirm code");
            account.ConfirmCode = null;
            account.EmailConfirmed = true;
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> SendChangeEmailCode(SendChangeEmailCodeRequest request, ServerCallContext context)
        {
            var account = User(context);
            account.ChangeEmailCode = StandInState.NewCode();
            // As with the confirmation code, this code is only logged in this stub, not e-mailed
            // as the daemon does.
            logger.LogInformation("change e-mail code for {User}: {Code}", account.Name, account.ChangeEmailCode);
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> ChangeEmail(ChangeEmailRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (!StandInState.CheckPassword(account, request.Password))
                throw Error(StatusCode.PermissionDenied, "Incorrect password");
            if (string.IsNullOrWhiteSpace(request.NewEmail))
                throw Error(StatusCode.InvalidArgument, "Email is required");
            if (!state.Rename(account, request.NewEmail.Trim()))
                throw Error(StatusCode.AlreadyExists, "Username has been taken");
            account.EmailConfirmed = false;
            return Task.FromResult(new Empty());
        }

        public override Task<OnlineDevices> GetOnlineDevices(Empty request, ServerCallContext context)
        {
            var account = User(context);
            var result = new OnlineDevices();
            foreach (var d in state.Devices(account))
                result.Devices.Add(new CloudDriveSrv.Protos.Device { DeviceId = d.Id, DeviceName = d.Name, IpAddress = d.Address ?? "", LoginTime = Timestamp.FromDateTime(d.SignedInAt) });
            return Task.FromResult(result);
        }

        public override Task<Empty> KickoutDevice(DeviceRequest request, ServerCallContext context)
        {
            var account = User(context);
            state.RemoveDevices(d => d.Account == account && d.Id == request.DeviceId);
            return Task.FromResult(new Empty());
        }

        public override Task<BalanceLogResult> GetBalanceLog(Empty request, ServerCallContext context)
        {
            var account = User(context);
            var result = new BalanceLogResult();
            result.Logs.AddRange(state.BalanceLogs(account));
            return Task.FromResult(result);
        }

        public override Task<Empty> TransferBalance(TransferBalanceRequest request, ServerCallContext context)
        {
            var account = User(context);
            if (!StandInState.CheckPassword(account, request.Password))
                throw Error(StatusCode.PermissionDenied, "Incorrect password");
            if (!(request.Amount > 0))
                throw Error(StatusCode.InvalidArgument, "Invalid amount");
            var to = state.FindAccount(request.ToUserName) ?? throw Error(StatusCode.NotFound, "User not found");
            if (to == account)
                throw Error(StatusCode.InvalidArgument, "Can't transfer to yourself");
            if (!state.Transfer(account, to, request.Amount))
                throw Error(StatusCode.FailedPrecondition, "Insufficient balance");
            return Task.FromResult(new Empty());
        }

        public override Task<GetCloudDrivePlansResult> GetCloudDrivePlans(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(state.Plans.Clone());
        }

        // Billing stand-in: the account stays on the basic plan, so joining, activation and coupons are refused.
        const string NoBilling = "Plans can't be joined, activated or discounted on this server";

        public override Task<JoinPlanResult> JoinPlan(JoinPlanRequest request, ServerCallContext context)
        {
            User(context);
            throw Error(StatusCode.FailedPrecondition, NoBilling);
        }

        public override Task<CheckActivationCodeResult> CheckActivationCode(StringValue request, ServerCallContext context)
        {
            User(context);
            throw Error(StatusCode.FailedPrecondition, NoBilling);
        }

        public override Task<JoinPlanResult> ActivatePlan(StringValue request, ServerCallContext context)
        {
            User(context);
            throw Error(StatusCode.FailedPrecondition, NoBilling);
        }

        public override Task<CouponCodeResult> CheckCouponCode(CheckCouponCodeRequest request, ServerCallContext context)
        {
            User(context);
            throw Error(StatusCode.FailedPrecondition, NoBilling);
        }

        public override Task<StringValue> GetReferralCode(Empty request, ServerCallContext context)
        {
            return Task.FromResult(new StringValue { Value = User(context).ReferralCode });
        }

        public override Task<RuntimeInfo> GetRuntimeInfo(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(new RuntimeInfo
            {
                ProductName = "Daemon stand-in",
                ProductVersion = Version,
                CloudAPIVersion = Version,
                OsInfo = RuntimeInformation.OSDescription
            });
        }

        public override Task<RunInfo> GetRunningInfo(Empty request, ServerCallContext context)
        {
            User(context);
            var process = Process.GetCurrentProcess();
            var processTime = DateTime.UtcNow - state.StartTime;
            return Task.FromResult(new RunInfo
            {
                CpuUsage = process.TotalProcessorTime.TotalSeconds / Math.Max(1, processTime.TotalSeconds) / Environment.ProcessorCount * 100,
                MemUsageKB = (ulong)(process.WorkingSet64 / 1024),
                Uptime = (ulong)(DateTime.UtcNow - state.RunningSince).TotalSeconds
            });
        }

        public override Task<Empty> RestartService(Empty request, ServerCallContext context)
        {
            User(context);
            state.Restart();
            return Task.FromResult(new Empty());
        }

        /// <summary>
        /// In this stub, both update checks always answer that no update exists, where the daemon
        /// looks for a newer release; UpdateSystem always fails with FailedPrecondition.
        /// </summary>
        UpdateResult NoUpdate() => new UpdateResult { HasUpdate = false, NewVersion = Version, Description = "No update available" };

        public override Task<UpdateResult> HasUpdate(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(NoUpdate());
        }

        public override Task<UpdateResult> CheckUpdate(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(NoUpdate());
        }

        public override Task<Empty> UpdateSystem(Empty request, ServerCallContext context)
        {
            User(context);
            throw Error(StatusCode.FailedPrecondition, "No update available");
        }

        public override Task<GetAllTasksCountResult> GetAllTasksCount(Empty request, ServerCallContext context)
        {
            User(context);
            return Task.FromResult(TaskCounts());
        }

        public override async Task PushTaskChange(Empty request, IServerStreamWriter<GetAllTasksCountResult> responseStream, ServerCallContext context)
        {
            User(context);
            try
            {
                while (!context.CancellationToken.IsCancellationRequested)
                {
                    await responseStream.WriteAsync(TaskCounts());
                    await Task.Delay(1000, context.CancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        public override async Task PushMessage(Empty request, IServerStreamWriter<CloudDrivePushMessage> responseStream, ServerCallContext context)
        {
            var device = Device(context);
            var (reader, subscription) = state.Subscribe();
            using (subscription)
            {
                GetAllTasksCountResult sent = null;
                try
                {
                    // A device signed out elsewhere (KickoutDevice, Logout, ResetAccount) is told to leave.
                    while (state.FindDevice(device.Token) != null)
                    {
                        // The task counts go out when the stream opens and again whenever they change.
                        var counts = TaskCounts();
                        if (!counts.Equals(sent))
                        {
                            await responseStream.WriteAsync(new CloudDrivePushMessage
                            {
                                MessageType = CloudDrivePushMessage.Types.MessageType.DownloaderCount,
                                TransferTaskStatus = new TransferTaskStatus
                                {
                                    DownloadCount = counts.DownloadCount,
                                    UploadCount = counts.UploadCount,
                                    CopyTaskCount = counts.CopyTaskCount,
                                    ClouddriveVersion = Version,
                                    HasUpdate = false
                                }
                            });
                            sent = counts;
                        }
                        using var tick = CancellationTokenSource.CreateLinkedTokenSource(context.CancellationToken);
                        tick.CancelAfter(1000);
                        try
                        {
                            if (await reader.WaitToReadAsync(tick.Token))
                                while (reader.TryRead(out var message))
                                    await responseStream.WriteAsync(message);
                        }
                        catch (OperationCanceledException) when (!context.CancellationToken.IsCancellationRequested)
                        {
                        }
                    }
                    await responseStream.WriteAsync(new CloudDrivePushMessage
                    {
                        MessageType = CloudDrivePushMessage.Types.MessageType.ForceExit,
                        ExitedMessage = new ExitedMessage { ExitReason = "signed_out", Message = "This device has been signed out" }
                    });
                }
                catch (OperationCanceledException)
                {
                }
            }
        }
    }
}
