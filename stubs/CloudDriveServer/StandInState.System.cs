// Part of the daemon stand-in: when its service last (re)started.
namespace CloudDriveServer
{
    public partial class StandInState
    {
        DateTime? restartedAt;

        /// <summary>When the service last started: the app's start, or the last RestartService.</summary>
        public DateTime RunningSince => restartedAt ?? StartTime;

        /// <summary>The stand-in restarts in place: only its running time starts again.</summary>
        public void Restart() => restartedAt = DateTime.UtcNow;
    }
}
