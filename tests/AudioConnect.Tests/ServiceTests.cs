/*
 * Tests the smaller IPC services. Each service is started on a scheduler and fed messages through
 * the receive bus or a status bus, and what it sends is collected from the send bus by a Recorder.
 * The tests cover the network address report, the state of launching on Windows startup, turning
 * error reporting on and off, and raising and restoring process priority. Where a check needs the
 * order of effects, the service is started on Scheduler.Immediate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reactive.Concurrency;
using System.Threading;
using AudioConnect.Analytics;
using AudioConnect.Ipc;
using AudioConnect.Ipc.Analytics;
using AudioConnect.Ipc.Messages;
using AudioConnect.Ipc.Network;
using AudioConnect.Ipc.Priority;
using AudioConnect.Ipc.Startup;
using AudioConnect.Network;
using AudioConnect.Priority;
using AudioConnect.Rx;
using AudioConnect.Startup;
using AudioConnect.Utils;
using Xunit;

namespace AudioConnect.Tests
{
    public class ServiceTests
    {
        private readonly IpcReceiveMessageBus _receiveBus = new IpcReceiveMessageBus();
        private readonly IpcSendMessageBus _sendBus = new IpcSendMessageBus();

        [Fact]
        public void SendsTheNetworkAddressesOnceTheLinkIsReady()
        {
            var statusBus = new IpcStatusBus();
            using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
            using (new IpcNetworkInfoService(new NetworkInfoProvider(), statusBus, _sendBus).Start(Scheduler.Default).Subscribe())
            {
                // For 2.5 s without a Ready status nothing may be sent.
                Thread.Sleep(2500);
                Assert.Empty(sent.Items);

                statusBus.Send(IpcStatus.Ready);
                var info = sent.WaitFor(t => t.NetworkInfo != null).NetworkInfo;

                // The expected addresses are worked out here from the same source: interfaces that
                // are up and have a gateway, and their IPv4 unicast addresses in the order found.
                // Assert.Equal also compares that order.
                var expected = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(t => t.OperationalStatus == OperationalStatus.Up && t.GetIPProperties().GatewayAddresses.Count > 0)
                    .SelectMany(t => t.GetIPProperties().UnicastAddresses)
                    .Where(t => t.Address.AddressFamily == AddressFamily.InterNetwork)
                    .ToList();
                Assert.Equal(expected.Select(t => t.Address.ToString()), info.LocalIpAddresses);
                Assert.Equal(expected.Select(t => Broadcast(t.Address, t.IPv4Mask)), info.BroadcastAddresses);
            }
        }

        [Fact]
        public void AnswersEachLaunchOnStartupMessageWithTheState()
        {
            // A unique path under the temp folder, so the startup entry cannot collide with a real
            // one.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exe");
            var startup = new WindowsStartup();
            var messages = new[]
            {
                new IpcJvmMessage {EnableWindowsStartup = new IpcEnableWindowsStartupMessage {Path = path}},
                new IpcJvmMessage {WindowsStartupRequest = new IpcWindowsStartupRequestMessage {Path = path}},
                new IpcJvmMessage {EnableWindowsStartup = new IpcEnableWindowsStartupMessage {Path = path, StartMinimized = true}},
                new IpcJvmMessage {DisableWindowsStartup = new IpcDisableWindowsStartupMessage {Path = path}}
            };
            try
            {
                using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
                using (new WindowsStartupService(startup, _receiveBus, _sendBus, new Schedulers()).Start(Scheduler.Default).Subscribe())
                {
                    foreach (var message in messages)
                    {
                        // The test waits for the reply to each message before sending the next, so
                        // replies line up with messages; the WaitFor predicate checks the count
                        // and ignores the item.
                        var answered = sent.Items.Count + 1;
                        _receiveBus.Send(message);
                        sent.WaitFor(t => sent.Items.Count == answered);
                    }

                    // The pause gives any extra reply time to arrive, and the check below then
                    // requires exactly four replies.
                    Thread.Sleep(200);
                    // Enable gives (true, false) and the request repeats that state. Enabling with
                    // StartMinimized gives (true, true), and disabling gives (false, false).
                    Assert.Equal(new[] {(true, false), (true, false), (true, true), (false, false)},
                        sent.Items.Select(t => (t.WindowsStartupResponse.IsStarting, t.WindowsStartupResponse.IsStartingMinimized)));
                }
            }
            finally
            {
                // Disabling in finally removes the startup entry even when an assertion fails.
                startup.Disable();
            }
        }

        [Fact]
        public void ReportsErrorsOnlyWhileReportingIsEnabled()
        {
            var logsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The log goes to a fresh folder so that the asserts read only this test's output.
            Logger.SetLogsFolder(logsFolder);
            // The checks rely on each message taking effect before the next line runs, which is
            // why the service gets Scheduler.Immediate.
            using (new AnalyticsStartupService(_receiveBus).Start(Scheduler.Immediate).Subscribe())
            {
                _receiveBus.Send(new IpcJvmMessage {EnableErrorReporting = new IpcEnableErrorReportingMessage {RandomUserId = "user-7", AppVersion = "2.1.0"}});
                Analytics.Analytics.SendException(new InvalidOperationException("while enabled"));
                _receiveBus.Send(new IpcJvmMessage {DisableErrorReporting = new IpcDisableErrorReporterMessage()});
                Analytics.Analytics.SendException(new InvalidOperationException("while disabled"));
            }

            var log = File.ReadAllText(Path.Combine(logsFolder, "AudioConnect.log"));
            // The user id, version and message must appear in that order on one line; the dots in
            // the pattern match any character.
            Assert.Matches("user-7.*2.1.0.*while enabled", log);
            Assert.DoesNotContain("while disabled", log);
        }

        [Fact]
        public void RaisesAndRestoresThePriorityOfTheProcesses()
        {
            var self = Process.GetCurrentProcess().Id;
            // The prioritizer gets this process's own id as the main process.
            using (new IpcPriorityService(_receiveBus, new ProcessPrioritizer(self)).Start(Scheduler.Immediate).Subscribe())
            {
                _receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = true}});
                // ShouldBeIncreased true gives High priority, and false gives Normal.
                Assert.Equal(ProcessPriorityClass.High, Process.GetProcessById(self).PriorityClass);

                _receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = false}});
                Assert.Equal(ProcessPriorityClass.Normal, Process.GetProcessById(self).PriorityClass);
            }
        }

        [Fact]
        public void ChangesItsOwnPriorityWhenTheMainProcessHasExited()
        {
            // int.MaxValue is given as the main process id, which the test treats as a process
            // that has exited; the change must still apply to the current process.
            using (new IpcPriorityService(_receiveBus, new ProcessPrioritizer(int.MaxValue)).Start(Scheduler.Immediate).Subscribe())
            {
                _receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = true}});
                Assert.Equal(ProcessPriorityClass.High, Process.GetCurrentProcess().PriorityClass);

                _receiveBus.Send(new IpcJvmMessage {ChangeProcessPriority = new IpcChangeProcessPriorityMessage {ShouldBeIncreased = false}});
                Assert.Equal(ProcessPriorityClass.Normal, Process.GetCurrentProcess().PriorityClass);
            }
        }

        private static string Broadcast(IPAddress address, IPAddress mask)
        {
            var bytes = address.GetAddressBytes();
            var maskBytes = mask.GetAddressBytes();
            return new IPAddress(bytes.Select((t, i) => (byte) (t | ~maskBytes[i])).ToArray()).ToString();
        }
    }
}
