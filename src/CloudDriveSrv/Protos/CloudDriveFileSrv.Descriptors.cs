/*
 * Builds the static wiring a gRPC client needs to call the clouddrive.CloudDriveFileSrv service:
 * first one Marshaller per message type, then one Method descriptor per remote operation. Each
 * Marshaller passes encoding to __Helper_SerializeMessage and decoding to
 * __Helper_DeserializeMessage, together with the message type's Parser. Each Method combines a
 * call shape (unary, server streaming or client streaming), the service name, an operation name
 * and a request and reply marshaller. Nothing here opens a channel or sends bytes; a CallInvoker
 * call needs one of these descriptors to start a call. All fields are private static readonly and
 * initialize in textual order, so the service name and every marshaller exist before the Method
 * fields below them are built.
 */
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client.Web;
using Google.Protobuf;
using CloudDriveSrv.Protos;

namespace CloudDriveSrv.Protos
{
    public static partial class CloudDriveFileSrv
    {
        /// <summary>
        /// This is the first segment of every method path, because a Method builds its full name as
        /// slash, service name, slash, operation name; GetToken therefore goes out as
        /// /clouddrive.CloudDriveFileSrv/GetToken. The string must match the package-qualified
        /// service name the server registers, letter for letter. It is declared before every Method
        /// field because static initializers run in textual order, and a string field read before
        /// its assignment would still be null.
        /// </summary>
        static readonly string __ServiceName = "clouddrive.CloudDriveFileSrv";

        /// <summary>
        /// Marshaller for the well-known Empty message, the most reused one in the file. It is the
        /// request of every operation that takes no arguments, such as GetSystemInfo or
        /// PushMessage. It is also the reply of every operation that only signals completion, such
        /// as RestartService or BackupAdd, and some operations use it in both directions. Empty has
        /// no fields, so its protobuf encoding is zero bytes. The deserializer lambda reads
        /// Empty.Parser each time a message arrives, not once when the field is initialized.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
        /// <summary>
        /// Decodes only the reply of GetSystemInfo, whose request is Empty. The clouddrive_ infix
        /// in the field name matches the proto package that also prefixes __ServiceName, while the
        /// Empty marshaller carries google_protobuf for the well-known package.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudDriveSystemInfo> __Marshaller_clouddrive_CloudDriveSystemInfo = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudDriveSystemInfo.Parser));
        /// <summary>
        /// Encodes the request of GetToken, the only operation that takes this type; the reply goes
        /// through the JWTToken marshaller declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetTokenRequest> __Marshaller_clouddrive_GetTokenRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetTokenRequest.Parser));
        /// <summary>
        /// Decodes the single reply of GetToken. No other descriptor returns a JWTToken, so a
        /// change to that message affects only this one operation.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.JWTToken> __Marshaller_clouddrive_JWTToken = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.JWTToken.Parser));
        /// <summary>
        /// Encodes the request of Login. The reply is not a login-specific type but the shared
        /// FileOperationResult declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UserLoginRequest> __Marshaller_clouddrive_UserLoginRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UserLoginRequest.Parser));
        /// <summary>
        /// General-purpose reply shared by twenty-one operations: Login, Register, Logout,
        /// ChangePassword, the lock and unlock of encrypted files, both renames, move, copy, the
        /// four delete variants, adding and removing offline files, CloseFile, RemoveCloudAPI, and
        /// the three CanAddMore checks for mount points, cloud APIs and backups. Because one
        /// marshaller and one parser serve them all, any change to FileOperationResult changes what
        /// every one of these replies can carry.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FileOperationResult> __Marshaller_clouddrive_FileOperationResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FileOperationResult.Parser));
        /// <summary>
        /// Encodes the request of Register, which, like Login, is answered with
        /// FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UserRegisterRequest> __Marshaller_clouddrive_UserRegisterRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UserRegisterRequest.Parser));
        /// <summary>
        /// Encodes the request of SendResetAccountEmail. The operation replies with Empty, so the
        /// client learns only whether the call finished normally or ended with an error status.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SendResetAccountEmailRequest> __Marshaller_clouddrive_SendResetAccountEmailRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SendResetAccountEmailRequest.Parser));
        /// <summary>
        /// Encodes the request of ResetAccount, which also replies with Empty and returns no result
        /// data.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ResetAccountRequest> __Marshaller_clouddrive_ResetAccountRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ResetAccountRequest.Parser));
        /// <summary>
        /// Encodes the request of ConfirmEmail. Its companion SendConfirmEmail takes no argument
        /// and uses the Empty marshaller in both directions.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ConfirmEmailRequest> __Marshaller_clouddrive_ConfirmEmailRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ConfirmEmailRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetAccountStatus, an argument-free query whose request is Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.AccountStatusResult> __Marshaller_clouddrive_AccountStatusResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.AccountStatusResult.Parser));
        /// <summary>
        /// Encodes the single request that opens the GetSubFiles server stream. The client sends it
        /// once and then reads SubFilesReply messages until the server ends the stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ListSubFileRequest> __Marshaller_clouddrive_ListSubFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ListSubFileRequest.Parser));
        /// <summary>
        /// Decodes each item of two server streams, GetSubFiles and GetSearchResults, so directory
        /// listings and search results arrive in the same shape and the same reading code can
        /// handle both. For a stream this deserializer runs once per message, not once per call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SubFilesReply> __Marshaller_clouddrive_SubFilesReply = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SubFilesReply.Parser));
        /// <summary>
        /// Encodes the one request that starts the GetSearchResults stream; its items come back as
        /// SubFilesReply.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SearchRequest> __Marshaller_clouddrive_SearchRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SearchRequest.Parser));
        /// <summary>
        /// Encodes the request of FindFileByPath, a unary lookup that answers with a single
        /// CloudDriveFile rather than a stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FindFileByPathRequest> __Marshaller_clouddrive_FindFileByPathRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FindFileByPathRequest.Parser));
        /// <summary>
        /// Decodes the reply of FindFileByPath; this is the only descriptor that returns a bare
        /// CloudDriveFile.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudDriveFile> __Marshaller_clouddrive_CloudDriveFile = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudDriveFile.Parser));
        /// <summary>
        /// Encodes the request of CreateFolder. The plain and the encrypted folder creation take
        /// different request types but share the CreateFolderResult reply declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CreateFolderRequest> __Marshaller_clouddrive_CreateFolderRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CreateFolderRequest.Parser));
        /// <summary>
        /// Decodes the reply of both CreateFolder and CreateEncryptedFolder, so the result of
        /// either can be handled by the same code.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CreateFolderResult> __Marshaller_clouddrive_CreateFolderResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CreateFolderResult.Parser));
        /// <summary>
        /// Encodes the request of CreateEncryptedFolder, whose reply reuses CreateFolderResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CreateEncryptedFolderRequest> __Marshaller_clouddrive_CreateEncryptedFolderRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CreateEncryptedFolderRequest.Parser));
        /// <summary>
        /// Encodes the request of UnlockEncryptedFile. The opposite operation, LockEncryptedFile,
        /// has no type of its own and sends the generic FileRequest instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UnlockEncryptedFileRequest> __Marshaller_clouddrive_UnlockEncryptedFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UnlockEncryptedFileRequest.Parser));
        /// <summary>
        /// After Empty, the most widely shared request type, sent by sixteen operations:
        /// LockEncryptedFile, DeleteFile, DeleteFilePermanently, ListOfflineFilesByPath,
        /// GetFileDetailProperties, GetSpaceInfo, GetCloudMemberships, ForceExpireDirCache,
        /// GetReferencedEntryPaths, TestUpdate, GetMetaData, GetOriginalPath,
        /// SyncFileChangesFromCloud, StartCloudEventListener, StopCloudEventListener and
        /// WalkThroughFolderTest. A change to FileRequest changes what all sixteen send.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FileRequest> __Marshaller_clouddrive_FileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FileRequest.Parser));
        /// <summary>
        /// Encodes the request of RenameFile. The batch form, RenameFiles, has its own request type
        /// declared next, and both are answered with FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RenameFileRequest> __Marshaller_clouddrive_RenameFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RenameFileRequest.Parser));
        /// <summary>
        /// Encodes the request of RenameFiles, the multi-item counterpart of RenameFile.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RenameFilesRequest> __Marshaller_clouddrive_RenameFilesRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RenameFilesRequest.Parser));
        /// <summary>
        /// Encodes the request of MoveFile, which replies with the shared FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MoveFileRequest> __Marshaller_clouddrive_MoveFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MoveFileRequest.Parser));
        /// <summary>
        /// Encodes the request of CopyFile. The copy-task controls further down use different
        /// request types, CopyTaskRequest and PauseCopyTaskRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CopyFileRequest> __Marshaller_clouddrive_CopyFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CopyFileRequest.Parser));
        /// <summary>
        /// Encodes the request of both DeleteFiles and DeleteFilesPermanently; the single-item
        /// delete variants send FileRequest instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MultiFileRequest> __Marshaller_clouddrive_MultiFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MultiFileRequest.Parser));
        /// <summary>
        /// Encodes the request of AddOfflineFiles, which is answered with FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.AddOfflineFileRequest> __Marshaller_clouddrive_AddOfflineFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.AddOfflineFileRequest.Parser));
        /// <summary>
        /// Encodes the request of RemoveOfflineFiles, which is also answered with
        /// FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RemoveOfflineFilesRequest> __Marshaller_clouddrive_RemoveOfflineFilesRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RemoveOfflineFilesRequest.Parser));
        /// <summary>
        /// Decodes the reply of ListOfflineFilesByPath, whose request is the shared FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.OfflineFileListResult> __Marshaller_clouddrive_OfflineFileListResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.OfflineFileListResult.Parser));
        /// <summary>
        /// Encodes the request of ListAllOfflineFiles. Unlike the by-path listing, this operation
        /// has its own request type and its own reply type, declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.OfflineFileListAllRequest> __Marshaller_clouddrive_OfflineFileListAllRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.OfflineFileListAllRequest.Parser));
        /// <summary>
        /// Decodes the reply of ListAllOfflineFiles. That operation is unary, so the whole list
        /// arrives as one message rather than as a stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.OfflineFileListAllResult> __Marshaller_clouddrive_OfflineFileListAllResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.OfflineFileListAllResult.Parser));
        /// <summary>
        /// Encodes the request of AddSharedLink, whose reply is Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.AddSharedLinkRequest> __Marshaller_clouddrive_AddSharedLinkRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.AddSharedLinkRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetFileDetailProperties, which is requested with a FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FileDetailProperties> __Marshaller_clouddrive_FileDetailProperties = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FileDetailProperties.Parser));
        /// <summary>
        /// Decodes the reply of GetSpaceInfo, which also takes a FileRequest rather than Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SpaceInfo> __Marshaller_clouddrive_SpaceInfo = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SpaceInfo.Parser));
        /// <summary>
        /// Decodes the reply of GetCloudMemberships, another query driven by a FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudMemberships> __Marshaller_clouddrive_CloudMemberships = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudMemberships.Parser));
        /// <summary>
        /// Decodes the reply of GetRuntimeInfo. It is a different type from RunInfo, declared next,
        /// even though both come from argument-free queries.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RuntimeInfo> __Marshaller_clouddrive_RuntimeInfo = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RuntimeInfo.Parser));
        /// <summary>
        /// Decodes the reply of GetRunningInfo. The operation name and the type name differ, and
        /// only the descriptor links the two.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RunInfo> __Marshaller_clouddrive_RunInfo = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RunInfo.Parser));
        /// <summary>
        /// Encodes the request of Logout, which, like Login, returns FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UserLogoutRequest> __Marshaller_clouddrive_UserLogoutRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UserLogoutRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetMountPoints, an argument-free query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetMountPointsResult> __Marshaller_clouddrive_GetMountPointsResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetMountPointsResult.Parser));
        /// <summary>
        /// Encodes the request of AddMountPoint. Adding takes a MountOption, while the other mount
        /// operations name an existing mount with MountPointRequest or UpdateMountPointRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MountOption> __Marshaller_clouddrive_MountOption = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MountOption.Parser));
        /// <summary>
        /// Decodes the shared reply of the five mount-point operations: AddMountPoint,
        /// RemoveMountPoint, Mount, Unmount and UpdateMountPoint.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MountPointResult> __Marshaller_clouddrive_MountPointResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MountPointResult.Parser));
        /// <summary>
        /// Encodes the request shared by RemoveMountPoint, Mount and Unmount.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MountPointRequest> __Marshaller_clouddrive_MountPointRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MountPointRequest.Parser));
        /// <summary>
        /// Encodes the request of UpdateMountPoint. Apart from AddMountPoint, this is the only
        /// mount operation with a request type of its own.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UpdateMountPointRequest> __Marshaller_clouddrive_UpdateMountPointRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UpdateMountPointRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetAvailableDriveLetters, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetAvailableDriveLettersResult> __Marshaller_clouddrive_GetAvailableDriveLettersResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetAvailableDriveLettersResult.Parser));
        /// <summary>
        /// Decodes the reply of HasDriveLetters, which has its own type rather than the generic
        /// BoolResult declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.HasDriveLettersResult> __Marshaller_clouddrive_HasDriveLettersResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.HasDriveLettersResult.Parser));
        /// <summary>
        /// Decodes the reply of CanMountBothLocalAndCloud, the only descriptor that answers with
        /// BoolResult. The other yes-or-no checks, such as CanAddMoreMountPoints, answer with
        /// FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BoolResult> __Marshaller_clouddrive_BoolResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BoolResult.Parser));
        /// <summary>
        /// Encodes the single request that opens the LocalGetSubFiles server stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LocalGetSubFilesRequest> __Marshaller_clouddrive_LocalGetSubFilesRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LocalGetSubFilesRequest.Parser));
        /// <summary>
        /// Decodes each message of the LocalGetSubFiles stream. This listing has its own item type
        /// and does not share SubFilesReply with GetSubFiles.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LocalGetSubFilesResult> __Marshaller_clouddrive_LocalGetSubFilesResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LocalGetSubFilesResult.Parser));
        /// <summary>
        /// Decodes both the single reply of GetAllTasksCount and every message of the
        /// PushTaskChange server stream. A polled count and a pushed update therefore have the same
        /// shape.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetAllTasksCountResult> __Marshaller_clouddrive_GetAllTasksCountResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetAllTasksCountResult.Parser));
        /// <summary>
        /// Decodes the reply of GetDownloadFileCount, a query with an Empty request.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetDownloadFileCountResult> __Marshaller_clouddrive_GetDownloadFileCountResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetDownloadFileCountResult.Parser));
        /// <summary>
        /// Decodes the reply of GetDownloadFileList, which, unlike the upload list, takes no
        /// request arguments.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetDownloadFileListResult> __Marshaller_clouddrive_GetDownloadFileListResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetDownloadFileListResult.Parser));
        /// <summary>
        /// Decodes the reply of GetUploadFileCount, which is also requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetUploadFileCountResult> __Marshaller_clouddrive_GetUploadFileCountResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetUploadFileCountResult.Parser));
        /// <summary>
        /// Encodes the request of GetUploadFileList, the one transfer-list query that carries
        /// arguments.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetUploadFileListRequest> __Marshaller_clouddrive_GetUploadFileListRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetUploadFileListRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetUploadFileList; the whole list comes back in one message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetUploadFileListResult> __Marshaller_clouddrive_GetUploadFileListResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetUploadFileListResult.Parser));
        /// <summary>
        /// Encodes the request shared by CancelUploadFiles, PauseUploadFiles and ResumeUploadFiles.
        /// The all-items versions, CancelAllUploadFiles, PauseAllUploadFiles and
        /// ResumeAllUploadFiles, send Empty instead. All six reply with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest> __Marshaller_clouddrive_MultpleUploadFileKeyRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetCopyTasks, an argument-free query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetCopyTaskResult> __Marshaller_clouddrive_GetCopyTaskResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetCopyTaskResult.Parser));
        /// <summary>
        /// Encodes the request of CancelCopyTask and RestartCopyTask; pausing uses the separate
        /// PauseCopyTaskRequest declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CopyTaskRequest> __Marshaller_clouddrive_CopyTaskRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CopyTaskRequest.Parser));
        /// <summary>
        /// Encodes the request of PauseCopyTask. All copy-task controls reply with Empty, and
        /// RemoveCompletedCopyTasks takes no request data at all.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.PauseCopyTaskRequest> __Marshaller_clouddrive_PauseCopyTaskRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.PauseCopyTaskRequest.Parser));
        /// <summary>
        /// Encodes the request of the cookie-based login whose name matches this type; its reply is
        /// the shared APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.Login115EditthiscookieRequest> __Marshaller_clouddrive_Login115EditthiscookieRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.Login115EditthiscookieRequest.Parser));
        /// <summary>
        /// Decodes the reply shared by thirteen unary operations: the eleven cloud-storage logins,
        /// the WebDAV login and APIAddLocalFolder. Adding a local folder therefore reports back in
        /// the same shape as a cloud login.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.APILoginResult> __Marshaller_clouddrive_APILoginResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.APILoginResult.Parser));
        /// <summary>
        /// Encodes the one request that opens the matching QR-code login stream; the replies arrive
        /// as QRCodeScanMessage items, declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.Login115QrCodeRequest> __Marshaller_clouddrive_Login115QrCodeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.Login115QrCodeRequest.Parser));
        /// <summary>
        /// Decodes each message of all four QR-code login streams. Two of these streams start from
        /// their own request type and two start from Empty, but all four stream this same type, so
        /// one piece of code can read any of them.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.QRCodeScanMessage> __Marshaller_clouddrive_QRCodeScanMessage = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.QRCodeScanMessage.Parser));
        /// <summary>
        /// Encodes the request of the matching open-OAuth login, which is answered with
        /// APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.Login115OpenOAuthRequest> __Marshaller_clouddrive_Login115OpenOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.Login115OpenOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login, which is answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginAliyundriveOAuthRequest> __Marshaller_clouddrive_LoginAliyundriveOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginAliyundriveOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the refresh-token login for the same provider as the type above.
        /// That provider has three entry points here: OAuth, refresh token and a QR-code stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginAliyundriveRefreshtokenRequest> __Marshaller_clouddrive_LoginAliyundriveRefreshtokenRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginAliyundriveRefreshtokenRequest.Parser));
        /// <summary>
        /// Encodes the opening request of that provider's QR-code login stream, which replies with
        /// QRCodeScanMessage items.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginAliyundriveQRCodeRequest> __Marshaller_clouddrive_LoginAliyundriveQRCodeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginAliyundriveQRCodeRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login. Like every unary login, it gets
        /// APILoginResult as its reply.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginBaiduPanOAuthRequest> __Marshaller_clouddrive_LoginBaiduPanOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginBaiduPanOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login, which is answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginOneDriveOAuthRequest> __Marshaller_clouddrive_LoginOneDriveOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginOneDriveOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login. Its descriptor's wire name begins with
        /// Api rather than API, and the server must register that exact spelling.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginGoogleDriveOAuthRequest> __Marshaller_clouddrive_LoginGoogleDriveOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginGoogleDriveOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the refresh-token login for the same provider as the type above.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginGoogleDriveRefreshTokenRequest> __Marshaller_clouddrive_LoginGoogleDriveRefreshTokenRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginGoogleDriveRefreshTokenRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login, which is answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginXunleiOAuthRequest> __Marshaller_clouddrive_LoginXunleiOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginXunleiOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the open-OAuth variant for the same provider as the type above.
        /// The two are separate operations with separate request types.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginXunleiOpenOAuthRequest> __Marshaller_clouddrive_LoginXunleiOpenOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginXunleiOpenOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of the matching OAuth login, which is answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.Login123panOAuthRequest> __Marshaller_clouddrive_Login123panOAuthRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.Login123panOAuthRequest.Parser));
        /// <summary>
        /// Encodes the request of APILoginWebDav, which reports back through APILoginResult like
        /// the cloud logins.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.LoginWebDavRequest> __Marshaller_clouddrive_LoginWebDavRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.LoginWebDavRequest.Parser));
        /// <summary>
        /// Encodes the request of APIAddLocalFolder, which returns APILoginResult even though it is
        /// not a login.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.AddLocalFolderRequest> __Marshaller_clouddrive_AddLocalFolderRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.AddLocalFolderRequest.Parser));
        /// <summary>
        /// Encodes the request of RemoveCloudAPI, which replies with FileOperationResult rather
        /// than the login result type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.RemoveCloudAPIRequest> __Marshaller_clouddrive_RemoveCloudAPIRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.RemoveCloudAPIRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetAllCloudApis, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudAPIList> __Marshaller_clouddrive_CloudAPIList = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudAPIList.Parser));
        /// <summary>
        /// Encodes the request of GetCloudAPIConfig. The matching setter sends a different type,
        /// SetCloudAPIConfigRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetCloudAPIConfigRequest> __Marshaller_clouddrive_GetCloudAPIConfigRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetCloudAPIConfigRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetCloudAPIConfig. It is used only as a reply; writes go through
        /// SetCloudAPIConfigRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudAPIConfig> __Marshaller_clouddrive_CloudAPIConfig = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudAPIConfig.Parser));
        /// <summary>
        /// Encodes the request of SetCloudAPIConfig, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SetCloudAPIConfigRequest> __Marshaller_clouddrive_SetCloudAPIConfigRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SetCloudAPIConfigRequest.Parser));
        /// <summary>
        /// Used in both directions: it decodes the reply of GetSystemSettings and encodes the
        /// request of SetSystemSettings. Reading the settings, editing them and sending them back
        /// can therefore all use one type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SystemSettings> __Marshaller_clouddrive_SystemSettings = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SystemSettings.Parser));
        /// <summary>
        /// Encodes the request of SetDirCacheTimeSecs, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SetDirCacheTimeRequest> __Marshaller_clouddrive_SetDirCacheTimeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SetDirCacheTimeRequest.Parser));
        /// <summary>
        /// Encodes the request of GetEffectiveDirCacheTimeSecs.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeRequest> __Marshaller_clouddrive_GetEffectiveDirCacheTimeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetEffectiveDirCacheTimeSecs. Setting and reading the cache time
        /// use separate request types rather than one shared message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeResult> __Marshaller_clouddrive_GetEffectiveDirCacheTimeResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeResult.Parser));
        /// <summary>
        /// Encodes the request of GetOpenFileTable. It is the only table query that takes
        /// arguments; the directory-cache and temp-file table queries send Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetOpenFileTableRequest> __Marshaller_clouddrive_GetOpenFileTableRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetOpenFileTableRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetOpenFileTable.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.OpenFileTable> __Marshaller_clouddrive_OpenFileTable = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.OpenFileTable.Parser));
        /// <summary>
        /// Decodes the reply of GetDirCacheTable, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.DirCacheTable> __Marshaller_clouddrive_DirCacheTable = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.DirCacheTable.Parser));
        /// <summary>
        /// Decodes the reply of GetReferencedEntryPaths, the only operation that returns a
        /// StringList.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.StringList> __Marshaller_clouddrive_StringList = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.StringList.Parser));
        /// <summary>
        /// Decodes the reply of GetTempFileTable, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.TempFileTable> __Marshaller_clouddrive_TempFileTable = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.TempFileTable.Parser));
        /// <summary>
        /// Decodes each message of the PushMessage server stream. The client opens that stream with
        /// Empty and then receives items for as long as the server keeps it open.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudDrivePushMessage> __Marshaller_clouddrive_CloudDrivePushMessage = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudDrivePushMessage.Parser));
        /// <summary>
        /// Decodes the reply of four queries that each return a StringResult: GetOriginalPath,
        /// GetMachineId, GetWebhookConfigTemplate and GetCloudDrive1UserData. This is a different
        /// type from StringValue, which is declared further down.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.StringResult> __Marshaller_clouddrive_StringResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.StringResult.Parser));
        /// <summary>
        /// Decodes the reply of both HasUpdate and CheckUpdate. DownloadUpdate and UpdateSystem
        /// return Empty instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UpdateResult> __Marshaller_clouddrive_UpdateResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UpdateResult.Parser));
        /// <summary>
        /// Decodes the reply of GetMetaData, which is requested with FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FileMetaData> __Marshaller_clouddrive_FileMetaData = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FileMetaData.Parser));
        /// <summary>
        /// Encodes the request of ChangePassword, which replies with FileOperationResult. The
        /// email-change operations further down reply with Empty instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ChangePasswordRequest> __Marshaller_clouddrive_ChangePasswordRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ChangePasswordRequest.Parser));
        /// <summary>
        /// Encodes the request of CreateFile. The writing operations WriteToFile, WriteToFileStream
        /// and CloseFile each use other request types.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CreateFileRequest> __Marshaller_clouddrive_CreateFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CreateFileRequest.Parser));
        /// <summary>
        /// Decodes the reply of CreateFile, the only descriptor that returns this type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CreateFileResult> __Marshaller_clouddrive_CreateFileResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CreateFileResult.Parser));
        /// <summary>
        /// Encodes the request of CloseFile, which is answered with FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloseFileRequest> __Marshaller_clouddrive_CloseFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloseFileRequest.Parser));
        /// <summary>
        /// Encodes the request of both WriteToFile and WriteToFileStream. In the unary form one
        /// WriteFileRequest goes out per call. In the client-streaming form this marshaller runs
        /// once for each message the client writes before it completes the request stream.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.WriteFileRequest> __Marshaller_clouddrive_WriteFileRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.WriteFileRequest.Parser));
        /// <summary>
        /// Decodes the single reply of both write operations. Even the streaming form answers with
        /// only one WriteFileResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.WriteFileResult> __Marshaller_clouddrive_WriteFileResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.WriteFileResult.Parser));
        /// <summary>
        /// Decodes the reply of both GetPromotions, which sends Empty, and GetPromotionsByCloud,
        /// which sends CloudAPIRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetPromotionsResult> __Marshaller_clouddrive_GetPromotionsResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetPromotionsResult.Parser));
        /// <summary>
        /// Encodes the request of GetPromotionsByCloud, the only operation that takes a
        /// CloudAPIRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CloudAPIRequest> __Marshaller_clouddrive_CloudAPIRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CloudAPIRequest.Parser));
        /// <summary>
        /// Encodes the request of UpdatePromotionResultByCloud. Its argument-free sibling,
        /// UpdatePromotionResult, sends Empty, and both reply with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.UpdatePromotionResultByCloudRequest> __Marshaller_clouddrive_UpdatePromotionResultByCloudRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.UpdatePromotionResultByCloudRequest.Parser));
        /// <summary>
        /// Encodes the request of SendPromotionAction, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SendPromotionActionRequest> __Marshaller_clouddrive_SendPromotionActionRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SendPromotionActionRequest.Parser));
        /// <summary>
        /// Decodes the reply of the plan-listing query, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.GetCloudDrivePlansResult> __Marshaller_clouddrive_GetCloudDrivePlansResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.GetCloudDrivePlansResult.Parser));
        /// <summary>
        /// Encodes the request of JoinPlan.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.JoinPlanRequest> __Marshaller_clouddrive_JoinPlanRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.JoinPlanRequest.Parser));
        /// <summary>
        /// Decodes the reply of both JoinPlan and ActivatePlan. Joining with a JoinPlanRequest and
        /// activating with a StringValue therefore end in the same result shape.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.JoinPlanResult> __Marshaller_clouddrive_JoinPlanResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.JoinPlanResult.Parser));
        /// <summary>
        /// Encodes the request of BindCloudAccount, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BindCloudAccountRequest> __Marshaller_clouddrive_BindCloudAccountRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BindCloudAccountRequest.Parser));
        /// <summary>
        /// Encodes the request of TransferBalance. That operation replies with Empty, so the client
        /// gets no result data back, only normal completion or an error status.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.TransferBalanceRequest> __Marshaller_clouddrive_TransferBalanceRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.TransferBalanceRequest.Parser));
        /// <summary>
        /// Encodes the request of SendChangeEmailCode, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.SendChangeEmailCodeRequest> __Marshaller_clouddrive_SendChangeEmailCodeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.SendChangeEmailCodeRequest.Parser));
        /// <summary>
        /// Encodes the request of ChangeEmail. ChangeEmailAndPassword has its own request type,
        /// declared next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ChangeEmailRequest> __Marshaller_clouddrive_ChangeEmailRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ChangeEmailRequest.Parser));
        /// <summary>
        /// Encodes the request of ChangeEmailAndPassword, which replies with Empty, unlike
        /// ChangePassword.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ChangeEmailAndPasswordRequest> __Marshaller_clouddrive_ChangeEmailAndPasswordRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ChangeEmailAndPasswordRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetBalanceLog, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BalanceLogResult> __Marshaller_clouddrive_BalanceLogResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BalanceLogResult.Parser));
        /// <summary>
        /// Marshaller for the service's own StringValue. The file also imports
        /// Google.Protobuf.WellKnownTypes, which has a StringValue of its own, and the global::
        /// qualified name keeps the two apart. This marshaller encodes the single string argument
        /// of eight operations: CheckActivationCode, ActivatePlan, BackupGetStatus, BackupRemove,
        /// BackupRestartWalkingThrough, RemoveWebhookConfig, RemoveDavUser and GetDavUser. It also
        /// decodes the reply of GetReferralCode.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.StringValue> __Marshaller_clouddrive_StringValue = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.StringValue.Parser));
        /// <summary>
        /// Decodes the reply of CheckActivationCode, whose request is StringValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CheckActivationCodeResult> __Marshaller_clouddrive_CheckActivationCodeResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CheckActivationCodeResult.Parser));
        /// <summary>
        /// Encodes the request of CheckCouponCode. Unlike the activation check, it has its own
        /// request type rather than StringValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CheckCouponCodeRequest> __Marshaller_clouddrive_CheckCouponCodeRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CheckCouponCodeRequest.Parser));
        /// <summary>
        /// Decodes the reply of CheckCouponCode.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.CouponCodeResult> __Marshaller_clouddrive_CouponCodeResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.CouponCodeResult.Parser));
        /// <summary>
        /// Decodes the reply of BackupGetAll, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BackupList> __Marshaller_clouddrive_BackupList = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BackupList.Parser));
        /// <summary>
        /// Decodes the reply of BackupGetStatus, whose request is a single StringValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BackupStatus> __Marshaller_clouddrive_BackupStatus = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BackupStatus.Parser));
        /// <summary>
        /// Encodes the request of both BackupAdd and BackupUpdate, so a whole Backup message is
        /// sent both to add and to update. Both operations reply with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.Backup> __Marshaller_clouddrive_Backup = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.Backup.Parser));
        /// <summary>
        /// Encodes the request of four backup edits: BackupAddDestination, BackupRemoveDestination,
        /// BackupSetFileSystemWatchEnabled and BackupUpdateStrategies. Enabling or disabling a
        /// backup uses BackupSetEnabledRequest instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BackupModifyRequest> __Marshaller_clouddrive_BackupModifyRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BackupModifyRequest.Parser));
        /// <summary>
        /// Encodes the request of BackupSetEnabled, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.BackupSetEnabledRequest> __Marshaller_clouddrive_BackupSetEnabledRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.BackupSetEnabledRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetOnlineDevices, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.OnlineDevices> __Marshaller_clouddrive_OnlineDevices = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.OnlineDevices.Parser));
        /// <summary>
        /// Encodes the request of KickoutDevice, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.DeviceRequest> __Marshaller_clouddrive_DeviceRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.DeviceRequest.Parser));
        /// <summary>
        /// Decodes the reply of ListLogFiles, which is requested with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ListLogFileResult> __Marshaller_clouddrive_ListLogFileResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ListLogFileResult.Parser));
        /// <summary>
        /// Decodes the reply of SyncFileChangesFromCloud, which is requested with FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.FileSystemChangeStatistics> __Marshaller_clouddrive_FileSystemChangeStatistics = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.FileSystemChangeStatistics.Parser));
        /// <summary>
        /// Decodes the reply of WalkThroughFolderTest, which is requested with FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.WalkThroughFolderResult> __Marshaller_clouddrive_WalkThroughFolderResult = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.WalkThroughFolderResult.Parser));
        /// <summary>
        /// Decodes the reply of GetWebhookConfigs. The template query next to it returns a plain
        /// StringResult instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.WebhookList> __Marshaller_clouddrive_WebhookList = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.WebhookList.Parser));
        /// <summary>
        /// Encodes the request of both AddWebhookConfig and ChangeWebhookConfig; removal needs only
        /// a StringValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.WebhookRequest> __Marshaller_clouddrive_WebhookRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.WebhookRequest.Parser));
        /// <summary>
        /// Encodes the request of AddDavUser. The WebDAV user operations use three request shapes:
        /// this type to add, ModifyDavUserRequest to modify, and StringValue to remove or look up.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.AddDavUserRequest> __Marshaller_clouddrive_AddDavUserRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.AddDavUserRequest.Parser));
        /// <summary>
        /// Encodes the request of ModifyDavUser, which replies with Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ModifyDavUserRequest> __Marshaller_clouddrive_ModifyDavUserRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ModifyDavUserRequest.Parser));
        /// <summary>
        /// Decodes the reply of GetDavUser, whose request is StringValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.DavUser> __Marshaller_clouddrive_DavUser = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.DavUser.Parser));
        /// <summary>
        /// Decodes the reply of GetDavServerConfig. As with CloudAPIConfig, reading and writing use
        /// different types, and writes go through ModifyDavServerConfigRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.DavServerConfig> __Marshaller_clouddrive_DavServerConfig = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.DavServerConfig.Parser));
        /// <summary>
        /// Encodes the request of SetDavServerConfig; this is the last marshaller. Every Method
        /// field below refers back to one of these fields. All of them are initialized before the
        /// first Method is constructed because they come first in the text.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Marshaller<global::CloudDriveSrv.Protos.ModifyDavServerConfigRequest> __Marshaller_clouddrive_ModifyDavServerConfigRequest = Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CloudDriveSrv.Protos.ModifyDavServerConfigRequest.Parser));

        /// <summary>
        /// Unary call with no arguments: the client sends Empty and waits for one
        /// CloudDriveSystemInfo. Together with __ServiceName the path is
        /// /clouddrive.CloudDriveFileSrv/GetSystemInfo, and the server must register exactly that
        /// name for the call to be routed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDriveSystemInfo> __Method_GetSystemInfo = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDriveSystemInfo>(
            MethodType.Unary,
            __ServiceName,
            "GetSystemInfo",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_CloudDriveSystemInfo);

        /// <summary>
        /// Unary exchange of a GetTokenRequest for a JWTToken, the only descriptor that produces
        /// that type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.GetTokenRequest, global::CloudDriveSrv.Protos.JWTToken> __Method_GetToken = new Method<global::CloudDriveSrv.Protos.GetTokenRequest, global::CloudDriveSrv.Protos.JWTToken>(
            MethodType.Unary,
            __ServiceName,
            "GetToken",
            __Marshaller_clouddrive_GetTokenRequest,
            __Marshaller_clouddrive_JWTToken);

        /// <summary>
        /// Unary login: one UserLoginRequest goes out and one FileOperationResult comes back. Login
        /// shares its reply type with the file operations rather than having a login-specific
        /// result. A failed call surfaces as an error status instead of a reply.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UserLoginRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_Login = new Method<global::CloudDriveSrv.Protos.UserLoginRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "Login",
            __Marshaller_clouddrive_UserLoginRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; it answers with FileOperationResult, the same reply type as Login.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UserRegisterRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_Register = new Method<global::CloudDriveSrv.Protos.UserRegisterRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "Register",
            __Marshaller_clouddrive_UserRegisterRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary with an Empty reply: finishing without an error status is the whole answer, and
        /// there is no result data to inspect.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SendResetAccountEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendResetAccountEmail = new Method<global::CloudDriveSrv.Protos.SendResetAccountEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SendResetAccountEmail",
            __Marshaller_clouddrive_SendResetAccountEmailRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary with an Empty reply, like SendResetAccountEmail; the outcome is known only from
        /// how the call ends.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ResetAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ResetAccount = new Method<global::CloudDriveSrv.Protos.ResetAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ResetAccount",
            __Marshaller_clouddrive_ResetAccountRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions, so no data travels either way. Its outcome shows only in the
        /// call completing or failing.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendConfirmEmail = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SendConfirmEmail",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it sends a ConfirmEmailRequest and receives Empty. The argument travels here,
        /// whereas SendConfirmEmail above sends none.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ConfirmEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ConfirmEmail = new Method<global::CloudDriveSrv.Protos.ConfirmEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ConfirmEmail",
            __Marshaller_clouddrive_ConfirmEmailRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query: an Empty request returns an AccountStatusResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.AccountStatusResult> __Method_GetAccountStatus = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.AccountStatusResult>(
            MethodType.Unary,
            __ServiceName,
            "GetAccountStatus",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_AccountStatusResult);

        /// <summary>
        /// ServerStreaming: the client sends one ListSubFileRequest and then reads SubFilesReply
        /// messages until the server completes the stream, so a listing can arrive in several
        /// pieces. An error status can end the stream after some items have already been received,
        /// so a reader must handle partial results.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ListSubFileRequest, global::CloudDriveSrv.Protos.SubFilesReply> __Method_GetSubFiles = new Method<global::CloudDriveSrv.Protos.ListSubFileRequest, global::CloudDriveSrv.Protos.SubFilesReply>(
            MethodType.ServerStreaming,
            __ServiceName,
            "GetSubFiles",
            __Marshaller_clouddrive_ListSubFileRequest,
            __Marshaller_clouddrive_SubFilesReply);

        /// <summary>
        /// ServerStreaming like GetSubFiles and with the same item type, but opened with a
        /// SearchRequest. Its path is /clouddrive.CloudDriveFileSrv/GetSearchResults.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SearchRequest, global::CloudDriveSrv.Protos.SubFilesReply> __Method_GetSearchResults = new Method<global::CloudDriveSrv.Protos.SearchRequest, global::CloudDriveSrv.Protos.SubFilesReply>(
            MethodType.ServerStreaming,
            __ServiceName,
            "GetSearchResults",
            __Marshaller_clouddrive_SearchRequest,
            __Marshaller_clouddrive_SubFilesReply);

        /// <summary>
        /// Unary: it resolves one FindFileByPathRequest to a single CloudDriveFile, unlike the
        /// streamed listings above.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FindFileByPathRequest, global::CloudDriveSrv.Protos.CloudDriveFile> __Method_FindFileByPath = new Method<global::CloudDriveSrv.Protos.FindFileByPathRequest, global::CloudDriveSrv.Protos.CloudDriveFile>(
            MethodType.Unary,
            __ServiceName,
            "FindFileByPath",
            __Marshaller_clouddrive_FindFileByPathRequest,
            __Marshaller_clouddrive_CloudDriveFile);

        /// <summary>
        /// Unary; CreateFolderRequest in, CreateFolderResult out. The result type is shared with
        /// CreateEncryptedFolder next.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CreateFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult> __Method_CreateFolder = new Method<global::CloudDriveSrv.Protos.CreateFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult>(
            MethodType.Unary,
            __ServiceName,
            "CreateFolder",
            __Marshaller_clouddrive_CreateFolderRequest,
            __Marshaller_clouddrive_CreateFolderResult);

        /// <summary>
        /// Unary; it has its own request type but the same CreateFolderResult reply as
        /// CreateFolder.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CreateEncryptedFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult> __Method_CreateEncryptedFolder = new Method<global::CloudDriveSrv.Protos.CreateEncryptedFolderRequest, global::CloudDriveSrv.Protos.CreateFolderResult>(
            MethodType.Unary,
            __ServiceName,
            "CreateEncryptedFolder",
            __Marshaller_clouddrive_CreateEncryptedFolderRequest,
            __Marshaller_clouddrive_CreateFolderResult);

        /// <summary>
        /// Unary; it answers with FileOperationResult. Its counterpart, LockEncryptedFile, needs
        /// only a FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UnlockEncryptedFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_UnlockEncryptedFile = new Method<global::CloudDriveSrv.Protos.UnlockEncryptedFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "UnlockEncryptedFile",
            __Marshaller_clouddrive_UnlockEncryptedFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; the request is the generic FileRequest rather than a lock-specific type, and the
        /// reply is FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_LockEncryptedFile = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "LockEncryptedFile",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; RenameFileRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.RenameFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_RenameFile = new Method<global::CloudDriveSrv.Protos.RenameFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "RenameFile",
            __Marshaller_clouddrive_RenameFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary batch counterpart of RenameFile: the whole RenameFilesRequest goes out in one
        /// message, and a single FileOperationResult comes back for all of it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.RenameFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_RenameFiles = new Method<global::CloudDriveSrv.Protos.RenameFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "RenameFiles",
            __Marshaller_clouddrive_RenameFilesRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; MoveFileRequest in, FileOperationResult out, with path
        /// /clouddrive.CloudDriveFileSrv/MoveFile.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MoveFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_MoveFile = new Method<global::CloudDriveSrv.Protos.MoveFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "MoveFile",
            __Marshaller_clouddrive_MoveFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; one CopyFileRequest and one FileOperationResult. The copy-task descriptors
        /// further down use their own types.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CopyFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_CopyFile = new Method<global::CloudDriveSrv.Protos.CopyFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "CopyFile",
            __Marshaller_clouddrive_CopyFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary. DeleteFile and DeleteFilePermanently take the same FileRequest and return the
        /// same FileOperationResult, so the request bytes are identical and only the method name
        /// string tells the server which delete to perform. Picking the wrong descriptor would
        /// reach the other operation without any type error.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_DeleteFile = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "DeleteFile",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; it has the same request and reply types as DeleteFile and is routed as
        /// /clouddrive.CloudDriveFileSrv/DeleteFilePermanently.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_DeleteFilePermanently = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "DeleteFilePermanently",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary batch delete taking a MultiFileRequest. As with the single-item pair, DeleteFiles
        /// and DeleteFilesPermanently differ only in their method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_DeleteFiles = new Method<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "DeleteFiles",
            __Marshaller_clouddrive_MultiFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; it has the same types as DeleteFiles and is routed as
        /// /clouddrive.CloudDriveFileSrv/DeleteFilesPermanently.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_DeleteFilesPermanently = new Method<global::CloudDriveSrv.Protos.MultiFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "DeleteFilesPermanently",
            __Marshaller_clouddrive_MultiFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; AddOfflineFileRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.AddOfflineFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_AddOfflineFiles = new Method<global::CloudDriveSrv.Protos.AddOfflineFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "AddOfflineFiles",
            __Marshaller_clouddrive_AddOfflineFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; RemoveOfflineFilesRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.RemoveOfflineFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_RemoveOfflineFiles = new Method<global::CloudDriveSrv.Protos.RemoveOfflineFilesRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "RemoveOfflineFiles",
            __Marshaller_clouddrive_RemoveOfflineFilesRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary: although it returns a list, the whole OfflineFileListResult arrives as one
        /// message. The request is the generic FileRequest.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.OfflineFileListResult> __Method_ListOfflineFilesByPath = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.OfflineFileListResult>(
            MethodType.Unary,
            __ServiceName,
            "ListOfflineFilesByPath",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_OfflineFileListResult);

        /// <summary>
        /// Unary; it has its own request and result types and also returns everything in one
        /// message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.OfflineFileListAllRequest, global::CloudDriveSrv.Protos.OfflineFileListAllResult> __Method_ListAllOfflineFiles = new Method<global::CloudDriveSrv.Protos.OfflineFileListAllRequest, global::CloudDriveSrv.Protos.OfflineFileListAllResult>(
            MethodType.Unary,
            __ServiceName,
            "ListAllOfflineFiles",
            __Marshaller_clouddrive_OfflineFileListAllRequest,
            __Marshaller_clouddrive_OfflineFileListAllResult);

        /// <summary>
        /// Unary with an Empty reply; nothing about the added link comes back in the response.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.AddSharedLinkRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_AddSharedLink = new Method<global::CloudDriveSrv.Protos.AddSharedLinkRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "AddSharedLink",
            __Marshaller_clouddrive_AddSharedLinkRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a FileRequest returns one FileDetailProperties.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileDetailProperties> __Method_GetFileDetailProperties = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileDetailProperties>(
            MethodType.Unary,
            __ServiceName,
            "GetFileDetailProperties",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileDetailProperties);

        /// <summary>
        /// Unary; a FileRequest returns one SpaceInfo.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.SpaceInfo> __Method_GetSpaceInfo = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.SpaceInfo>(
            MethodType.Unary,
            __ServiceName,
            "GetSpaceInfo",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_SpaceInfo);

        /// <summary>
        /// Unary; a FileRequest returns one CloudMemberships.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.CloudMemberships> __Method_GetCloudMemberships = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.CloudMemberships>(
            MethodType.Unary,
            __ServiceName,
            "GetCloudMemberships",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_CloudMemberships);

        /// <summary>
        /// Unary query: Empty in, RuntimeInfo out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RuntimeInfo> __Method_GetRuntimeInfo = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RuntimeInfo>(
            MethodType.Unary,
            __ServiceName,
            "GetRuntimeInfo",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_RuntimeInfo);

        /// <summary>
        /// Unary. The wire name is GetRunningInfo while the reply type is RunInfo, a different type
        /// from the RuntimeInfo that GetRuntimeInfo returns.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RunInfo> __Method_GetRunningInfo = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.RunInfo>(
            MethodType.Unary,
            __ServiceName,
            "GetRunningInfo",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_RunInfo);

        /// <summary>
        /// Unary; UserLogoutRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UserLogoutRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_Logout = new Method<global::CloudDriveSrv.Protos.UserLogoutRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "Logout",
            __Marshaller_clouddrive_UserLogoutRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary check with an Empty request. The answer comes back as a FileOperationResult, not
        /// as the BoolResult used by CanMountBothLocalAndCloud.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult> __Method_CanAddMoreMountPoints = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "CanAddMoreMountPoints",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; it returns all mount points in one GetMountPointsResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetMountPointsResult> __Method_GetMountPoints = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetMountPointsResult>(
            MethodType.Unary,
            __ServiceName,
            "GetMountPoints",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetMountPointsResult);

        /// <summary>
        /// Unary; it takes a MountOption and returns a MountPointResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MountOption, global::CloudDriveSrv.Protos.MountPointResult> __Method_AddMountPoint = new Method<global::CloudDriveSrv.Protos.MountOption, global::CloudDriveSrv.Protos.MountPointResult>(
            MethodType.Unary,
            __ServiceName,
            "AddMountPoint",
            __Marshaller_clouddrive_MountOption,
            __Marshaller_clouddrive_MountPointResult);

        /// <summary>
        /// Unary. RemoveMountPoint, Mount and Unmount all send MountPointRequest and receive
        /// MountPointResult, so only the method name tells the server which of the three to
        /// perform.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult> __Method_RemoveMountPoint = new Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(
            MethodType.Unary,
            __ServiceName,
            "RemoveMountPoint",
            __Marshaller_clouddrive_MountPointRequest,
            __Marshaller_clouddrive_MountPointResult);

        /// <summary>
        /// Unary; it has the same types as RemoveMountPoint and is routed as
        /// /clouddrive.CloudDriveFileSrv/Mount.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult> __Method_Mount = new Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(
            MethodType.Unary,
            __ServiceName,
            "Mount",
            __Marshaller_clouddrive_MountPointRequest,
            __Marshaller_clouddrive_MountPointResult);

        /// <summary>
        /// Unary; it has the same types as Mount and is routed as
        /// /clouddrive.CloudDriveFileSrv/Unmount.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult> __Method_Unmount = new Method<global::CloudDriveSrv.Protos.MountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(
            MethodType.Unary,
            __ServiceName,
            "Unmount",
            __Marshaller_clouddrive_MountPointRequest,
            __Marshaller_clouddrive_MountPointResult);

        /// <summary>
        /// Unary; UpdateMountPointRequest in, MountPointResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UpdateMountPointRequest, global::CloudDriveSrv.Protos.MountPointResult> __Method_UpdateMountPoint = new Method<global::CloudDriveSrv.Protos.UpdateMountPointRequest, global::CloudDriveSrv.Protos.MountPointResult>(
            MethodType.Unary,
            __ServiceName,
            "UpdateMountPoint",
            __Marshaller_clouddrive_UpdateMountPointRequest,
            __Marshaller_clouddrive_MountPointResult);

        /// <summary>
        /// Unary query: Empty in, GetAvailableDriveLettersResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAvailableDriveLettersResult> __Method_GetAvailableDriveLetters = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAvailableDriveLettersResult>(
            MethodType.Unary,
            __ServiceName,
            "GetAvailableDriveLetters",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetAvailableDriveLettersResult);

        /// <summary>
        /// Unary query: Empty in, HasDriveLettersResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.HasDriveLettersResult> __Method_HasDriveLetters = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.HasDriveLettersResult>(
            MethodType.Unary,
            __ServiceName,
            "HasDriveLetters",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_HasDriveLettersResult);

        /// <summary>
        /// Unary query; the only descriptor that answers with BoolResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BoolResult> __Method_CanMountBothLocalAndCloud = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BoolResult>(
            MethodType.Unary,
            __ServiceName,
            "CanMountBothLocalAndCloud",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_BoolResult);

        /// <summary>
        /// ServerStreaming: one LocalGetSubFilesRequest opens the stream, and
        /// LocalGetSubFilesResult items follow until the server completes it. This streamed listing
        /// does not use SubFilesReply.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LocalGetSubFilesRequest, global::CloudDriveSrv.Protos.LocalGetSubFilesResult> __Method_LocalGetSubFiles = new Method<global::CloudDriveSrv.Protos.LocalGetSubFilesRequest, global::CloudDriveSrv.Protos.LocalGetSubFilesResult>(
            MethodType.ServerStreaming,
            __ServiceName,
            "LocalGetSubFiles",
            __Marshaller_clouddrive_LocalGetSubFilesRequest,
            __Marshaller_clouddrive_LocalGetSubFilesResult);

        /// <summary>
        /// Unary snapshot of the task counts. PushTaskChange, further down, streams the same
        /// GetAllTasksCountResult type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult> __Method_GetAllTasksCount = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult>(
            MethodType.Unary,
            __ServiceName,
            "GetAllTasksCount",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetAllTasksCountResult);

        /// <summary>
        /// Unary query: Empty in, GetDownloadFileCountResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileCountResult> __Method_GetDownloadFileCount = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileCountResult>(
            MethodType.Unary,
            __ServiceName,
            "GetDownloadFileCount",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetDownloadFileCountResult);

        /// <summary>
        /// Unary query: Empty in, GetDownloadFileListResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileListResult> __Method_GetDownloadFileList = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetDownloadFileListResult>(
            MethodType.Unary,
            __ServiceName,
            "GetDownloadFileList",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetDownloadFileListResult);

        /// <summary>
        /// Unary query: Empty in, GetUploadFileCountResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetUploadFileCountResult> __Method_GetUploadFileCount = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetUploadFileCountResult>(
            MethodType.Unary,
            __ServiceName,
            "GetUploadFileCount",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetUploadFileCountResult);

        /// <summary>
        /// Unary; the only transfer-list query with a request type of its own.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.GetUploadFileListRequest, global::CloudDriveSrv.Protos.GetUploadFileListResult> __Method_GetUploadFileList = new Method<global::CloudDriveSrv.Protos.GetUploadFileListRequest, global::CloudDriveSrv.Protos.GetUploadFileListResult>(
            MethodType.Unary,
            __ServiceName,
            "GetUploadFileList",
            __Marshaller_clouddrive_GetUploadFileListRequest,
            __Marshaller_clouddrive_GetUploadFileListResult);

        /// <summary>
        /// Empty in both directions. The per-item form, CancelUploadFiles, takes a
        /// MultpleUploadFileKeyRequest instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CancelAllUploadFiles = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "CancelAllUploadFiles",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it sends a MultpleUploadFileKeyRequest and receives Empty. Pause and resume of
        /// selected uploads use the same request type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CancelUploadFiles = new Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "CancelUploadFiles",
            __Marshaller_clouddrive_MultpleUploadFileKeyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions; it is the all-items counterpart of PauseUploadFiles.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PauseAllUploadFiles = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "PauseAllUploadFiles",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as CancelUploadFiles and ResumeUploadFiles and differs only
        /// in method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PauseUploadFiles = new Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "PauseUploadFiles",
            __Marshaller_clouddrive_MultpleUploadFileKeyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions; it is the all-items counterpart of ResumeUploadFiles.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ResumeAllUploadFiles = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ResumeAllUploadFiles",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; MultpleUploadFileKeyRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ResumeUploadFiles = new Method<global::CloudDriveSrv.Protos.MultpleUploadFileKeyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ResumeUploadFiles",
            __Marshaller_clouddrive_MultpleUploadFileKeyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query: Empty in, GetCopyTaskResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCopyTaskResult> __Method_GetCopyTasks = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCopyTaskResult>(
            MethodType.Unary,
            __ServiceName,
            "GetCopyTasks",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetCopyTaskResult);

        /// <summary>
        /// Unary. CancelCopyTask and RestartCopyTask both send CopyTaskRequest and receive Empty,
        /// and they are distinguished only by method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CancelCopyTask = new Method<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "CancelCopyTask",
            __Marshaller_clouddrive_CopyTaskRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has its own PauseCopyTaskRequest and receives Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.PauseCopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PauseCopyTask = new Method<global::CloudDriveSrv.Protos.PauseCopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "PauseCopyTask",
            __Marshaller_clouddrive_PauseCopyTaskRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as CancelCopyTask and is routed as
        /// /clouddrive.CloudDriveFileSrv/RestartCopyTask.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RestartCopyTask = new Method<global::CloudDriveSrv.Protos.CopyTaskRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "RestartCopyTask",
            __Marshaller_clouddrive_CopyTaskRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions; it needs no task identifier.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RemoveCompletedCopyTasks = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "RemoveCompletedCopyTasks",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary check with an Empty request that answers with FileOperationResult, like the other
        /// CanAddMore checks.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult> __Method_CanAddMoreCloudApis = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "CanAddMoreCloudApis",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary cookie-based login: one request goes out and one APILoginResult comes back.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Login115EditthiscookieRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILogin115Editthiscookie = new Method<global::CloudDriveSrv.Protos.Login115EditthiscookieRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILogin115Editthiscookie",
            __Marshaller_clouddrive_Login115EditthiscookieRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// ServerStreaming login: a single request opens the stream, and then QRCodeScanMessage
        /// items arrive one by one. The client keeps reading until the server completes the stream
        /// in order to receive every message the server sends for this login.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Login115QrCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage> __Method_APILogin115QRCode = new Method<global::CloudDriveSrv.Protos.Login115QrCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage>(
            MethodType.ServerStreaming,
            __ServiceName,
            "APILogin115QRCode",
            __Marshaller_clouddrive_Login115QrCodeRequest,
            __Marshaller_clouddrive_QRCodeScanMessage);

        /// <summary>
        /// Unary open-OAuth login, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Login115OpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILogin115OpenOAuth = new Method<global::CloudDriveSrv.Protos.Login115OpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILogin115OpenOAuth",
            __Marshaller_clouddrive_Login115OpenOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// ServerStreaming login opened with Empty rather than with a request type of its own; it
        /// streams QRCodeScanMessage items.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage> __Method_APILogin115OpenQRCode = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage>(
            MethodType.ServerStreaming,
            __ServiceName,
            "APILogin115OpenQRCode",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_QRCodeScanMessage);

        /// <summary>
        /// Unary OAuth login, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginAliyundriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILoginAliyundriveOAuth = new Method<global::CloudDriveSrv.Protos.LoginAliyundriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILoginAliyundriveOAuth",
            __Marshaller_clouddrive_LoginAliyundriveOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary refresh-token login. The wire name spells Refreshtoken with a lower-case t, and
        /// the server must register that same spelling.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginAliyundriveRefreshtokenRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILoginAliyundriveRefreshtoken = new Method<global::CloudDriveSrv.Protos.LoginAliyundriveRefreshtokenRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILoginAliyundriveRefreshtoken",
            __Marshaller_clouddrive_LoginAliyundriveRefreshtokenRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// ServerStreaming login opened by its own request type and streaming QRCodeScanMessage
        /// items. The capitalization of its wire name differs from the request type's name, and
        /// only the string given here matters for routing.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginAliyundriveQRCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage> __Method_APILoginAliyunDriveQRCode = new Method<global::CloudDriveSrv.Protos.LoginAliyundriveQRCodeRequest, global::CloudDriveSrv.Protos.QRCodeScanMessage>(
            MethodType.ServerStreaming,
            __ServiceName,
            "APILoginAliyunDriveQRCode",
            __Marshaller_clouddrive_LoginAliyundriveQRCodeRequest,
            __Marshaller_clouddrive_QRCodeScanMessage);

        /// <summary>
        /// Unary OAuth login, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginBaiduPanOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILoginBaiduPanOAuth = new Method<global::CloudDriveSrv.Protos.LoginBaiduPanOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILoginBaiduPanOAuth",
            __Marshaller_clouddrive_LoginBaiduPanOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary OAuth login, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginOneDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILoginOneDriveOAuth = new Method<global::CloudDriveSrv.Protos.LoginOneDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILoginOneDriveOAuth",
            __Marshaller_clouddrive_LoginOneDriveOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary OAuth login. This descriptor and the four after it write the wire name prefix as
        /// Api, and because path matching is case-sensitive the server must use the same casing.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginGoogleDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_ApiLoginGoogleDriveOAuth = new Method<global::CloudDriveSrv.Protos.LoginGoogleDriveOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "ApiLoginGoogleDriveOAuth",
            __Marshaller_clouddrive_LoginGoogleDriveOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary refresh-token login using the Api prefix, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginGoogleDriveRefreshTokenRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_ApiLoginGoogleDriveRefreshToken = new Method<global::CloudDriveSrv.Protos.LoginGoogleDriveRefreshTokenRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "ApiLoginGoogleDriveRefreshToken",
            __Marshaller_clouddrive_LoginGoogleDriveRefreshTokenRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary OAuth login using the Api prefix, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginXunleiOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_ApiLoginXunleiOAuth = new Method<global::CloudDriveSrv.Protos.LoginXunleiOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "ApiLoginXunleiOAuth",
            __Marshaller_clouddrive_LoginXunleiOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary open-OAuth login, a separate operation from the OAuth login just above, answered
        /// with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginXunleiOpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_ApiLoginXunleiOpenOAuth = new Method<global::CloudDriveSrv.Protos.LoginXunleiOpenOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "ApiLoginXunleiOpenOAuth",
            __Marshaller_clouddrive_LoginXunleiOpenOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary OAuth login using the Api prefix, answered with APILoginResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Login123panOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_ApiLogin123panOAuth = new Method<global::CloudDriveSrv.Protos.Login123panOAuthRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "ApiLogin123panOAuth",
            __Marshaller_clouddrive_Login123panOAuthRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// ServerStreaming login opened with Empty. Together with the other Empty-opened QR-code
        /// stream above, it is one of the two QR-code logins that send no request data.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage> __Method_APILogin189QRCode = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.QRCodeScanMessage>(
            MethodType.ServerStreaming,
            __ServiceName,
            "APILogin189QRCode",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_QRCodeScanMessage);

        /// <summary>
        /// Unary WebDAV login: LoginWebDavRequest in, APILoginResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.LoginWebDavRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APILoginWebDav = new Method<global::CloudDriveSrv.Protos.LoginWebDavRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APILoginWebDav",
            __Marshaller_clouddrive_LoginWebDavRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary; AddLocalFolderRequest in, and the same APILoginResult as the logins comes out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.AddLocalFolderRequest, global::CloudDriveSrv.Protos.APILoginResult> __Method_APIAddLocalFolder = new Method<global::CloudDriveSrv.Protos.AddLocalFolderRequest, global::CloudDriveSrv.Protos.APILoginResult>(
            MethodType.Unary,
            __ServiceName,
            "APIAddLocalFolder",
            __Marshaller_clouddrive_AddLocalFolderRequest,
            __Marshaller_clouddrive_APILoginResult);

        /// <summary>
        /// Unary; RemoveCloudAPIRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.RemoveCloudAPIRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_RemoveCloudAPI = new Method<global::CloudDriveSrv.Protos.RemoveCloudAPIRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "RemoveCloudAPI",
            __Marshaller_clouddrive_RemoveCloudAPIRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary query: Empty in, CloudAPIList out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudAPIList> __Method_GetAllCloudApis = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudAPIList>(
            MethodType.Unary,
            __ServiceName,
            "GetAllCloudApis",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_CloudAPIList);

        /// <summary>
        /// Unary; GetCloudAPIConfigRequest in, CloudAPIConfig out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.GetCloudAPIConfigRequest, global::CloudDriveSrv.Protos.CloudAPIConfig> __Method_GetCloudAPIConfig = new Method<global::CloudDriveSrv.Protos.GetCloudAPIConfigRequest, global::CloudDriveSrv.Protos.CloudAPIConfig>(
            MethodType.Unary,
            __ServiceName,
            "GetCloudAPIConfig",
            __Marshaller_clouddrive_GetCloudAPIConfigRequest,
            __Marshaller_clouddrive_CloudAPIConfig);

        /// <summary>
        /// Unary; SetCloudAPIConfigRequest in, Empty out. The config returned by GetCloudAPIConfig
        /// is a different type from this request.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SetCloudAPIConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetCloudAPIConfig = new Method<global::CloudDriveSrv.Protos.SetCloudAPIConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SetCloudAPIConfig",
            __Marshaller_clouddrive_SetCloudAPIConfigRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query that returns the full SystemSettings message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.SystemSettings> __Method_GetSystemSettings = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.SystemSettings>(
            MethodType.Unary,
            __ServiceName,
            "GetSystemSettings",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_SystemSettings);

        /// <summary>
        /// Unary; it sends a SystemSettings, the same type GetSystemSettings returns, and receives
        /// Empty, so reading, editing and writing back all use one type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SystemSettings, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetSystemSettings = new Method<global::CloudDriveSrv.Protos.SystemSettings, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SetSystemSettings",
            __Marshaller_clouddrive_SystemSettings,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; SetDirCacheTimeRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SetDirCacheTimeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetDirCacheTimeSecs = new Method<global::CloudDriveSrv.Protos.SetDirCacheTimeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SetDirCacheTimeSecs",
            __Marshaller_clouddrive_SetDirCacheTimeRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; GetEffectiveDirCacheTimeRequest in, GetEffectiveDirCacheTimeResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeRequest, global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeResult> __Method_GetEffectiveDirCacheTimeSecs = new Method<global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeRequest, global::CloudDriveSrv.Protos.GetEffectiveDirCacheTimeResult>(
            MethodType.Unary,
            __ServiceName,
            "GetEffectiveDirCacheTimeSecs",
            __Marshaller_clouddrive_GetEffectiveDirCacheTimeRequest,
            __Marshaller_clouddrive_GetEffectiveDirCacheTimeResult);

        /// <summary>
        /// Unary; a FileRequest in and Empty back, so no detail about the expired entries is
        /// returned.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ForceExpireDirCache = new Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ForceExpireDirCache",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; GetOpenFileTableRequest in, OpenFileTable out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.GetOpenFileTableRequest, global::CloudDriveSrv.Protos.OpenFileTable> __Method_GetOpenFileTable = new Method<global::CloudDriveSrv.Protos.GetOpenFileTableRequest, global::CloudDriveSrv.Protos.OpenFileTable>(
            MethodType.Unary,
            __ServiceName,
            "GetOpenFileTable",
            __Marshaller_clouddrive_GetOpenFileTableRequest,
            __Marshaller_clouddrive_OpenFileTable);

        /// <summary>
        /// Unary query: Empty in, DirCacheTable out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DirCacheTable> __Method_GetDirCacheTable = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DirCacheTable>(
            MethodType.Unary,
            __ServiceName,
            "GetDirCacheTable",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_DirCacheTable);

        /// <summary>
        /// Unary; a FileRequest in and a StringList of paths back in one message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringList> __Method_GetReferencedEntryPaths = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringList>(
            MethodType.Unary,
            __ServiceName,
            "GetReferencedEntryPaths",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_StringList);

        /// <summary>
        /// Unary query: Empty in, TempFileTable out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.TempFileTable> __Method_GetTempFileTable = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.TempFileTable>(
            MethodType.Unary,
            __ServiceName,
            "GetTempFileTable",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_TempFileTable);

        /// <summary>
        /// ServerStreaming opened with Empty: the client receives GetAllTasksCountResult messages
        /// for as long as the server keeps the stream open. It delivers the same data as
        /// GetAllTasksCount without repeated calls. A client can stop receiving before the server
        /// ends the stream by cancelling the call, for example through the CancellationToken in its
        /// CallOptions.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult> __Method_PushTaskChange = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetAllTasksCountResult>(
            MethodType.ServerStreaming,
            __ServiceName,
            "PushTaskChange",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetAllTasksCountResult);

        /// <summary>
        /// ServerStreaming opened with Empty that yields CloudDrivePushMessage items. It is read
        /// the same way as PushTaskChange and can also be cancelled by the client.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDrivePushMessage> __Method_PushMessage = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.CloudDrivePushMessage>(
            MethodType.ServerStreaming,
            __ServiceName,
            "PushMessage",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_CloudDrivePushMessage);

        /// <summary>
        /// Unary query: Empty in, StringResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult> __Method_GetCloudDrive1UserData = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(
            MethodType.Unary,
            __ServiceName,
            "GetCloudDrive1UserData",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_StringResult);

        /// <summary>
        /// Empty in both directions; the reply carries no data about the restart.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RestartService = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "RestartService",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions, like RestartService.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ShutdownService = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ShutdownService",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary. HasUpdate and CheckUpdate share Empty requests and UpdateResult replies and
        /// differ only in method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult> __Method_HasUpdate = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult>(
            MethodType.Unary,
            __ServiceName,
            "HasUpdate",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_UpdateResult);

        /// <summary>
        /// Unary; it has the same types as HasUpdate and is routed as
        /// /clouddrive.CloudDriveFileSrv/CheckUpdate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult> __Method_CheckUpdate = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.UpdateResult>(
            MethodType.Unary,
            __ServiceName,
            "CheckUpdate",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_UpdateResult);

        /// <summary>
        /// Empty in both directions; no progress or result data is returned.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DownloadUpdate = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "DownloadUpdate",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Empty in both directions, like DownloadUpdate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateSystem = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "UpdateSystem",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary. Unlike the other update operations it takes a FileRequest, and it replies with
        /// Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TestUpdate = new Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "TestUpdate",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a FileRequest in, FileMetaData out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileMetaData> __Method_GetMetaData = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileMetaData>(
            MethodType.Unary,
            __ServiceName,
            "GetMetaData",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileMetaData);

        /// <summary>
        /// Unary; a FileRequest in, one StringResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringResult> __Method_GetOriginalPath = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.StringResult>(
            MethodType.Unary,
            __ServiceName,
            "GetOriginalPath",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_StringResult);

        /// <summary>
        /// Unary; ChangePasswordRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ChangePasswordRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_ChangePassword = new Method<global::CloudDriveSrv.Protos.ChangePasswordRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "ChangePassword",
            __Marshaller_clouddrive_ChangePasswordRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary; CreateFileRequest in, CreateFileResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CreateFileRequest, global::CloudDriveSrv.Protos.CreateFileResult> __Method_CreateFile = new Method<global::CloudDriveSrv.Protos.CreateFileRequest, global::CloudDriveSrv.Protos.CreateFileResult>(
            MethodType.Unary,
            __ServiceName,
            "CreateFile",
            __Marshaller_clouddrive_CreateFileRequest,
            __Marshaller_clouddrive_CreateFileResult);

        /// <summary>
        /// Unary; CloseFileRequest in, FileOperationResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CloseFileRequest, global::CloudDriveSrv.Protos.FileOperationResult> __Method_CloseFile = new Method<global::CloudDriveSrv.Protos.CloseFileRequest, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "CloseFile",
            __Marshaller_clouddrive_CloseFileRequest,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// ClientStreaming, the only descriptor of this kind in the file. The client writes a
        /// sequence of WriteFileRequest messages, completes its request stream and then receives
        /// one WriteFileResult. Each written message passes through the WriteFileRequest marshaller
        /// separately.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult> __Method_WriteToFileStream = new Method<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult>(
            MethodType.ClientStreaming,
            __ServiceName,
            "WriteToFileStream",
            __Marshaller_clouddrive_WriteFileRequest,
            __Marshaller_clouddrive_WriteFileResult);

        /// <summary>
        /// Unary form of the same exchange: exactly one WriteFileRequest and one WriteFileResult
        /// per call, with the same types as WriteToFileStream. The two differ in call shape, not in
        /// message.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult> __Method_WriteToFile = new Method<global::CloudDriveSrv.Protos.WriteFileRequest, global::CloudDriveSrv.Protos.WriteFileResult>(
            MethodType.Unary,
            __ServiceName,
            "WriteToFile",
            __Marshaller_clouddrive_WriteFileRequest,
            __Marshaller_clouddrive_WriteFileResult);

        /// <summary>
        /// Unary query: Empty in, GetPromotionsResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetPromotionsResult> __Method_GetPromotions = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetPromotionsResult>(
            MethodType.Unary,
            __ServiceName,
            "GetPromotions",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetPromotionsResult);

        /// <summary>
        /// Unary; CloudAPIRequest in and the same GetPromotionsResult as GetPromotions out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CloudAPIRequest, global::CloudDriveSrv.Protos.GetPromotionsResult> __Method_GetPromotionsByCloud = new Method<global::CloudDriveSrv.Protos.CloudAPIRequest, global::CloudDriveSrv.Protos.GetPromotionsResult>(
            MethodType.Unary,
            __ServiceName,
            "GetPromotionsByCloud",
            __Marshaller_clouddrive_CloudAPIRequest,
            __Marshaller_clouddrive_GetPromotionsResult);

        /// <summary>
        /// Empty in both directions. UpdatePromotionResultByCloud is its variant that carries
        /// arguments.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdatePromotionResult = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "UpdatePromotionResult",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; UpdatePromotionResultByCloudRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.UpdatePromotionResultByCloudRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdatePromotionResultByCloud = new Method<global::CloudDriveSrv.Protos.UpdatePromotionResultByCloudRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "UpdatePromotionResultByCloud",
            __Marshaller_clouddrive_UpdatePromotionResultByCloudRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; SendPromotionActionRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SendPromotionActionRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendPromotionAction = new Method<global::CloudDriveSrv.Protos.SendPromotionActionRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SendPromotionAction",
            __Marshaller_clouddrive_SendPromotionActionRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query: Empty in, GetCloudDrivePlansResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCloudDrivePlansResult> __Method_GetCloudDrivePlans = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.GetCloudDrivePlansResult>(
            MethodType.Unary,
            __ServiceName,
            "GetCloudDrivePlans",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_GetCloudDrivePlansResult);

        /// <summary>
        /// Unary; JoinPlanRequest in, JoinPlanResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.JoinPlanRequest, global::CloudDriveSrv.Protos.JoinPlanResult> __Method_JoinPlan = new Method<global::CloudDriveSrv.Protos.JoinPlanRequest, global::CloudDriveSrv.Protos.JoinPlanResult>(
            MethodType.Unary,
            __ServiceName,
            "JoinPlan",
            __Marshaller_clouddrive_JoinPlanRequest,
            __Marshaller_clouddrive_JoinPlanResult);

        /// <summary>
        /// Unary; BindCloudAccountRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BindCloudAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BindCloudAccount = new Method<global::CloudDriveSrv.Protos.BindCloudAccountRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BindCloudAccount",
            __Marshaller_clouddrive_BindCloudAccountRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; TransferBalanceRequest in, Empty out. Success shows only as the call completing.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.TransferBalanceRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TransferBalance = new Method<global::CloudDriveSrv.Protos.TransferBalanceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "TransferBalance",
            __Marshaller_clouddrive_TransferBalanceRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; SendChangeEmailCodeRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.SendChangeEmailCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendChangeEmailCode = new Method<global::CloudDriveSrv.Protos.SendChangeEmailCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SendChangeEmailCode",
            __Marshaller_clouddrive_SendChangeEmailCodeRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; ChangeEmailRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ChangeEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ChangeEmail = new Method<global::CloudDriveSrv.Protos.ChangeEmailRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ChangeEmail",
            __Marshaller_clouddrive_ChangeEmailRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; ChangeEmailAndPasswordRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ChangeEmailAndPasswordRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ChangeEmailAndPassword = new Method<global::CloudDriveSrv.Protos.ChangeEmailAndPasswordRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ChangeEmailAndPassword",
            __Marshaller_clouddrive_ChangeEmailAndPasswordRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query: Empty in, BalanceLogResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BalanceLogResult> __Method_GetBalanceLog = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BalanceLogResult>(
            MethodType.Unary,
            __ServiceName,
            "GetBalanceLog",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_BalanceLogResult);

        /// <summary>
        /// Unary; a StringValue goes out and a CheckActivationCodeResult comes back. ActivatePlan,
        /// below, sends the same request type but returns JoinPlanResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.CheckActivationCodeResult> __Method_CheckActivationCode = new Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.CheckActivationCodeResult>(
            MethodType.Unary,
            __ServiceName,
            "CheckActivationCode",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_clouddrive_CheckActivationCodeResult);

        /// <summary>
        /// Unary; StringValue in and the same JoinPlanResult as JoinPlan out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.JoinPlanResult> __Method_ActivatePlan = new Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.JoinPlanResult>(
            MethodType.Unary,
            __ServiceName,
            "ActivatePlan",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_clouddrive_JoinPlanResult);

        /// <summary>
        /// Unary; CheckCouponCodeRequest in, CouponCodeResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.CheckCouponCodeRequest, global::CloudDriveSrv.Protos.CouponCodeResult> __Method_CheckCouponCode = new Method<global::CloudDriveSrv.Protos.CheckCouponCodeRequest, global::CloudDriveSrv.Protos.CouponCodeResult>(
            MethodType.Unary,
            __ServiceName,
            "CheckCouponCode",
            __Marshaller_clouddrive_CheckCouponCodeRequest,
            __Marshaller_clouddrive_CouponCodeResult);

        /// <summary>
        /// Unary; the one operation where StringValue is the reply rather than the request.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringValue> __Method_GetReferralCode = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringValue>(
            MethodType.Unary,
            __ServiceName,
            "GetReferralCode",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_StringValue);

        /// <summary>
        /// Unary query: Empty in, BackupList out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BackupList> __Method_BackupGetAll = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.BackupList>(
            MethodType.Unary,
            __ServiceName,
            "BackupGetAll",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_BackupList);

        /// <summary>
        /// Unary; a StringValue in, BackupStatus out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.BackupStatus> __Method_BackupGetStatus = new Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.BackupStatus>(
            MethodType.Unary,
            __ServiceName,
            "BackupGetStatus",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_clouddrive_BackupStatus);

        /// <summary>
        /// Unary; a Backup in, Empty out. BackupUpdate sends the same type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupAdd = new Method<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupAdd",
            __Marshaller_clouddrive_Backup,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a StringValue in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupRemove = new Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupRemove",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as BackupAdd and is routed as
        /// /clouddrive.CloudDriveFileSrv/BackupUpdate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupUpdate = new Method<global::CloudDriveSrv.Protos.Backup, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupUpdate",
            __Marshaller_clouddrive_Backup,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary. BackupAddDestination, BackupRemoveDestination, BackupSetFileSystemWatchEnabled
        /// and BackupUpdateStrategies all send BackupModifyRequest and receive Empty, so the method
        /// name alone selects the change the server applies.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupAddDestination = new Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupAddDestination",
            __Marshaller_clouddrive_BackupModifyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as BackupAddDestination and differs only in method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupRemoveDestination = new Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupRemoveDestination",
            __Marshaller_clouddrive_BackupModifyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has its own BackupSetEnabledRequest and receives Empty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BackupSetEnabledRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupSetEnabled = new Method<global::CloudDriveSrv.Protos.BackupSetEnabledRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupSetEnabled",
            __Marshaller_clouddrive_BackupSetEnabledRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; BackupModifyRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupSetFileSystemWatchEnabled = new Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupSetFileSystemWatchEnabled",
            __Marshaller_clouddrive_BackupModifyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; BackupModifyRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupUpdateStrategies = new Method<global::CloudDriveSrv.Protos.BackupModifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupUpdateStrategies",
            __Marshaller_clouddrive_BackupModifyRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a StringValue in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty> __Method_BackupRestartWalkingThrough = new Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "BackupRestartWalkingThrough",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary check with an Empty request that answers with FileOperationResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult> __Method_CanAddMoreBackups = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.FileOperationResult>(
            MethodType.Unary,
            __ServiceName,
            "CanAddMoreBackups",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_FileOperationResult);

        /// <summary>
        /// Unary query: Empty in, StringResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult> __Method_GetMachineId = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(
            MethodType.Unary,
            __ServiceName,
            "GetMachineId",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_StringResult);

        /// <summary>
        /// Unary query: Empty in, OnlineDevices out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.OnlineDevices> __Method_GetOnlineDevices = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.OnlineDevices>(
            MethodType.Unary,
            __ServiceName,
            "GetOnlineDevices",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_OnlineDevices);

        /// <summary>
        /// Unary; DeviceRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.DeviceRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_KickoutDevice = new Method<global::CloudDriveSrv.Protos.DeviceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "KickoutDevice",
            __Marshaller_clouddrive_DeviceRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary query: Empty in, ListLogFileResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.ListLogFileResult> __Method_ListLogFiles = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.ListLogFileResult>(
            MethodType.Unary,
            __ServiceName,
            "ListLogFiles",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_ListLogFileResult);

        /// <summary>
        /// Unary; a FileRequest in and one FileSystemChangeStatistics out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileSystemChangeStatistics> __Method_SyncFileChangesFromCloud = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.FileSystemChangeStatistics>(
            MethodType.Unary,
            __ServiceName,
            "SyncFileChangesFromCloud",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_FileSystemChangeStatistics);

        /// <summary>
        /// Unary. Start and stop share FileRequest and Empty and are distinguished only by method
        /// name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartCloudEventListener = new Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "StartCloudEventListener",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as StartCloudEventListener and is routed as
        /// /clouddrive.CloudDriveFileSrv/StopCloudEventListener.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopCloudEventListener = new Method<global::CloudDriveSrv.Protos.FileRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "StopCloudEventListener",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a FileRequest in, WalkThroughFolderResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.WalkThroughFolderResult> __Method_WalkThroughFolderTest = new Method<global::CloudDriveSrv.Protos.FileRequest, global::CloudDriveSrv.Protos.WalkThroughFolderResult>(
            MethodType.Unary,
            __ServiceName,
            "WalkThroughFolderTest",
            __Marshaller_clouddrive_FileRequest,
            __Marshaller_clouddrive_WalkThroughFolderResult);

        /// <summary>
        /// Unary query: Empty in, StringResult out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult> __Method_GetWebhookConfigTemplate = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.StringResult>(
            MethodType.Unary,
            __ServiceName,
            "GetWebhookConfigTemplate",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_StringResult);

        /// <summary>
        /// Unary query: Empty in, WebhookList out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.WebhookList> __Method_GetWebhookConfigs = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.WebhookList>(
            MethodType.Unary,
            __ServiceName,
            "GetWebhookConfigs",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_WebhookList);

        /// <summary>
        /// Unary. AddWebhookConfig and ChangeWebhookConfig share WebhookRequest and Empty and
        /// differ only in method name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_AddWebhookConfig = new Method<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "AddWebhookConfig",
            __Marshaller_clouddrive_WebhookRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a StringValue in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RemoveWebhookConfig = new Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "RemoveWebhookConfig",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; it has the same types as AddWebhookConfig and is routed as
        /// /clouddrive.CloudDriveFileSrv/ChangeWebhookConfig.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ChangeWebhookConfig = new Method<global::CloudDriveSrv.Protos.WebhookRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ChangeWebhookConfig",
            __Marshaller_clouddrive_WebhookRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; AddDavUserRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.AddDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_AddDavUser = new Method<global::CloudDriveSrv.Protos.AddDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "AddDavUser",
            __Marshaller_clouddrive_AddDavUserRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary. RemoveDavUser and GetDavUser both take a StringValue but differ in reply: Empty
        /// here, and DavUser for the lookup.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RemoveDavUser = new Method<global::CloudDriveSrv.Protos.StringValue, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "RemoveDavUser",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; ModifyDavUserRequest in, Empty out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ModifyDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ModifyDavUser = new Method<global::CloudDriveSrv.Protos.ModifyDavUserRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "ModifyDavUser",
            __Marshaller_clouddrive_ModifyDavUserRequest,
            __Marshaller_google_protobuf_Empty);

        /// <summary>
        /// Unary; a StringValue in, one DavUser out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.DavUser> __Method_GetDavUser = new Method<global::CloudDriveSrv.Protos.StringValue, global::CloudDriveSrv.Protos.DavUser>(
            MethodType.Unary,
            __ServiceName,
            "GetDavUser",
            __Marshaller_clouddrive_StringValue,
            __Marshaller_clouddrive_DavUser);

        /// <summary>
        /// Unary query: Empty in, DavServerConfig out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DavServerConfig> __Method_GetDavServerConfig = new Method<global::Google.Protobuf.WellKnownTypes.Empty, global::CloudDriveSrv.Protos.DavServerConfig>(
            MethodType.Unary,
            __ServiceName,
            "GetDavServerConfig",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_clouddrive_DavServerConfig);

        /// <summary>
        /// Unary; the last descriptor. It sends a ModifyDavServerConfigRequest rather than the
        /// DavServerConfig that GetDavServerConfig returns, so a fetched config has to be copied
        /// into the request type before it can be written back.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly Method<global::CloudDriveSrv.Protos.ModifyDavServerConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetDavServerConfig = new Method<global::CloudDriveSrv.Protos.ModifyDavServerConfigRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
            MethodType.Unary,
            __ServiceName,
            "SetDavServerConfig",
            __Marshaller_clouddrive_ModifyDavServerConfigRequest,
            __Marshaller_google_protobuf_Empty);
    }
}
