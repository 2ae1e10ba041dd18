/*
 * Holds account status for the client and refreshes it from CloudDriveService: Update awaits one
 * GetAccountStatus call and overwrites every property from the reply.
 */
using CloudDriveWasm.Client;

namespace CloudDriveWasm.Data
{
    public class AccountStatus
    {
        public string Account { get; set; }
        public double AccountBalance { get; set; }
        public bool IsTrustedDevice { get; set; }
        public bool? EmailConfirmed { get; set; }
        public DateTime? PlanEndTime { get; set; }
        public string AccountPlan { get; set; }
        public List<AccountRole> Roles { get; set; } = new List<AccountRole>();

        public async Task Update(CloudDriveService cloudDriveService)
        {
            var result = await cloudDriveService.GetAccountStatus();
            Account = result.UserName;
            AccountBalance = result.AccountBalance;
            IsTrustedDevice = result.IsTrustedDevice;
            EmailConfirmed = result.EmailConfirmed;
            // A missing end time stays null; otherwise it is converted to a DateTime and shifted
            // to the local time zone.
            PlanEndTime = result.PlanEndTime?.ToDateTime().ToLocalTime();
            AccountPlan = result.AccountPlan;
            // Replaces the list with a new one each call; Value is copied only when HasValue is
            // set and is null otherwise.
            Roles = result.AccountRoles.Select(r => new AccountRole { RoleName = r.RoleName, Description = r.Description, Value = r.HasValue ? r.Value : null }).ToList();
        }
    }
}
