/*
 * Status bus whose subscribers first get the latest IPC status, starting at NotReady.
 */
using System.Reactive.Subjects;
using AudioConnect.Utils;

namespace AudioConnect.Ipc
{
    public class IpcStatusBus : RxBus<IpcStatus>
    {
        public IpcStatusBus() : base(new BehaviorSubject<IpcStatus>(IpcStatus.NotReady))
        {
        }
    }
}
