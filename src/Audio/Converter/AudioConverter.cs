using System;
using System.IO;
using NAudio.Wave;

namespace AudioConnect.Audio.Converter {
  /// <summary>
  /// Feeds each buffer into the chain and reads out all it gives, so the resampler keeps its state
  /// from one buffer to the next.
  /// </summary>
  public class AudioConverter : IAudioConverter {
    private readonly BufferedWaveProvider _input;
    private readonly IWaveProvider _output;
    private readonly byte[] _chunk;

    public AudioConverter(BufferedWaveProvider input, IWaveProvider output) {
      _input = input;
      _output = output;
      _chunk = new byte[output.WaveFormat.BlockAlign * (output.WaveFormat.SampleRate / 10)];
    }

    public ArraySegment<byte> Convert(ArraySegment<byte> buffer) {
      _input.AddSamples(buffer.Array, buffer.Offset, buffer.Count);
      using (var converted = new MemoryStream()) {
        int read;
        while ((read = _output.Read(_chunk, 0, _chunk.Length)) > 0) {
          converted.Write(_chunk, 0, read);
        }
        return new ArraySegment<byte>(converted.GetBuffer(), 0, (int) converted.Length);
      }
    }

    public void Dispose() {}
  }
}
