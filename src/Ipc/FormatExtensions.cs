/*
 * Converts a capture request's target format into an NAudio WaveFormat, passing sample rate, bits
 * and channel count.
 */
using System.Reactive;
using AudioConnect.Ipc.Messages;
using NAudio.Wave;

namespace AudioConnect.Ipc
{
    public static class FormatExtensions
    {
        public static WaveFormat ToWaveFormat(this IpcStartCaptureMessage.Types.TargetFormat format)
        {
            return new WaveFormat(format.SampleRate, format.Bits, format.ChannelCount);
        }
    }
}
