#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CloudDriveSrv.Protos {
  /// <summary>CloudDrive file service definition.</summary>
  public static partial class CloudDriveFileSrv
  {
  }
}
#endregion
