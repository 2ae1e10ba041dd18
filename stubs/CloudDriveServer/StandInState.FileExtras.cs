// Part of the daemon stand-in: the encrypted folders with their passwords and lock state, and the clouds whose event listener runs.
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
