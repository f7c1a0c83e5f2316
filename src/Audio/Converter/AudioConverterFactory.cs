using System;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace AudioConnect.Audio.Converter {
  public class AudioConverterFactory {
    /// <summary>
    /// Builds the chain source buffer, samples, channel count, sample rate, then PCM at the target
    /// bit depth; a target it can't make throws. WASAPI's extensible formats are read as the plain
    /// format they describe.
    /// </summary>
    public IAudioConverter Create(WaveFormat source, int sampleRate, int bits, int channels) {
      var format = source is WaveFormatExtensible extensible ? extensible.ToStandardWaveFormat() : source;
      var input = new BufferedWaveProvider(format) {ReadFully = false, BufferDuration = TimeSpan.FromSeconds(5)};
      var samples = input.ToSampleProvider();
      if (samples.WaveFormat.Channels != channels) {
        samples = new MultiplexingSampleProvider(new[] {samples}, channels);
      }

      if (samples.WaveFormat.SampleRate != sampleRate) {
        samples = new WdlResamplingSampleProvider(samples, sampleRate);
      }

      IWaveProvider output = bits switch {
        16 => new SampleToWaveProvider16(samples),
        24 => new SampleToWaveProvider24(samples),
        _ => throw new ArgumentOutOfRangeException(nameof(bits), bits, "Only 16 and 24 bits PCM can be made")
      };
      return new AudioConverter(input, output);
    }
  }
}
