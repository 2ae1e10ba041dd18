/*
 * Lists three mount kinds, Local, Network and Sshfs, numbered 0 to 2 in declaration order.
 */
namespace CloudDriveWasm.DataBase;

public enum MountDriveType
{
    Local,
    Network,
    Sshfs
}
