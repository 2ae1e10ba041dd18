using CloudDriveServer;
using CloudDriveSrv.Protos;
using Google.Protobuf.WellKnownTypes;

namespace CloudDriveWasm.Tests;

/// <summary>
/// What only the tests may do to the stand-in's accounts: make one paid or credit it. No code of
/// the stand-in does either.
/// </summary>
public static class StandInAccounts
{
    /// <summary>Adds to an account's balance and logs the change.</summary>
    public static void AddBalance(this StandInState state, string user, double amount, string source = "test")
    {
        lock (state.Gate)
        {
            var account = state.FindAccount(user);
            account.Balance += amount;
            account.BalanceLogs.Add(new BalanceLog
            {
                OperationTime = Timestamp.FromDateTime(DateTime.UtcNow),
                OperationSource = source,
                OperationId = Guid.NewGuid().ToString("N"),
                BalanceChange = amount,
                BalanceAfter = account.Balance
            });
        }
    }

    /// <summary>Sets an account's plan, its end time and the roles given, keeping the other roles.</summary>
    public static void SetPlan(this StandInState state, string user, string plan, DateTime? planEndTime, IDictionary<string, int?> roles)
    {
        lock (state.Gate)
        {
            var account = state.FindAccount(user);
            account.Plan = plan;
            account.PlanEndTime = planEndTime;
            foreach (var r in roles ?? new Dictionary<string, int?>())
                account.Roles[r.Key] = r.Value;
        }
    }
}
