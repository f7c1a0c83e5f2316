/*
 * Converts each captured buffer into bytes of a target format.
 */
using System;

namespace AudioConnect.Audio.Converter {
  public interface IAudioConverter : IDisposable {
    ArraySegment<byte> Convert(ArraySegment<byte> buffer);
  }
}
