// Part of the daemon stand-in: the encrypted folders with their passwords and lock state, the clouds whose event listener runs, and the names last listed in each folder.
using CloudDriveSrv.Protos;

namespace CloudDriveServer
{
    public partial class StandInState
    {
        public class EncryptedItem
        {
            public string Password;
            public bool Unlocked;
        }

        readonly Dictionary<string, EncryptedItem> encryptedItems = new();
        readonly HashSet<string> listeningClouds = new();
        readonly Dictionary<string, HashSet<string>> listedNames = new();

        /// <summary>Marks a new encrypted folder; it starts unlocked, as its password was just given.</summary>
        public void AddEncrypted(string path, string password)
        {
            lock (gate)
                encryptedItems[path] = new EncryptedItem { Password = password, Unlocked = true };
        }

        /// <summary>Null when the item at path is not encrypted.</summary>
        public EncryptedItem Encrypted(string path)
        {
            lock (gate)
                return encryptedItems.TryGetValue(path, out var e) ? e : null;
        }

        /// <summary>False when the password is wrong.</summary>
        public bool Unlock(EncryptedItem item, string password)
        {
            lock (gate)
            {
                if (item.Password != password)
                    return false;
                item.Unlocked = true;
                return true;
            }
        }

        public void Lock(EncryptedItem item)
        {
            lock (gate)
                item.Unlocked = false;
        }

        public void SetCloudEventListener(string cloud, bool running)
        {
            lock (gate)
            {
                if (running)
                    listeningClouds.Add(cloud);
                else
                    listeningClouds.Remove(cloud);
            }
        }

        public bool CloudEventListenerRunning(string cloud)
        {
            lock (gate)
                return listeningClouds.Contains(cloud);
        }

        /// <summary>Keeps the names listed in the folder at path; returns those listed before, null the first time.</summary>
        public HashSet<string> Listed(string path, IEnumerable<string> names)
        {
            lock (gate)
            {
                listedNames.TryGetValue(path, out var before);
                listedNames[path] = names.ToHashSet();
                return before;
            }
        }

        /// <summary>Tells every open push stream that the items of the folder at path changed.</summary>
        public void FolderChanged(string path)
        {
            Push(new CloudDrivePushMessage
            {
                MessageType = CloudDrivePushMessage.Types.MessageType.FileSystemChange,
                FileSystemChange = new FileSystemChange { Path = path }
            });
        }
    }
}
