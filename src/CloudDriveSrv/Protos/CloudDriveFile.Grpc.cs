#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
namespace CloudDriveSrv.Protos {
  public static partial class CloudDriveFileSrv
  {
    /// <summary>
    /// Tags BindService as tool-produced and passes null for the attribute's version argument. The
    /// attribute has no run-time behaviour; tools that read it can treat the method differently
    /// from hand-written code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, CloudDriveFileSrvBase serviceImpl)
    {
      // Every registration in this method has the same shape: the descriptor, then either null or
      // a delegate built from a method group on serviceImpl. When serviceImpl is null, the
      // conditional yields a null handler and the binder sees only the descriptor, so a caller can
      // list the methods without an instance. The null check is required because forming a
      // delegate from an instance method over a null reference throws. This line maps an Empty
      // request to a CloudDriveSystemInfo reply as a single request and single response.
      serviceBinder.AddMethod(__Method_GetSystemInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDriveSystemInfo>(serviceImpl.GetSystemInfo));
      // The delegate captures serviceImpl as its target, so every call the binder sends through
      // this handler runs on that one instance. Any state kept by the implementation is therefore
      // shared by all such calls, including concurrent ones.
      serviceBinder.AddMethod(__Method_GetToken, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.GetTokenRequest, global::CloudDriveSrv.Protos.JWTToken>(serviceImpl.GetToken));
      // FileOperationResult is the reply type for this login call and for many file, mount and
      // account operations further down. A change to that message's fields affects every
      // registration that names it, not just this one.
      serviceBinder.AddMethod(__Method_Login, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UserLoginRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.Login));
      // The request and reply types passed to the delegate must match the descriptor's type
      // arguments exactly. If the descriptor and the delegate disagree, for example a
      // UserLoginRequest descriptor paired with this UserRegisterRequest handler, AddMethod will
      // not compile.
      serviceBinder.AddMethod(__Method_Register, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UserRegisterRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.Register));
      // Methods whose reply is Empty send no payload back. The caller can learn whether the call
      // worked only from the call's status, so the handler has to report a failure as an RPC error
      // rather than as a field in the reply.
      serviceBinder.AddMethod(__Method_SendResetAccountEmail, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SendResetAccountEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendResetAccountEmail));
      serviceBinder.AddMethod(__Method_ResetAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ResetAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ResetAccount));
      // Both the request and the reply are Empty here. The handler gets no arguments in the
      // message, so anything it acts on has to come from the call context or from state the
      // implementation already holds.
      serviceBinder.AddMethod(__Method_SendConfirmEmail, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendConfirmEmail));
      serviceBinder.AddMethod(__Method_ConfirmEmail, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ConfirmEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ConfirmEmail));
      // The request is Empty, so the reply can only depend on server-side state or on the call
      // context. Calls like this one carry no request fields.
      serviceBinder.AddMethod(__Method_GetAccountStatus, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.AccountStatusResult>(serviceImpl.GetAccountStatus));
      // This is the first server-streaming registration. One ListSubFileRequest arrives, and the
      // handler writes any number of SubFilesReply messages to a response stream until it returns.
      // The delegate type picks which AddMethod overload runs, so the descriptor must be a
      // server-streaming one of the same types.
      serviceBinder.AddMethod(__Method_GetSubFiles, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CloudDriveSrv.Protos.ListSubFileRequest, global::CloudDriveSrv.Protos.SubFilesReply>(serviceImpl.GetSubFiles));
      // This uses the same SubFilesReply stream type as the line above, but the request is a
      // SearchRequest. Client code that reads SubFilesReply messages from a stream can consume
      // either call without changes.
      serviceBinder.AddMethod(__Method_GetSearchResults, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CloudDriveSrv.Protos.SearchRequest, global::CloudDriveSrv.Protos.SubFilesReply>(serviceImpl.GetSearchResults));
      // This is a unary call whose reply is the CloudDriveFile message itself rather than a
      // wrapper result. When the handler has nothing to return, it must either raise an error
      // status or return an instance.
      serviceBinder.AddMethod(__Method_FindFileByPath, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FindFileByPathRequest, global::CloudDriveSrv.Protos.CloudDriveFile>(serviceImpl.FindFileByPath));
      // The plain and the encrypted folder-creation calls take different request messages but
      // share CreateFolderResult as their reply. The reply type is therefore fixed by both
      // registrations.
      serviceBinder.AddMethod(__Method_CreateFolder, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CreateFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult>(serviceImpl.CreateFolder));
      serviceBinder.AddMethod(__Method_CreateEncryptedFolder, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CreateEncryptedFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult>(serviceImpl.CreateEncryptedFolder));
      // UnlockEncryptedFileRequest is used only by this registration. The lock counterpart on the
      // next line uses the shared FileRequest instead, so unlocking has its own message while
      // locking does not.
      serviceBinder.AddMethod(__Method_UnlockEncryptedFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UnlockEncryptedFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.UnlockEncryptedFile));
      // FileRequest is the request type for a broad set of single-path calls in this method, from
      // locking and deleting to space, membership, metadata and cache operations. Changing its
      // fields changes the input of all of them at once.
      serviceBinder.AddMethod(__Method_LockEncryptedFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.LockEncryptedFile));
      serviceBinder.AddMethod(__Method_RenameFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.RenameFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.RenameFile));
      // The single-file and multi-file rename calls have separate request messages but return the
      // same FileOperationResult. Clients can share reply handling between the two.
      serviceBinder.AddMethod(__Method_RenameFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.RenameFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.RenameFiles));
      serviceBinder.AddMethod(__Method_MoveFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MoveFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.MoveFile));
      serviceBinder.AddMethod(__Method_CopyFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CopyFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.CopyFile));
      // The soft-delete and permanent-delete calls are distinct RPCs with the same FileRequest to
      // FileOperationResult signature. Only the descriptor and the target method tell them apart,
      // so swapping the two method groups would still compile.
      serviceBinder.AddMethod(__Method_DeleteFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.DeleteFile));
      serviceBinder.AddMethod(__Method_DeleteFilePermanently, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.DeleteFilePermanently));
      // The batch delete variants take MultiFileRequest instead of FileRequest and keep
      // FileOperationResult as their reply. The one-file and many-file forms are registered as
      // separate RPCs.
      serviceBinder.AddMethod(__Method_DeleteFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.DeleteFiles));
      serviceBinder.AddMethod(__Method_DeleteFilesPermanently, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.DeleteFilesPermanently));
      // The add and remove calls here each have their own request message. Both still return
      // FileOperationResult, like the file operations above.
      serviceBinder.AddMethod(__Method_AddOfflineFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.AddOfflineFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.AddOfflineFiles));
      serviceBinder.AddMethod(__Method_RemoveOfflineFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.RemoveOfflineFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.RemoveOfflineFiles));
      // This takes the shared FileRequest and returns an OfflineFileListResult. The list-all call
      // on the next line has its own request and result pair.
      serviceBinder.AddMethod(__Method_ListOfflineFilesByPath, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.OfflineFileListResult>(serviceImpl.ListOfflineFilesByPath));
      serviceBinder.AddMethod(__Method_ListAllOfflineFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.OfflineFileListAllRequest, global::CloudDriveSrv.Protos.OfflineFileListAllResult>(serviceImpl.ListAllOfflineFiles));
      // This is the first registration whose request is a domain message and whose reply is Empty.
      // The handler returns nothing, so a failure has to be raised as a status on the call.
      serviceBinder.AddMethod(__Method_AddSharedLink, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.AddSharedLinkRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.AddSharedLink));
      serviceBinder.AddMethod(__Method_GetFileDetailProperties, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileDetailProperties>(serviceImpl.GetFileDetailProperties));
      // Detail properties, space information and memberships are all requested with the same
      // FileRequest, and each has its own reply message.
      serviceBinder.AddMethod(__Method_GetSpaceInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.SpaceInfo>(serviceImpl.GetSpaceInfo));
      serviceBinder.AddMethod(__Method_GetCloudMemberships, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.CloudMemberships>(serviceImpl.GetCloudMemberships));
      // The runtime and running information calls both take Empty but return different messages,
      // RuntimeInfo and RunInfo. Keep the two method groups matched to their own descriptors.
      serviceBinder.AddMethod(__Method_GetRuntimeInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RuntimeInfo>(serviceImpl.GetRuntimeInfo));
      serviceBinder.AddMethod(__Method_GetRunningInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RunInfo>(serviceImpl.GetRunningInfo));
      // Logout is grouped with the login registrations near the top and returns
      // FileOperationResult. Its request message is separate from UserLoginRequest.
      serviceBinder.AddMethod(__Method_Logout, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UserLogoutRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.Logout));
      // This capacity check takes no input and answers with FileOperationResult rather than a
      // dedicated boolean message. The check calls for mount points, cloud APIs and backups
      // further down follow the same pattern.
      serviceBinder.AddMethod(__Method_CanAddMoreMountPoints, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.CanAddMoreMountPoints));
      serviceBinder.AddMethod(__Method_GetMountPoints, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetMountPointsResult>(serviceImpl.GetMountPoints));
      // Adding a mount point takes the MountOption message directly as its request. Remove, mount
      // and unmount below use MountPointRequest, and the update call uses UpdateMountPointRequest.
      // All of these mount calls reply with MountPointResult.
      serviceBinder.AddMethod(__Method_AddMountPoint, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MountOption, global::CloudDriveSrv.Protos.MountPointResult>(serviceImpl.AddMountPoint));
      serviceBinder.AddMethod(__Method_RemoveMountPoint, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(serviceImpl.RemoveMountPoint));
      serviceBinder.AddMethod(__Method_Mount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(serviceImpl.Mount));
      serviceBinder.AddMethod(__Method_Unmount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(serviceImpl.Unmount));
      serviceBinder.AddMethod(__Method_UpdateMountPoint, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UpdateMountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(serviceImpl.UpdateMountPoint));
      // The drive-letter queries take Empty and return their own result messages. Nothing is
      // passed in, so the answer depends only on server-side state.
      serviceBinder.AddMethod(__Method_GetAvailableDriveLetters, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAvailableDriveLettersResult>(serviceImpl.GetAvailableDriveLetters));
      serviceBinder.AddMethod(__Method_HasDriveLetters, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.HasDriveLettersResult>(serviceImpl.HasDriveLetters));
      // BoolResult is used as a reply here. Other yes-or-no checks in this method return
      // FileOperationResult instead, so callers must read the message type each call actually
      // returns.
      serviceBinder.AddMethod(__Method_CanMountBothLocalAndCloud, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BoolResult>(serviceImpl.CanMountBothLocalAndCloud));
      // This is a server-streaming registration with its own request and reply messages, so it
      // does not share the SubFilesReply stream used by the earlier listing calls.
      serviceBinder.AddMethod(__Method_LocalGetSubFiles, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CloudDriveSrv.Protos.LocalGetSubFilesRequest, global::CloudDriveSrv.Protos.LocalGetSubFilesResult>(serviceImpl.LocalGetSubFiles));
      // The count is returned once per call here. The push registration near the end streams this
      // same GetAllTasksCountResult type repeatedly over a single call.
      serviceBinder.AddMethod(__Method_GetAllTasksCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult>(serviceImpl.GetAllTasksCount));
      serviceBinder.AddMethod(__Method_GetDownloadFileCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileCountResult>(serviceImpl.GetDownloadFileCount));
      serviceBinder.AddMethod(__Method_GetDownloadFileList, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileListResult>(serviceImpl.GetDownloadFileList));
      serviceBinder.AddMethod(__Method_GetUploadFileCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetUploadFileCountResult>(serviceImpl.GetUploadFileCount));
      // Listing uploads takes a GetUploadFileListRequest, while the matching download list on an
      // earlier line takes Empty. The two lists have different inputs even though their counts are
      // both requested with Empty.
      serviceBinder.AddMethod(__Method_GetUploadFileList, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.GetUploadFileListRequest, global::CloudDriveSrv.Protos.GetUploadFileListResult>(serviceImpl.GetUploadFileList));
      serviceBinder.AddMethod(__Method_CancelAllUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CancelAllUploadFiles));
      // The message name MultpleUploadFileKeyRequest is used as it stands. The cancel, pause and
      // resume calls for selected uploads all take it, and their all-uploads counterparts take
      // Empty. All six reply with Empty.
      serviceBinder.AddMethod(__Method_CancelUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CancelUploadFiles));
      serviceBinder.AddMethod(__Method_PauseAllUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PauseAllUploadFiles));
      serviceBinder.AddMethod(__Method_PauseUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PauseUploadFiles));
      serviceBinder.AddMethod(__Method_ResumeAllUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ResumeAllUploadFiles));
      serviceBinder.AddMethod(__Method_ResumeUploadFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ResumeUploadFiles));
      // Copy-task listing returns GetCopyTaskResult. Cancel and restart share CopyTaskRequest, and
      // pause has its own PauseCopyTaskRequest, so the pause input can differ from the other two.
      serviceBinder.AddMethod(__Method_GetCopyTasks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCopyTaskResult>(serviceImpl.GetCopyTasks));
      serviceBinder.AddMethod(__Method_CancelCopyTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CancelCopyTask));
      serviceBinder.AddMethod(__Method_PauseCopyTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.PauseCopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PauseCopyTask));
      serviceBinder.AddMethod(__Method_RestartCopyTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RestartCopyTask));
      // This removes completed tasks with Empty on both sides. The call gives no count or list
      // back, so a caller that needs the new state must ask for the task list again.
      serviceBinder.AddMethod(__Method_RemoveCompletedCopyTasks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RemoveCompletedCopyTasks));
      // This capacity check for cloud APIs also returns FileOperationResult. It is registered just
      // before the login calls, which share APILoginResult as their reply.
      serviceBinder.AddMethod(__Method_CanAddMoreCloudApis, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.CanAddMoreCloudApis));
      // The unary login calls from here down take a request message per provider and reply with
      // APILoginResult. A caller can handle the result of any of them with one code path.
      serviceBinder.AddMethod(__Method_APILogin115Editthiscookie, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.Login115EditthiscookieRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILogin115Editthiscookie));
      // This login is server streaming and sends QRCodeScanMessage updates over one call until the
      // handler finishes. A unary handler could send only one reply, so it could not deliver
      // progress like this.
      serviceBinder.AddMethod(__Method_APILogin115QRCode, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CloudDriveSrv.Protos.Login115QrCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage>(serviceImpl.APILogin115QRCode));
      serviceBinder.AddMethod(__Method_APILogin115OpenOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.Login115OpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILogin115OpenOAuth));
      // This is a QR-code stream that takes Empty as its request. Everything the handler needs to
      // begin has to come from server-side state or call context.
      serviceBinder.AddMethod(__Method_APILogin115OpenQRCode, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage>(serviceImpl.APILogin115OpenQRCode));
      serviceBinder.AddMethod(__Method_APILoginAliyundriveOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginAliyundriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILoginAliyundriveOAuth));
      serviceBinder.AddMethod(__Method_APILoginAliyundriveRefreshtoken, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginAliyundriveRefreshtokenRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILoginAliyundriveRefreshtoken));
      // This QR-code login stream takes a request message, unlike the Empty-request streams around
      // it, and it still yields QRCodeScanMessage items.
      serviceBinder.AddMethod(__Method_APILoginAliyunDriveQRCode, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CloudDriveSrv.Protos.LoginAliyundriveQRCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage>(serviceImpl.APILoginAliyunDriveQRCode));
      serviceBinder.AddMethod(__Method_APILoginBaiduPanOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginBaiduPanOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILoginBaiduPanOAuth));
      serviceBinder.AddMethod(__Method_APILoginOneDriveOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginOneDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILoginOneDriveOAuth));
      serviceBinder.AddMethod(__Method_ApiLoginGoogleDriveOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginGoogleDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.ApiLoginGoogleDriveOAuth));
      serviceBinder.AddMethod(__Method_ApiLoginGoogleDriveRefreshToken, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginGoogleDriveRefreshTokenRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.ApiLoginGoogleDriveRefreshToken));
      serviceBinder.AddMethod(__Method_ApiLoginXunleiOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginXunleiOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.ApiLoginXunleiOAuth));
      serviceBinder.AddMethod(__Method_ApiLoginXunleiOpenOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginXunleiOpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.ApiLoginXunleiOpenOAuth));
      serviceBinder.AddMethod(__Method_ApiLogin123panOAuth, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.Login123panOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.ApiLogin123panOAuth));
      // This is another Empty-request QR-code stream of the same QRCodeScanMessage type. Clients
      // can reuse one stream reader across the QR-code login calls.
      serviceBinder.AddMethod(__Method_APILogin189QRCode, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage>(serviceImpl.APILogin189QRCode));
      serviceBinder.AddMethod(__Method_APILoginWebDav, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.LoginWebDavRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APILoginWebDav));
      // Adding a local folder is registered with the login calls and returns APILoginResult too.
      // Callers therefore read its result the same way as a login result.
      serviceBinder.AddMethod(__Method_APIAddLocalFolder, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.AddLocalFolderRequest, global::CloudDriveSrv.Protos.APILoginResult>(serviceImpl.APIAddLocalFolder));
      serviceBinder.AddMethod(__Method_RemoveCloudAPI, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.RemoveCloudAPIRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.RemoveCloudAPI));
      // Listing returns a CloudAPIList. Reading one configuration takes GetCloudAPIConfigRequest
      // and returns CloudAPIConfig, while writing takes SetCloudAPIConfigRequest and returns
      // Empty.
      serviceBinder.AddMethod(__Method_GetAllCloudApis, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudAPIList>(serviceImpl.GetAllCloudApis));
      serviceBinder.AddMethod(__Method_GetCloudAPIConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.GetCloudAPIConfigRequest, global::CloudDriveSrv.Protos.CloudAPIConfig>(serviceImpl.GetCloudAPIConfig));
      serviceBinder.AddMethod(__Method_SetCloudAPIConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SetCloudAPIConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetCloudAPIConfig));
      serviceBinder.AddMethod(__Method_GetSystemSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.SystemSettings>(serviceImpl.GetSystemSettings));
      // SystemSettings is the reply of the getter above and the request of this setter. The same
      // message makes the round trip, so a field added to it appears in both directions.
      serviceBinder.AddMethod(__Method_SetSystemSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SystemSettings, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetSystemSettings));
      serviceBinder.AddMethod(__Method_SetDirCacheTimeSecs, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SetDirCacheTimeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetDirCacheTimeSecs));
      // Setting the cache time returns Empty, and reading the effective time has its own request
      // and result. A caller reads the value back with a second call.
      serviceBinder.AddMethod(__Method_GetEffectiveDirCacheTimeSecs, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeRequest, global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeResult>(serviceImpl.GetEffectiveDirCacheTimeSecs));
      serviceBinder.AddMethod(__Method_ForceExpireDirCache, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ForceExpireDirCache));
      // The open-file, cache and temp-file table queries each return their own table message. Only
      // the open-file query takes a request with its own type.
      serviceBinder.AddMethod(__Method_GetOpenFileTable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.GetOpenFileTableRequest, global::CloudDriveSrv.Protos.OpenFileTable>(serviceImpl.GetOpenFileTable));
      serviceBinder.AddMethod(__Method_GetDirCacheTable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DirCacheTable>(serviceImpl.GetDirCacheTable));
      serviceBinder.AddMethod(__Method_GetReferencedEntryPaths, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringList>(serviceImpl.GetReferencedEntryPaths));
      serviceBinder.AddMethod(__Method_GetTempFileTable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.TempFileTable>(serviceImpl.GetTempFileTable));
      // This server stream pushes GetAllTasksCountResult messages, the same type the unary count
      // call returns. The stream stays open for as long as the handler keeps running and writing.
      serviceBinder.AddMethod(__Method_PushTaskChange, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult>(serviceImpl.PushTaskChange));
      // This is a second Empty-request server stream. It carries CloudDrivePushMessage items and
      // is registered separately from the task-change stream.
      serviceBinder.AddMethod(__Method_PushMessage, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDrivePushMessage>(serviceImpl.PushMessage));
      serviceBinder.AddMethod(__Method_GetCloudDrive1UserData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(serviceImpl.GetCloudDrive1UserData));
      // The restart and shutdown registrations are Empty to Empty. The caller gets no payload,
      // only the status of the call.
      serviceBinder.AddMethod(__Method_RestartService, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RestartService));
      serviceBinder.AddMethod(__Method_ShutdownService, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ShutdownService));
      // The two update queries on these lines both return UpdateResult from an Empty request. They
      // differ only in the descriptor and the handler.
      serviceBinder.AddMethod(__Method_HasUpdate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult>(serviceImpl.HasUpdate));
      serviceBinder.AddMethod(__Method_CheckUpdate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult>(serviceImpl.CheckUpdate));
      serviceBinder.AddMethod(__Method_DownloadUpdate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DownloadUpdate));
      serviceBinder.AddMethod(__Method_UpdateSystem, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateSystem));
      // Unlike the other update calls, this one takes a FileRequest, so it acts on a path the
      // caller supplies.
      serviceBinder.AddMethod(__Method_TestUpdate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TestUpdate));
      serviceBinder.AddMethod(__Method_GetMetaData, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileMetaData>(serviceImpl.GetMetaData));
      serviceBinder.AddMethod(__Method_GetOriginalPath, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringResult>(serviceImpl.GetOriginalPath));
      // ChangePassword replies with FileOperationResult. The email-change calls further down reply
      // with Empty, so their failures surface only as call status.
      serviceBinder.AddMethod(__Method_ChangePassword, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ChangePasswordRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.ChangePassword));
      // Creating and closing a file use their own request messages. File creation returns
      // CreateFileResult, and closing returns the shared FileOperationResult.
      serviceBinder.AddMethod(__Method_CreateFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CreateFileRequest, global::CloudDriveSrv.Protos.CreateFileResult>(serviceImpl.CreateFile));
      serviceBinder.AddMethod(__Method_CloseFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CloseFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.CloseFile));
      // This is a client-streaming registration: the client sends a sequence of WriteFileRequest
      // messages and gets back one WriteFileResult when the handler finishes reading. The unary
      // write on the next line uses the same two message types for a single message.
      serviceBinder.AddMethod(__Method_WriteToFileStream, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult>(serviceImpl.WriteToFileStream));
      // The same message pair is registered a second time as a unary call. The streaming and
      // single-message write are separate RPCs, so their descriptors must stay distinct.
      serviceBinder.AddMethod(__Method_WriteToFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult>(serviceImpl.WriteToFile));
      serviceBinder.AddMethod(__Method_GetPromotions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetPromotionsResult>(serviceImpl.GetPromotions));
      // The all-clouds and per-cloud promotion queries share GetPromotionsResult as their reply.
      // The per-cloud form adds a CloudAPIRequest input.
      serviceBinder.AddMethod(__Method_GetPromotionsByCloud, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CloudAPIRequest, global::CloudDriveSrv.Protos.GetPromotionsResult>(serviceImpl.GetPromotionsByCloud));
      serviceBinder.AddMethod(__Method_UpdatePromotionResult, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdatePromotionResult));
      serviceBinder.AddMethod(__Method_UpdatePromotionResultByCloud, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.UpdatePromotionResultByCloudRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdatePromotionResultByCloud));
      serviceBinder.AddMethod(__Method_SendPromotionAction, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SendPromotionActionRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendPromotionAction));
      serviceBinder.AddMethod(__Method_GetCloudDrivePlans, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCloudDrivePlansResult>(serviceImpl.GetCloudDrivePlans));
      // Joining a plan and activating one with a code both return JoinPlanResult, so a caller can
      // handle either result the same way.
      serviceBinder.AddMethod(__Method_JoinPlan, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.JoinPlanRequest, global::CloudDriveSrv.Protos.JoinPlanResult>(serviceImpl.JoinPlan));
      serviceBinder.AddMethod(__Method_BindCloudAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BindCloudAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BindCloudAccount));
      serviceBinder.AddMethod(__Method_TransferBalance, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.TransferBalanceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TransferBalance));
      serviceBinder.AddMethod(__Method_SendChangeEmailCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.SendChangeEmailCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendChangeEmailCode));
      serviceBinder.AddMethod(__Method_ChangeEmail, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ChangeEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ChangeEmail));
      serviceBinder.AddMethod(__Method_ChangeEmailAndPassword, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ChangeEmailAndPasswordRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ChangeEmailAndPassword));
      serviceBinder.AddMethod(__Method_GetBalanceLog, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BalanceLogResult>(serviceImpl.GetBalanceLog));
      // This StringValue is the CloudDriveSrv.Protos type, not the well-known wrapper in
      // Google.Protobuf. If the namespaces were switched, the delegate and the descriptor types
      // would no longer match and the registration would not compile.
      serviceBinder.AddMethod(__Method_CheckActivationCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.CheckActivationCodeResult>(serviceImpl.CheckActivationCode));
      serviceBinder.AddMethod(__Method_ActivatePlan, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.JoinPlanResult>(serviceImpl.ActivatePlan));
      serviceBinder.AddMethod(__Method_CheckCouponCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.CheckCouponCodeRequest, global::CloudDriveSrv.Protos.CouponCodeResult>(serviceImpl.CheckCouponCode));
      // This returns the CloudDriveSrv.Protos StringValue as a reply, while several calls further
      // down take the same message as their request.
      serviceBinder.AddMethod(__Method_GetReferralCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringValue>(serviceImpl.GetReferralCode));
      // The backup calls that follow take either the Backup message itself, a StringValue,
      // BackupModifyRequest or BackupSetEnabledRequest. All of them except the list and status
      // queries reply with Empty.
      serviceBinder.AddMethod(__Method_BackupGetAll, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BackupList>(serviceImpl.BackupGetAll));
      serviceBinder.AddMethod(__Method_BackupGetStatus, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.BackupStatus>(serviceImpl.BackupGetStatus));
      // Adding and updating a backup both take the whole Backup message as the request, so the two
      // calls send the same fields.
      serviceBinder.AddMethod(__Method_BackupAdd, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupAdd));
      serviceBinder.AddMethod(__Method_BackupRemove, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupRemove));
      serviceBinder.AddMethod(__Method_BackupUpdate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupUpdate));
      // BackupModifyRequest is shared by the add-destination, remove-destination, watch-enabled
      // and strategy calls. Changing that message changes the input of all four.
      serviceBinder.AddMethod(__Method_BackupAddDestination, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupAddDestination));
      serviceBinder.AddMethod(__Method_BackupRemoveDestination, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupRemoveDestination));
      // Enabling or disabling a backup has its own request type rather than reusing
      // BackupModifyRequest.
      serviceBinder.AddMethod(__Method_BackupSetEnabled, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BackupSetEnabledRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupSetEnabled));
      serviceBinder.AddMethod(__Method_BackupSetFileSystemWatchEnabled, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupSetFileSystemWatchEnabled));
      serviceBinder.AddMethod(__Method_BackupUpdateStrategies, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupUpdateStrategies));
      serviceBinder.AddMethod(__Method_BackupRestartWalkingThrough, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.BackupRestartWalkingThrough));
      // This backup capacity check follows the same Empty to FileOperationResult shape as the
      // mount-point and cloud-API checks.
      serviceBinder.AddMethod(__Method_CanAddMoreBackups, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(serviceImpl.CanAddMoreBackups));
      serviceBinder.AddMethod(__Method_GetMachineId, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(serviceImpl.GetMachineId));
      serviceBinder.AddMethod(__Method_GetOnlineDevices, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.OnlineDevices>(serviceImpl.GetOnlineDevices));
      // Kicking out a device takes a DeviceRequest and returns Empty. The list of online devices
      // comes from the separate call on the line above.
      serviceBinder.AddMethod(__Method_KickoutDevice, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.DeviceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.KickoutDevice));
      serviceBinder.AddMethod(__Method_ListLogFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.ListLogFileResult>(serviceImpl.ListLogFiles));
      // This takes a path through FileRequest and returns FileSystemChangeStatistics. The start
      // and stop listener calls below take the same FileRequest and return Empty.
      serviceBinder.AddMethod(__Method_SyncFileChangesFromCloud, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileSystemChangeStatistics>(serviceImpl.SyncFileChangesFromCloud));
      serviceBinder.AddMethod(__Method_StartCloudEventListener, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartCloudEventListener));
      serviceBinder.AddMethod(__Method_StopCloudEventListener, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopCloudEventListener));
      // A folder walk on a given path returns WalkThroughFolderResult in one reply rather than
      // streaming its results.
      serviceBinder.AddMethod(__Method_WalkThroughFolderTest, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.WalkThroughFolderResult>(serviceImpl.WalkThroughFolderTest));
      serviceBinder.AddMethod(__Method_GetWebhookConfigTemplate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(serviceImpl.GetWebhookConfigTemplate));
      serviceBinder.AddMethod(__Method_GetWebhookConfigs, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.WebhookList>(serviceImpl.GetWebhookConfigs));
      // Adding and changing a webhook both take WebhookRequest, and removing one takes a
      // StringValue.
      serviceBinder.AddMethod(__Method_AddWebhookConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.AddWebhookConfig));
      serviceBinder.AddMethod(__Method_RemoveWebhookConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RemoveWebhookConfig));
      serviceBinder.AddMethod(__Method_ChangeWebhookConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ChangeWebhookConfig));
      // The add and modify calls for users each have their own request messages. Removing a user
      // and fetching one both take a StringValue, and the fetch returns a DavUser.
      serviceBinder.AddMethod(__Method_AddDavUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.AddDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.AddDavUser));
      serviceBinder.AddMethod(__Method_RemoveDavUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RemoveDavUser));
      serviceBinder.AddMethod(__Method_ModifyDavUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ModifyDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ModifyDavUser));
      serviceBinder.AddMethod(__Method_GetDavUser, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.DavUser>(serviceImpl.GetDavUser));
      serviceBinder.AddMethod(__Method_GetDavServerConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DavServerConfig>(serviceImpl.GetDavServerConfig));
      // This is the last registration. Reading the server config takes Empty, while writing it
      // takes ModifyDavServerConfigRequest rather than the DavServerConfig reply type. BindService
      // returns nothing, so whatever the binder keeps from these calls stays with the binder.
      serviceBinder.AddMethod(__Method_SetDavServerConfig, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CloudDriveSrv.Protos.ModifyDavServerConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetDavServerConfig));
    }

  }
}
#endregion
