/*
 * Runs Program.Main with arguments that point it at two loopback listeners, one for the message
 * link and one for the audio link. The test answers the program's connections, sends a ready probe
 * and reads length-delimited protobuf replies. It then closes the links and expects the program to
 * exit with code 0 and to write to its log. Further tests check that bad command-line options give
 * exit code 1 and an InvalidOperationException from ArgsReader.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AudioConnect.Ipc.Messages;
using AudioConnect.Startup;
using Google.Protobuf;
using Xunit;

namespace AudioConnect.Tests
{
    public class ProgramTests
    {
        [Fact]
        public async Task StartsAnswersTheReadyProbeAndEndsWhenTheMessageLinkCloses()
        {
            var messageListener = Listen();
            var audioListener = Listen();
            var logsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The test's own process id is given as the main process id, and the ports are those
            // the operating system chose for the listeners.
            var program = Task.Run(() => Program.Main(new[]
            {
                "--main-process-id=" + Process.GetCurrentProcess().Id,
                "--message-port=" + ((IPEndPoint) messageListener.LocalEndpoint).Port,
                "--audio-port=" + ((IPEndPoint) audioListener.LocalEndpoint).Port,
                "--logs-folder=" + logsFolder
            }));

            // Both connections must be accepted, the message link first, before any message is
            // exchanged.
            using (var messageClient = messageListener.AcceptTcpClient())
            using (audioListener.AcceptTcpClient())
            {
                var stream = messageClient.GetStream();
                // The 10 s read timeout makes a missing reply fail the test rather than hang it.
                stream.ReadTimeout = 10000;
                new IpcJvmMessage {BackendReadyRequest = new IpcIsBackendReadyRequestMessage()}.WriteDelimitedTo(stream);

                Assert.NotNull(IpcBackendMessage.Parser.ParseDelimitedFrom(stream).BackendReadyResponse);
                IpcBackendMessage message;
                // Other messages may arrive before the device list, so reading goes on until a
                // message that carries one.
                do
                {
                    message = IpcBackendMessage.Parser.ParseDelimitedFrom(stream);
                } while (message.SourceDevices == null);
                Assert.Equal(2, message.SourceDevices.SourceDevices.Count);
            }

            // Leaving the using block closes both links; WhenAny returns the program task only if
            // Main finishes within 10 s.
            Assert.Same(program, await Task.WhenAny(program, Task.Delay(10000)));
            Assert.Equal(0, await program);
            Assert.Contains("Connection ready", File.ReadAllText(Path.Combine(logsFolder, "AudioConnect.log")));
        }

        [Fact]
        public void BadOptionsEndTheProgramWithCodeOneAndTheMessage()
        {
            var error = new StringWriter();
            var standardError = Console.Error;
            // Console.Error is swapped for a StringWriter and restored in finally, so later tests
            // write to the real stream again.
            Console.SetError(error);
            try
            {
                // --message-port is missing, and Main reports this with exit code 1.
                Assert.Equal(1, Program.Main(new[] {"--main-process-id=1", "--audio-port=2"}));
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.Contains("Missing arg --message-port", error.ToString());
        }

        [Theory]
        [InlineData("--main-process-id=1", "--audio-port=2")]
        [InlineData("--main-process-id=1", "--audio-port=2", "--message-port=three")]
        public void ArgsReaderRefusesAMissingOrUnreadableValue(params string[] args)
        {
            // A missing value and a value that isn't a number ("three") both throw the same
            // exception type.
            Assert.Throws<InvalidOperationException>(() => new ArgsReader().Read(args));
        }

        private static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }
    }
}
