// Stand-in for the companion process, the desktop program's front end, which is not rebuilt. It
// listens on two free loopback ports, starts the backend with options naming them, sends each
// line of its input as an IpcJvmMessage in protobuf's JSON form, prints each IpcBackendMessage as
// one JSON line, and appends the audio it receives to the output file when one is given.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AudioConnect.Ipc.Messages;
using Google.Protobuf;

namespace AudioConnect.Companion
{
    public static class Companion
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: Companion.exe <path to AudioConnect.exe> [audio output file]");
                return 1;
            }

            var messageListener = Listen();
            var audioListener = Listen();
            var logsFolder = Path.Combine(Path.GetTempPath(), "AudioConnect-logs");
            Console.WriteLine("Backend logs folder: " + logsFolder);
            var backend = StartBackend(args[0], Port(messageListener), Port(audioListener), logsFolder);

            using (var messageClient = messageListener.AcceptTcpClient())
            using (var audioClient = audioListener.AcceptTcpClient())
            {
                var messageStream = messageClient.GetStream();
                new Thread(() => PrintMessages(messageStream)) {IsBackground = true}.Start();
                new Thread(() => RecordAudio(audioClient.GetStream(), args.Length > 1 ? args[1] : null)) {IsBackground = true}.Start();

                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0) continue;
                    try
                    {
                        JsonParser.Default.Parse<IpcJvmMessage>(line).WriteDelimitedTo(messageStream);
                    }
                    catch (IOException e)
                    {
                        Console.Error.WriteLine(e.Message);
                    }
                }
            }

            backend.WaitForExit();
            return backend.ExitCode;
        }

        private static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int Port(TcpListener listener)
        {
            return ((IPEndPoint) listener.LocalEndpoint).Port;
        }

        private static Process StartBackend(string path, int messagePort, int audioPort, string logsFolder)
        {
            var arguments = $"--main-process-id={Process.GetCurrentProcess().Id} --message-port={messagePort} --audio-port={audioPort} --logs-folder=\"{logsFolder}\"";
            var onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            var backend = Process.Start(new ProcessStartInfo(onWindows ? path : "mono", onWindows ? arguments : $"\"{path}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            backend.OutputDataReceived += (sender, e) => { };
            backend.BeginOutputReadLine();
            return backend;
        }

        private static void PrintMessages(Stream stream)
        {
            try
            {
                while (true)
                {
                    Console.WriteLine(JsonFormatter.Default.Format(IpcBackendMessage.Parser.ParseDelimitedFrom(stream)));
                }
            }
            catch (IOException)
            {
            }
        }

        private static void RecordAudio(Stream stream, string outputFile)
        {
            using (var output = outputFile == null ? Stream.Null : new FileStream(outputFile, FileMode.Append))
            {
                try
                {
                    stream.CopyTo(output);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
