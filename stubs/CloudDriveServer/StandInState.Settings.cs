// Part of the daemon stand-in: its system settings, per-folder dir-cache times, WebDAV server and users, webhooks and its log file.
using System.Security.Cryptography;
using CloudDriveSrv.Protos;
using LogLevel = CloudDriveSrv.Protos.LogLevel;

namespace CloudDriveServer
{
    public partial class StandInState
    {
        SystemSettings systemSettings;
        readonly Dictionary<string, ulong> dirCacheTimes = new(StringComparer.OrdinalIgnoreCase);
        readonly DavServerConfig davServer = new() { ClouddriveAccountRootPath = "/", AnonymousRootPath = "/" };
        readonly Dictionary<string, (byte[] salt, byte[] hash)> davPasswords = new();
        readonly SortedDictionary<string, string> webhooks = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>The folder the stand-in writes its log file to.</summary>
        public string LogFolder => Path.Combine(StorageRoot, "logs");

        /// <summary>The daemon's settings, made on first use with their defaults.</summary>
        SystemSettings CurrentSettings => systemSettings ??= new SystemSettings
        {
            DirCacheTimeToLiveSecs = 60,
            MaxPreProcessTasks = 2,
            MaxProcessTasks = 4,
            TempFileLocation = Path.Combine(StorageRoot, "temp"),
            UploadDelaySecs = 0,
            ProcessBlackList = new StringList(),
            UploadIgnoredExtensions = new StringList(),
            UpdateChannel = UpdateChannel.Normal,
            MaxDownloadSpeedKBytesPerSecond = 0,
            MaxUploadSpeedKBytesPerSecond = 0,
            DeviceName = Environment.MachineName,
            DirCachePersistence = false,
            TerminalLogLevel = LogLevel.Info,
            FileLogLevel = LogLevel.Info,
            BackupLogLevel = LogLevel.Info
        };

        public SystemSettings GetSystemSettings()
        {
            lock (gate)
                return CurrentSettings.Clone();
        }

        /// <summary>Changes the fields the request carries; a list given replaces the whole list.</summary>
        public void ChangeSystemSettings(SystemSettings change)
        {
            lock (gate)
            {
                var c = change.Clone();
                if (c.ProcessBlackList != null)
                    CurrentSettings.ProcessBlackList = c.ProcessBlackList;
                if (c.UploadIgnoredExtensions != null)
                    CurrentSettings.UploadIgnoredExtensions = c.UploadIgnoredExtensions;
                c.ProcessBlackList = null;
                c.UploadIgnoredExtensions = null;
                CurrentSettings.MergeFrom(c);
            }
            WriteLog(LogLevel.Info, "system settings changed: " + change);
        }

        /// <summary>
        /// Writes a line to the log file when the level reaches the file log level, and to the
        /// terminal when it reaches the terminal log level.
        /// </summary>
        public void WriteLog(LogLevel level, string message)
        {
            lock (gate)
            {
                if (level >= CurrentSettings.FileLogLevel)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, "daemon.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level} {message}{Environment.NewLine}");
                }
                if (level < CurrentSettings.TerminalLogLevel)
                    return;
            }
            Log(message);
        }

        /// <summary>The folder's own dir-cache time, null when it has none.</summary>
        public ulong? DirCacheTime(string path)
        {
            lock (gate)
                return dirCacheTimes.TryGetValue(path, out var secs) ? secs : null;
        }

        /// <summary>Sets the folder's own dir-cache time, or drops it (null) so the folder follows its parents.</summary>
        public void SetDirCacheTime(string path, ulong? secs)
        {
            lock (gate)
            {
                if (secs == null)
                    dirCacheTimes.Remove(path);
                else
                    dirCacheTimes[path] = secs.Value;
            }
        }

        /// <summary>The time of the nearest folder up the path that has one, else the settings' default.</summary>
        public ulong EffectiveDirCacheTime(string path)
        {
            lock (gate)
            {
                for (var p = path; !string.IsNullOrEmpty(p); p = p == "/" ? null : "/" + string.Join("/", p.Split('/', StringSplitOptions.RemoveEmptyEntries).SkipLast(1)))
                    if (dirCacheTimes.TryGetValue(p, out var secs))
                        return secs;
                return CurrentSettings.DirCacheTimeToLiveSecs;
            }
        }

        public DavServerConfig GetDavServer()
        {
            lock (gate)
            {
                var config = davServer.Clone();
                config.DavServerPath = config.DavServerEnabled ? "/dav/" : "";
                return config;
            }
        }

        public void ChangeDavServer(ModifyDavServerConfigRequest change)
        {
            lock (gate)
            {
                if (change.HasEnableDavServer) davServer.DavServerEnabled = change.EnableDavServer;
                if (change.HasEnableClouddriveAccount) davServer.EnableClouddriveAccount = change.EnableClouddriveAccount;
                if (change.HasClouddriveAccountRootPath) davServer.ClouddriveAccountRootPath = change.ClouddriveAccountRootPath;
                if (change.HasClouddriveAccountReadOnly) davServer.ClouddriveAccountReadOnly = change.ClouddriveAccountReadOnly;
                if (change.HasEnableAnonymousAccess) davServer.EnableAnonymousAccess = change.EnableAnonymousAccess;
                if (change.HasAnonymousRootPath) davServer.AnonymousRootPath = change.AnonymousRootPath;
                if (change.HasAnonymousReadOnly) davServer.AnonymousReadOnly = change.AnonymousReadOnly;
            }
            WriteLog(LogLevel.Info, "WebDAV server changed: " + change);
        }

        /// <summary>False when the name is taken.</summary>
        public bool AddDavUser(DavUser user, string password)
        {
            lock (gate)
            {
                if (davServer.Users.Any(u => u.UserName == user.UserName))
                    return false;
                davServer.Users.Add(user);
                SetDavPassword(user.UserName, password);
            }
            WriteLog(LogLevel.Info, "WebDAV user added: " + user.UserName);
            return true;
        }

        /// <summary>Changes the fields the request carries; false when there is no such user.</summary>
        public bool ChangeDavUser(ModifyDavUserRequest change)
        {
            lock (gate)
            {
                var user = davServer.Users.FirstOrDefault(u => u.UserName == change.UserName);
                if (user == null)
                    return false;
                if (change.HasPassword) SetDavPassword(user.UserName, change.Password);
                if (change.HasRootPath) user.RootPath = change.RootPath;
                if (change.HasReadOnly) user.ReadOnly = change.ReadOnly;
                if (change.HasGuest) user.Guest = change.Guest;
                if (change.HasEnabled) user.Enabled = change.Enabled;
            }
            WriteLog(LogLevel.Info, "WebDAV user changed: " + change.UserName);
            return true;
        }

        public bool RemoveDavUser(string userName)
        {
            lock (gate)
            {
                var user = davServer.Users.FirstOrDefault(u => u.UserName == userName);
                if (user == null)
                    return false;
                davServer.Users.Remove(user);
                davPasswords.Remove(userName);
            }
            WriteLog(LogLevel.Info, "WebDAV user removed: " + userName);
            return true;
        }

        void SetDavPassword(string userName, string password)
        {
            var salt = RandomNumberGenerator.GetBytes(16);
            davPasswords[userName] = (salt, Hash(salt, password));
        }

        public List<(string name, string content)> Webhooks()
        {
            lock (gate)
                return webhooks.Select(w => (w.Key, w.Value)).ToList();
        }

        /// <summary>Adds a webhook (isNew) or changes one; false when the name is taken, or unknown.</summary>
        public bool SetWebhook(string name, string content, bool isNew)
        {
            lock (gate)
            {
                if (webhooks.ContainsKey(name) == isNew)
                    return false;
                webhooks[name] = content ?? "";
            }
            WriteLog(LogLevel.Info, (isNew ? "webhook added: " : "webhook changed: ") + name);
            return true;
        }

        public bool RemoveWebhook(string name)
        {
            lock (gate)
                if (!webhooks.Remove(name))
                    return false;
            WriteLog(LogLevel.Info, "webhook removed: " + name);
            return true;
        }
    }
}
