/*
 * Keeps a list of named gRPC server entries, each holding a server string and login, keyed by that
 * server string, and tracks which one is selected. Adding a server with an existing key replaces
 * that entry. CurrentServer returns null whenever the selected key has no entry, including the
 * empty-string start value.
 */
namespace CloudDriveWasm.Data
{
    public class GrpcServerData
    {
        public string Server { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class GrpcServers
    {
        public string SelectedServer { get; set; } = string.Empty;
        public Dictionary<string, GrpcServerData> Servers { get; set; } = new Dictionary<string, GrpcServerData>();
        public GrpcServerData? CurrentServer()
        {
            if (!Servers.ContainsKey(SelectedServer))
                return null;
            return Servers[SelectedServer];
        }
        public void AddServer(GrpcServerData data)
        {
            Servers[data.Server] = data;
        }

        public void RemoveServer(string server)
        {
            Servers.Remove(server);
        }
        public void RemoveCurrent()
        {
            // After removal, selection falls to the first remaining key in the dictionary's
            // enumeration order, or to an empty string when none remain.
            Servers.Remove(SelectedServer);
            if (Servers.Count == 0)
                SelectedServer = string.Empty;
            else
                SelectedServer = Servers.Keys.ToList()[0];
        }
        public void RemoveAll()
        {
            Servers.Clear();
        }
        /// <summary>
        /// Does not check that the key exists; CurrentServer then returns null until a matching
        /// server is added.
        /// </summary>
        public void SetCurrentServer(string server)
        {
            SelectedServer = server;
        }
    }
}
