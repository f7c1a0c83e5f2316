/*
 * Two RxBus types carry protobuf IPC messages: one for incoming JVM messages, one for outgoing
 * backend messages.
 */
using AudioConnect.Utils;
using Google.Protobuf;

namespace AudioConnect.Ipc.Messages
{
    public class IpcReceiveMessageBus : RxBus<IpcJvmMessage>
    {
        public IpcReceiveMessageBus() : base(null)
        {
        }
    }

    public class IpcSendMessageBus : RxBus<IpcBackendMessage>
    {
        public IpcSendMessageBus() : base(null)
        {
        }
    }
}
