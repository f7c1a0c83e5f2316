/*
 * Tests drive the capture path through the message buses. A start message goes onto the receive
 * bus, IpcCaptureService hands it to the shared IpcCaptureStarter, and converted audio appears on
 * the audio bus. Replies such as the started notice or an error appear on the send bus, where a
 * Recorder keeps them so the test can wait on them. Each test builds its own buses and starter,
 * and each subscription is disposed with its using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using AudioConnect.Audio;
using AudioConnect.Audio.Capture;
using AudioConnect.Audio.Converter;
using AudioConnect.Devices;
using AudioConnect.Ipc;
using AudioConnect.Ipc.Audio;
using AudioConnect.Ipc.Capture;
using AudioConnect.Ipc.Devices;
using AudioConnect.Ipc.Messages;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;
using Xunit;
using DeviceType = AudioConnect.Ipc.Messages.IpcSourceDevice.Types.DeviceType;

namespace AudioConnect.Tests {
  public class CaptureTests {
    private readonly IpcReceiveMessageBus _receiveBus = new IpcReceiveMessageBus();
    private readonly IpcSendMessageBus _sendBus = new IpcSendMessageBus();
    private readonly IpcAudioBus _audioBus = new IpcAudioBus();
    private readonly IpcCaptureStarter _starter;

    public CaptureTests() {
      // The starter gets the same _audioBus the tests subscribe to, so the tests can count and
      // break the audio it produces.
      _starter = new IpcCaptureStarter(_audioBus, new AudioSourceStore(), new AudioCaptureFactory(), new AudioConverterFactory(), new SilencePlayer());
    }

    [Fact]
    public void ListsTheDevicesOnceTheLinkIsReady() {
      var statusBus = new IpcStatusBus();
      using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
      using (new IpcSourceDevicesService(new AudioSourceStore(), statusBus, _sendBus).Start(Scheduler.Default).Subscribe()) {
        // Nothing may be sent during these 300 ms, because the status bus has not yet reported the
        // link as ready.
        Thread.Sleep(300);
        Assert.Empty(sent.Items);

        statusBus.Send(IpcStatus.Ready);
        var devices = sent.WaitFor(t => t.SourceDevices != null).SourceDevices.SourceDevices;

        Assert.Collection(devices.OrderBy(t => t.Type),
          render => Assert.Equal((DeviceType.Render, true, 48000, 2), (render.Type, render.IsDefault, render.SampleRate, render.ChannelCount)),
          capture => Assert.Equal((DeviceType.Capture, true, 44100, 1), (capture.Type, capture.IsDefault, capture.SampleRate, capture.ChannelCount)));
        // Exactly one message shows that the device list went out once and was not repeated.
        Assert.Single(sent.Items);
      }
    }

    [Fact]
    public void CapturesConvertedAudioUntilStopped() {
      var microphone = Device(DataFlow.Capture);
      long bytes = 0;
      // Each item is a set of byte segments, and their Count values add up to the bytes delivered;
      // Interlocked is used because the delivery thread adds while the test thread reads.
      using (_audioBus.Stream().Subscribe(t => Interlocked.Add(ref bytes, t.Sum(segment => segment.Count))))
      using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
      using (new IpcCaptureService(_receiveBus, _sendBus, _starter).Start(Scheduler.Default).Subscribe()) {
        _receiveBus.Send(StartCapture(microphone.ID));
        sent.WaitFor(t => t.CaptureSuccessfullyStarted != null);
        // Counting starts only after the started reply, so the second that follows measures steady
        // delivery and not start-up.
        var before = Interlocked.Read(ref bytes);
        Thread.Sleep(1000);
        // The target is 48000 Hz, 16 bits and 2 channels, so one second is 48000 × 2 × 2 = 192000
        // bytes; the range of ±20 % (153600 to 230400) absorbs timer jitter.
        Assert.InRange(Interlocked.Read(ref bytes) - before, 48000 * 4 * 0.8, 48000 * 4 * 1.2);

        _receiveBus.Send(new IpcJvmMessage {StopCapture = new IpcStopCaptureMessage()});
        // The first 200 ms let the stop take effect and any chunk already under way arrive; the
        // byte count must then stay the same for another 300 ms.
        Thread.Sleep(200);
        var stopped = Interlocked.Read(ref bytes);
        Thread.Sleep(300);
        Assert.Equal(stopped, Interlocked.Read(ref bytes));
        Assert.Single(sent.Items, t => t.CaptureSuccessfullyStarted != null);
        // Asserts that no audio session was left open on the microphone, although
        // PlaySilenceEnabled is set.
        Assert.Equal(0, microphone.AudioSessionManager.Sessions.Count);
      }
    }

    [Fact]
    public async Task AnUnknownDeviceEndsTheCapture() {
      // ToTask turns the starter's observable into a task; an unknown device id makes it fail with
      // the exception rather than produce an error value.
      await Assert.ThrowsAsync<SourceDeviceNotFoundException>(() => _starter.Start(StartCapture("unknown").StartCapture).ToTask());
    }

    [Fact]
    public async Task AFormatThatCannotBeMadeIsReturnedAsAnError() {
      var message = StartCapture(Device(DataFlow.Capture).ID).StartCapture;
      // An 8-bit target cannot be made, and unlike an unknown device this comes back as a Left
      // value; Single also requires that exactly one error is returned.
      message.TargetFormat.Bits = 8;

      var result = await _starter.Start(message).ToTask();

      Assert.IsType<ArgumentOutOfRangeException>(result.LeftToList().Single());
    }

    [Fact]
    public void PlaysSilenceOnTheCapturedOutputUntilTheCaptureStops() {
      var speakers = Device(DataFlow.Render);
      using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
      using (new IpcCaptureService(_receiveBus, _sendBus, _starter).Start(Scheduler.Default).Subscribe()) {
        _receiveBus.Send(StartCapture(speakers.ID));
        sent.WaitFor(t => t.CaptureSuccessfullyStarted != null);
        // Capturing a render device with PlaySilenceEnabled opens one active session on it, and
        // stopping must leave no active session.
        Assert.Equal(1, ActiveSessions(speakers));

        _receiveBus.Send(new IpcJvmMessage {StopCapture = new IpcStopCaptureMessage()});
        Thread.Sleep(200);
        Assert.Equal(0, ActiveSessions(speakers));
      }
    }

    [Fact]
    public void AFailingCaptureSendsTheErrorAndItsCauses() {
      var failure = new IOException("link down", new SocketException(10054));
      // The subscriber throws on the first chunk, so delivery fails and the service must send the
      // exception together with its inner cause.
      using (_audioBus.Stream().Subscribe(_ => throw failure))
      using (var sent = new Recorder<IpcBackendMessage>(_sendBus.Stream()))
      using (new IpcCaptureService(_receiveBus, _sendBus, _starter).Start(Scheduler.Default).Subscribe()) {
        _receiveBus.Send(StartCapture(Device(DataFlow.Capture).ID));

        var causes = sent.WaitFor(t => t.CaptureError != null).CaptureError.ExceptionAndCauses;
        Assert.Equal(new[] {"IOException", "SocketException"}, causes.Select(t => t.ClassName));
        // The socket error's text comes from the operating system, so the expected value is taken
        // from the exception itself.
        Assert.Equal(new[] {"link down", failure.InnerException.Message}, causes.Select(t => t.ErrorMessage));
        // The HResult is sent as a hex string with a 0x prefix and eight digits.
        Assert.Equal("0x80131620", causes[0].HResult);
      }
    }

    /// <summary>
    /// Builds a start message for 48 kHz, 16-bit stereo with event sync and silence playback on;
    /// the byte-rate check above relies on this format.
    /// </summary>
    private static IpcJvmMessage StartCapture(string deviceId) {
      return new IpcJvmMessage {
        StartCapture = new IpcStartCaptureMessage {
          DeviceId = deviceId,
          TargetFormat = new IpcStartCaptureMessage.Types.TargetFormat {SampleRate = 48000, Bits = 16, ChannelCount = 2},
          EventSyncEnabled = true,
          PlaySilenceEnabled = true
        }
      };
    }

    private static MMDevice Device(DataFlow flow) {
      return new MMDeviceEnumerator().GetDefaultAudioEndpoint(flow, Role.Console);
    }

    private static int ActiveSessions(MMDevice device) {
      var sessions = device.AudioSessionManager.Sessions;
      // Sessions are counted by state, because a stopped session stays in the list and is only
      // marked inactive.
      return Enumerable.Range(0, sessions.Count).Count(i => sessions[i].State == AudioSessionState.AudioSessionStateActive);
    }
  }
}
