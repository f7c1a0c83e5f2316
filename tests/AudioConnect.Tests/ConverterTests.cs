/*
 * Feeds one second of a 440 Hz tone at half gain through a converter in 10 ms chunks and checks
 * the output's length and peak level for each target format. Another test checks that a target bit
 * depth the converter can't make throws.
 */
using System;
using System.IO;
using System.Linq;
using AudioConnect.Audio.Converter;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using Xunit;

namespace AudioConnect.Tests {
  public class ConverterTests {
    public static readonly TheoryData<WaveFormat, int, int, int> Conversions = new TheoryData<WaveFormat, int, int, int> {
      {new WaveFormat(44100, 16, 1), 48000, 16, 2},
      {new WaveFormatExtensible(48000, 32, 2), 44100, 24, 1}
    };

    [Theory]
    [MemberData(nameof(Conversions))]
    public void ConvertsASecondOfToneToTheTargetLengthAndLevel(WaveFormat source, int sampleRate, int bits, int channels) {
      var tone = Tone(source);
      var converted = new MemoryStream();
      using (var converter = new AudioConverterFactory().Create(source, sampleRate, bits, channels)) {
        // A chunk is AverageBytesPerSecond / 100 bytes; for 44100 Hz 16-bit mono that is 88200 /
        // 100 = 882, and the loop covers exactly one second.
        for (var offset = 0; offset < tone.Length; offset += source.AverageBytesPerSecond / 100) {
          var result = converter.Convert(new ArraySegment<byte>(tone, offset, source.AverageBytesPerSecond / 100));
          converted.Write(result.Array, result.Offset, result.Count);
        }
      }

      var bytesPerSample = bits / 8;
      // For 48000 Hz, 2 channels and 16 bits one second is 192000 bytes; the output may be up to 2
      // % short but never longer.
      Assert.InRange(converted.Length, sampleRate * channels * bytesPerSample * 0.98, sampleRate * channels * bytesPerSample);
      var bytes = converted.ToArray();
      // Each sample's little-endian bytes are given leading zero bytes up to four, which puts the
      // sample in the high bytes of an Int32; dividing by int.MaxValue scales it, so a 16-bit
      // 16384 becomes about 0.5.
      var peak = Enumerable.Range(0, bytes.Length / bytesPerSample)
        .Max(i => Math.Abs(BitConverter.ToInt32(new byte[4 - bytesPerSample].Concat(bytes.Skip(i * bytesPerSample).Take(bytesPerSample)).ToArray(), 0) / (double) int.MaxValue));
      Assert.InRange(peak, 0.45, 0.55);
    }

    [Fact]
    public void ATargetItCantMakeThrows() {
      Assert.Throws<ArgumentOutOfRangeException>(() => new AudioConverterFactory().Create(new WaveFormat(44100, 16, 1), 44100, 8, 1));
    }

    private static byte[] Tone(WaveFormat format) {
      var generator = new SignalGenerator(format.SampleRate, format.Channels) {Frequency = 440, Gain = 0.5};
      // A 32-bit source is written as float samples, and any other depth as 16-bit samples.
      var provider = format.BitsPerSample == 32 ? (IWaveProvider) new SampleToWaveProvider(generator) : new SampleToWaveProvider16(generator);
      var tone = new byte[format.AverageBytesPerSecond];
      provider.Read(tone, 0, tone.Length);
      return tone;
    }
  }
}
