using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm.Data
{
    public class CloudAPIManager : CloudDriveCloudAPIManagerBase
    {
        private CloudDriveService cloudDriveService;

        public CloudAPIManager(CloudDriveService cloudDriveService)
        {
            this.cloudDriveService = cloudDriveService;
        }

        /// <summary>
        /// The cancellation token is not passed on, so cancelling it does not stop a login already
        /// in progress.
        /// </summary>
        public override async Task<bool> Login115EditThisCookie(string cookies, CancellationToken token)
        {
            return await cloudDriveService.Login115EditThisCookie(cookies);
        }

        public override async Task<bool> LoginAliyunDriveRefreshToken(string refreshToken, bool useOpenAPI,
            CancellationToken token)
        {
            return await cloudDriveService.LoginAliyunDriveRefreshToken(refreshToken,useOpenAPI);
        }

        /// <summary>
        /// Unlike the other logins, a failed WebDAV login surfaces as an exception from the
        /// service; any exception is turned into false, so the cause of the failure is lost.
        /// </summary>
        public override async Task<bool> LoginWebDav(string host, string username, string password, CancellationToken token)
        {
            try
            {
                await cloudDriveService.LoginWebDav(host, username, password);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accounts are identified by provider name plus user name.
        /// </summary>
        public override async Task<bool> RemoveCloudAPI(string cloudname, string username)
        {
            return await cloudDriveService.RemoveCloudAPI(cloudname, username);
        }

        /// <summary>
        /// The QR logins run the service's QR stream for the window's CloudName; the window shows
        /// its messages.
        /// </summary>
        public override async Task Login115QR(QRCodeLogin loginwindow, CancellationToken token)
        {
            await cloudDriveService.QRLogin(loginwindow);
        }

        public override async Task Login189QR(QRCodeLogin loginwindow, CancellationToken token)
        {
            await cloudDriveService.QRLoginCloud189(loginwindow);
        }

        public override async Task LoginAliyunDriveQR(QRCodeLogin loginwindow, CancellationToken token)
        {
            await cloudDriveService.QRLogin(loginwindow);
        }

        /// <summary>
        /// The service has no call for a user name and password login to Cloud189.
        /// </summary>
        public override Task<bool> LoginCloud189PC(string username, string password, CancellationToken token)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The service's call takes the path only, so folderName is not passed on.
        /// </summary>
        public override async Task<bool> AddLocalFolder(string localPath, string folderName = null)
        {
            await cloudDriveService.AddLocalFolder(localPath);
            return true;
        }

        /// <summary>
        /// The service has no calls for loading or removing local folders.
        /// </summary>
        public override Task<bool> LoadLocalFolder()
        {
            throw new NotSupportedException();
        }

        public override Task<bool> RemoveLocalFolder(string folderName)
        {
            throw new NotSupportedException();
        }
    }
}
