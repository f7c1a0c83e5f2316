/*
 * Holds the two loopback ports the link connects to: audio and messages.
 */
namespace AudioConnect.Ipc
{
    public class IpcSocketsConfig
    {
        public int AudioPort { get; set; }
        public int MessagePort { get; set; }
    }
}
