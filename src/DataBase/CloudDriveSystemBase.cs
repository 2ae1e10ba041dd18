/*
 * Defines the account contract: login state and user name as read-only properties, plus
 * asynchronous registration and password change that report through ResultData.
 */
using CloudDriveWasm.Data;

namespace CloudDriveWasm.DataBase;

public abstract class CloudDriveSystemBase
{
    public abstract bool IsLogin { get; }
    public abstract string UserName { get; }

    public abstract Task<ResultData> Register(string username, string password);
    public abstract Task<ResultData> ChangePassword(string oldpassword, string newpassword);
}
