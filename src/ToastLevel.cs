/*
 * An enum of four levels, from Info as 0 up to Error as 3.
 */
namespace CloudDriveWasm
{
    public enum ToastLevel
    {
        Info,
        Success,
        Warning,
        Error
    }
}
