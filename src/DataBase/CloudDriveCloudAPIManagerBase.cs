/*
 * Declares the operations for connecting and removing cloud storage accounts and local folders.
 * Accounts can be removed by cloud name and user, or logged in by cookie string, QR code window,
 * refresh token, username and password, or WebDAV host. Most login calls take a CancellationToken
 * and return a success flag. The QR logins return only a Task and work through the QRCodeLogin
 * component passed in.
 */
using CloudDriveWasm.Data;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm.DataBase;

public abstract class CloudDriveCloudAPIManagerBase
{
    public abstract Task<bool> RemoveCloudAPI(string cloudname, string username);

    public abstract Task<bool> Login115EditThisCookie(string cookies, CancellationToken token);
    
    public abstract Task Login115QR(QRCodeLogin loginwindow, CancellationToken token);
    
    public abstract Task Login189QR(QRCodeLogin loginwindow, CancellationToken token);

    public abstract Task LoginAliyunDriveQR(QRCodeLogin loginwindow, CancellationToken token);

    public abstract Task<bool> LoginAliyunDriveRefreshToken(string refreshToken, bool useOpenAPI, CancellationToken token);


    public abstract Task<bool> LoginCloud189PC(string username, string password, CancellationToken token);

    public abstract Task<bool> LoginWebDav(string host, string username, string password, CancellationToken token);

    /// <summary>
    /// folderName is optional and defaults to null; what name is used then is left to the
    /// implementation.
    /// </summary>
    public abstract Task<bool> AddLocalFolder(string localPath, string folderName = null);

    public abstract Task<bool> LoadLocalFolder();

    public abstract Task<bool> RemoveLocalFolder(string folderName);
}
