// Part of the daemon stand-in: its state (accounts, tokens, codes, the bound account, settings, push messages).
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Channels;
using CloudDriveSrv.Protos;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;

namespace CloudDriveServer
{
    /// <summary>
    /// The stand-in's state, one per app and kept in memory. Every account is on the basic,
    /// unpaid plan; no code of the stand-in changes that or credits an account.
    /// </summary>
    public partial class StandInState
    {
        public class Account
        {
            /// <summary>The e-mail the account signs in with.</summary>
            public string Name;
            public byte[] Salt;
            public byte[] PasswordHash;
            public bool EmailConfirmed;
            public string ConfirmCode;
            public string ChangeEmailCode;
            public double Balance;
            public string Plan = CloudDriveWasm.Program.BasicPlanString;
            public DateTime? PlanEndTime;
            public Dictionary<string, int?> Roles = BasicRoles();
            public string ReferralCode;
            public List<BalanceLog> BalanceLogs = new();
        }

        /// <summary>One signed-in client: a token and the account it belongs to.</summary>
        public class Device
        {
            public string Id;
            public string Token;
            public Account Account;
            public string Name;
            public string Address;
            public DateTime SignedInAt;
        }

        /// <summary>The basic plan's limits: one mount point, two clouds, one backup, no extra features.</summary>
        public static Dictionary<string, int?> BasicRoles() => new()
        {
            ["max_local_mounts"] = 1,
            ["max_cloud_apis"] = 2,
            ["max_backups"] = 1,
            ["enable_fast_transfer"] = 0,
            ["enable_file_notify"] = 0,
            ["enable_process_blacklist"] = 0,
            ["enable_global_rate_limit"] = 0,
            ["enable_dir_cache_persistence"] = 0,
            ["enable_file_encryption"] = 0,
            ["enable_dav_user_management"] = 0,
        };

        readonly object gate = new();
        /// <summary>The lock over the accounts, for code outside the stand-in that reads or changes them.</summary>
        public object Gate => gate;
        readonly Dictionary<string, Account> accounts = new(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Device> devices = new();
        readonly Dictionary<string, Account> resetCodes = new();
        readonly List<Channel<CloudDrivePushMessage>> subscribers = new();
        readonly ILogger<StandInState> logger;

        /// <summary>The folder under which the stand-in keeps the clouds' files.</summary>
        public string StorageRoot { get; }
        public DateTime StartTime { get; } = DateTime.UtcNow;
        /// <summary>The account the daemon is signed in to; null until Login.</summary>
        public Account BoundAccount { get; private set; }
        /// <summary>The whole standin-settings.json.</summary>
        public JsonElement Settings { get; }
        public GetCloudDrivePlansResult Plans { get; }

        public StandInState(IConfiguration configuration, ILogger<StandInState> logger)
        {
            this.logger = logger;
            StorageRoot = configuration["StorageRoot"] ?? Path.Combine(Path.GetTempPath(), "clouddrive-standin");
            Directory.CreateDirectory(StorageRoot);
            using var doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "standin-settings.json")));
            Settings = doc.RootElement.Clone();
            Plans = JsonParser.Default.Parse<GetCloudDrivePlansResult>("{\"plans\":" + Settings.GetProperty("plans").GetRawText() + "}");
        }

        public void Log(string message) => logger.LogInformation("{Message}", message);

        public static string NewCode() => RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");

        static byte[] Hash(byte[] salt, string password) => SHA256.HashData(salt.Concat(Encoding.UTF8.GetBytes(password ?? "")).ToArray());

        public static bool CheckPassword(Account account, string password) =>
            account != null && CryptographicOperations.FixedTimeEquals(Hash(account.Salt, password), account.PasswordHash);

        public void SetPassword(Account account, string password)
        {
            lock (gate)
            {
                account.Salt = RandomNumberGenerator.GetBytes(16);
                account.PasswordHash = Hash(account.Salt, password);
            }
        }

        public Account FindAccount(string name)
        {
            lock (gate)
                return name != null && accounts.TryGetValue(name, out var a) ? a : null;
        }

        /// <summary>Null when the name is taken.</summary>
        public Account AddAccount(string name, string password)
        {
            lock (gate)
            {
                if (accounts.ContainsKey(name))
                    return null;
                var account = new Account { Name = name, ReferralCode = Convert.ToHexString(RandomNumberGenerator.GetBytes(4)) };
                SetPassword(account, password);
                accounts[name] = account;
                return account;
            }
        }

        /// <summary>False when the new name is taken by another account.</summary>
        public bool Rename(Account account, string newName)
        {
            lock (gate)
            {
                if (accounts.TryGetValue(newName, out var other) && other != account)
                    return false;
                accounts.Remove(account.Name);
                account.Name = newName;
                accounts[newName] = account;
                return true;
            }
        }

        public void Bind(Account account)
        {
            lock (gate)
                BoundAccount = account;
        }

        public string NewResetCode(Account account)
        {
            lock (gate)
            {
                var code = NewCode();
                resetCodes[code] = account;
                return code;
            }
        }

        /// <summary>The account the code was made for, once; null for an unknown code.</summary>
        public Account TakeResetCode(string code)
        {
            lock (gate)
                return code != null && resetCodes.Remove(code, out var a) ? a : null;
        }

        public Device AddDevice(Account account, string name, string address)
        {
            lock (gate)
            {
                var device = new Device
                {
                    Id = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)),
                    Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)),
                    Account = account,
                    Name = name,
                    Address = address,
                    SignedInAt = DateTime.UtcNow
                };
                devices[device.Token] = device;
                return device;
            }
        }

        public Device FindDevice(string token)
        {
            lock (gate)
                return token != null && devices.TryGetValue(token, out var d) ? d : null;
        }

        public List<Device> Devices(Account account)
        {
            lock (gate)
                return devices.Values.Where(d => d.Account == account).OrderBy(d => d.SignedInAt).ToList();
        }

        public void RemoveDevices(Func<Device, bool> which)
        {
            lock (gate)
                foreach (var d in devices.Values.Where(which).ToList())
                    devices.Remove(d.Token);
        }

        /// <summary>Moves an amount between two accounts and logs it on both; false when the balance is short.</summary>
        public bool Transfer(Account from, Account to, double amount)
        {
            lock (gate)
            {
                if (amount > from.Balance)
                    return false;
                var id = Guid.NewGuid().ToString("N");
                ChangeBalance(from, -amount, "transfer_to", id);
                ChangeBalance(to, amount, "transfer_from", id);
                return true;
            }
        }

        /// <summary>The account's balance changes, newest first.</summary>
        public List<BalanceLog> BalanceLogs(Account account)
        {
            lock (gate)
                return account.BalanceLogs.AsEnumerable().Reverse().ToList();
        }

        void ChangeBalance(Account account, double change, string source, string operationId)
        {
            account.Balance += change;
            account.BalanceLogs.Add(new BalanceLog
            {
                OperationTime = Timestamp.FromDateTime(DateTime.UtcNow),
                OperationSource = source,
                OperationId = operationId,
                BalanceChange = change,
                BalanceAfter = account.Balance
            });
        }

        /// <summary>A role's value for the account, null when it lacks the role or its value.</summary>
        public int? Role(Account account, string roleName)
        {
            lock (gate)
                return account.Roles.TryGetValue(roleName, out var v) ? v : null;
        }

        /// <summary>Opens a push stream; dispose the result to close it.</summary>
        public (ChannelReader<CloudDrivePushMessage> reader, IDisposable subscription) Subscribe()
        {
            var channel = Channel.CreateUnbounded<CloudDrivePushMessage>();
            lock (gate)
                subscribers.Add(channel);
            return (channel.Reader, new Unsubscriber(() => { lock (gate) subscribers.Remove(channel); }));
        }

        /// <summary>Sends a message to every open PushMessage stream.</summary>
        public void Push(CloudDrivePushMessage message)
        {
            lock (gate)
                foreach (var s in subscribers)
                    s.Writer.TryWrite(message);
        }

        class Unsubscriber(Action action) : IDisposable
        {
            public void Dispose() => action();
        }
    }
}
