/*
 * Plain mutable settings holder for the IPC layer, grouping process, socket, error-reporting,
 * version and logging values with no validation or defaults.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using AudioConnect.Ipc.Messages;

namespace AudioConnect.Ipc
{
    public class IpcConfig
    {
        public int MainProcessId { get; set; }
        public IpcSocketsConfig Socket { get; set; }
        public string ErrorUserId { get; set; }
        public string AppVersion { get; set; }
        public string LogsFolder { get; set; }
    }
}
