/*
 * Two states; NotReady, the first, is the enum's default value.
 */
namespace AudioConnect.Ipc
{
    public enum IpcStatus
    {
        NotReady,
        Ready
    }
}
