// Part of the daemon stand-in: the service class, its state and the sign-in check every call makes first.
using CloudDriveSrv.Protos;
using Grpc.Core;

namespace CloudDriveServer.Services
{
    /// <summary>
    /// The daemon's clouddrive.CloudDriveFileSrv service. Its calls are split by area into the
    /// partial files beside this one.
    /// </summary>
    public partial class CloudDriveFileService : CloudDriveFileSrv.CloudDriveFileSrvBase
    {
        readonly StandInState state;
        readonly ILogger<CloudDriveFileService> logger;

        public CloudDriveFileService(StandInState state, ILogger<CloudDriveFileService> logger)
        {
            this.state = state;
            this.logger = logger;
        }

        static string BearerToken(ServerCallContext context)
        {
            var header = context.RequestHeaders.GetValue("authorization");
            if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;
            return header.Substring("Bearer ".Length).Trim();
        }

        /// <summary>
        /// The account whose token the call carries (Authorization: Bearer); Unauthenticated when
        /// the header is missing or the token unknown. Every call but the sign-in ones starts with it.
        /// </summary>
        StandInState.Account User(ServerCallContext context) => Device(context).Account;

        StandInState.Device Device(ServerCallContext context)
        {
            var device = state.FindDevice(BearerToken(context));
            if (device == null)
                throw new RpcException(new Status(StatusCode.Unauthenticated, "invalid token"));
            return device;
        }
    }
}
