/*
 * Describes background system tasks: each task carries a title plus its latest log and error
 * entries as TaskLog records. The manager lists tasks, clears completed ones, stops one, and
 * returns a task's full error or log history.
 */
namespace CloudDriveWasm.DataBase;

public class TaskLog
{
    public DateTime Date { get; set; }
    public string Message { get; set; }
}

public class CloudDriveSystemTask
{
    public string Title { get; set; }
    public TaskLog LastLog { get; set; }
    public TaskLog LastError { get; set; }
}

public abstract class CloudDriveSystemTaskManagerBase
{

    public abstract int Count { get; }

    public abstract List<CloudDriveSystemTask> GetAllTasks();
    public abstract void ClearCompleted();
    public abstract void StopTask(CloudDriveSystemTask t);
    public abstract List<TaskLog> GetErrors(CloudDriveSystemTask t);
    public abstract List<TaskLog> GetLogs(CloudDriveSystemTask t);
}
