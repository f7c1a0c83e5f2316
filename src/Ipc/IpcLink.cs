using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Disposables;
using AudioConnect.Ipc.Audio;
using AudioConnect.Ipc.Messages;
using AudioConnect.Utils;
using Google.Protobuf;

namespace AudioConnect.Ipc
{
    /// <summary>
    /// The two loopback sockets to the companion process: length-delimited messages both ways on
    /// one, the converted audio bytes back to back on the other.
    /// </summary>
    public class IpcLink : IDisposable
    {
        private readonly TcpClient _messageClient = new TcpClient {NoDelay = true};
        private readonly TcpClient _audioClient = new TcpClient {NoDelay = true};
        private readonly CompositeDisposable _subscriptions = new CompositeDisposable();

        public IpcLink(IpcSocketsConfig config, IpcSendMessageBus sendBus, IpcAudioBus audioBus)
        {
            _messageClient.Connect(IPAddress.Loopback, config.MessagePort);
            _audioClient.Connect(IPAddress.Loopback, config.AudioPort);
            var messageStream = _messageClient.GetStream();
            var audioStream = _audioClient.GetStream();
            _subscriptions.Add(sendBus.Stream().Subscribe(message => message.WriteDelimitedTo(messageStream)));
            _subscriptions.Add(audioBus.Stream().Subscribe(segments =>
            {
                foreach (var segment in segments)
                {
                    audioStream.Write(segment.Array, segment.Offset, segment.Count);
                }
            }));
        }

        /// <summary>
        /// Puts each message from the companion on the bus until the companion closes the link.
        /// </summary>
        public void Receive(IpcReceiveMessageBus receiveBus)
        {
            var stream = _messageClient.GetStream();
            try
            {
                while (true)
                {
                    receiveBus.Send(IpcJvmMessage.Parser.ParseDelimitedFrom(stream));
                }
            }
            catch (Exception e) when (e is InvalidProtocolBufferException || e is IOException)
            {
                Logger.Info("Message link closed: " + e.Message);
            }
        }

        public void Dispose()
        {
            _subscriptions.Dispose();
            _messageClient.Close();
            _audioClient.Close();
        }
    }
}
