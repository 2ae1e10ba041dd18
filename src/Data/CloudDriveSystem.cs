/*
 * Wraps a CloudDriveService client as a CloudDriveSystemBase and keeps the system info snapshot
 * the service returns. Instances come only from CreateCloudDriveSystem, which fetches that
 * snapshot before returning, so IsLogin and UserName always read a filled sysInfo. Those two
 * properties show the state as of the last UpdateSystemInfo call, not live state. Register and
 * ChangePassword pass their arguments to the service and copy its success flag and error message
 * into a ResultData.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using System.Text.Json.Serialization;

namespace CloudDriveWasm.Data;

public class CloudDriveSystem : CloudDriveSystemBase
{
    private CloudDriveService cloudDriveService;
    private CloudDriveSrv.Protos.CloudDriveSystemInfo sysInfo;

    /// <summary>
    /// Private so that construction goes through CreateCloudDriveSystem; a bare instance would have
    /// a null sysInfo, and reading IsLogin would throw.
    /// </summary>
    private CloudDriveSystem(CloudDriveService cds)
    {
        cloudDriveService = cds;
    }

    public static async Task<CloudDriveSystem> CreateCloudDriveSystem(CloudDriveService cds)
    {
        var sys = new CloudDriveSystem(cds);
        await sys.UpdateSystemInfo();
        return sys;
    }

    /// <summary>
    /// Replaces the whole snapshot, so call it again to see later changes to login state or user
    /// name.
    /// </summary>
    public async Task UpdateSystemInfo()
    {
        sysInfo = await cloudDriveService.GetSystemInfo();
    }

    public override bool IsLogin
    {
        get
        {
            return sysInfo.IsLogin;
        }
    }

    public override string UserName
    {
        get
        {
            return sysInfo.UserName;
        }
    }

    public override async Task<ResultData> ChangePassword(string oldpassword, string newpassword)
    {
        var ret = await cloudDriveService.ChangePassword(oldpassword, newpassword);
        return new ResultData()
        {
            Success = ret.Success,
            ErrorMessage = ret.ErrorMessage
        };
    }

    public override async Task<ResultData> Register(string username, string password)
    {
        var ret = await cloudDriveService.Register(username, password);
        return new ResultData()
        {
            Success = ret.Success,
            ErrorMessage = ret.ErrorMessage
        };
    }
}
