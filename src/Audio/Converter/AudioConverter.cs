using System;
using System.IO;
using NAudio.Wave;

namespace AudioConnect.Audio.Converter {
  /// <summary>
  /// Feeds each buffer into the chain and reads it out in 10 ms chunks while the input holds all
  /// that a chunk needs, so the resampler never runs short and keeps its state from one buffer to
  /// the next; the rest waits for the next buffer.
  /// </summary>
  public class AudioConverter : IAudioConverter {
    private readonly BufferedWaveProvider _input;
    private readonly IWaveProvider _output;
    private readonly byte[] _chunk;
    private readonly int _inputPerChunk;

    public AudioConverter(BufferedWaveProvider input, IWaveProvider output) {
      _input = input;
      _output = output;
      _chunk = new byte[output.WaveFormat.BlockAlign * (output.WaveFormat.SampleRate / 100)];
      _inputPerChunk = input.WaveFormat.BlockAlign * (input.WaveFormat.SampleRate / 100 + 2);
    }

    public ArraySegment<byte> Convert(ArraySegment<byte> buffer) {
      _input.AddSamples(buffer.Array, buffer.Offset, buffer.Count);
      using (var converted = new MemoryStream()) {
        while (_input.BufferedBytes >= _inputPerChunk) {
          converted.Write(_chunk, 0, _output.Read(_chunk, 0, _chunk.Length));
        }
        return new ArraySegment<byte>(converted.GetBuffer(), 0, (int) converted.Length);
      }
    }

    public void Dispose() {}
  }
}
