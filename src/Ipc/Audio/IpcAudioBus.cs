/*
 * Reactive bus that carries batches of audio byte segments.
 */
using System.Collections.Generic;
using AudioConnect.Utils;

namespace AudioConnect.Ipc.Audio {
  public class IpcAudioBus : RxBus<List<System.ArraySegment<byte>>> {}
}
