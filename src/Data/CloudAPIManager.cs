using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm.Data
{
    public class CloudAPIManager : CloudDriveCloudAPIManagerBase
    {
public override Task Login115QR(QRCodeLogin loginwindow, CancellationToken token)=>null;//TMPX
public override Task Login189QR(QRCodeLogin loginwindow, CancellationToken token)=>null;//TMPX
public override Task LoginAliyunDriveQR(QRCodeLogin loginwindow, CancellationToken token)=>null;//TMPX
public override Task<bool> LoginCloud189PC(string username, string password, CancellationToken token)=>null;//TMPX
public override Task<bool> AddLocalFolder(string localPath, string folderName = null)=>null;//TMPX
public override Task<bool> LoadLocalFolder()=>null;//TMPX
public override Task<bool> RemoveLocalFolder(string folderName)=>null;//TMPX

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
    }
}
