/*
 * Helpers that walk an exception and its chain of inner exceptions: the innermost non-blank
 * message, the HResult as hex text, and whether any link is a COMException carrying the
 * AudioClientDeviceInvalidated code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AudioConnect.Utils {
  public static class ExceptionExtensions {
    private const int AudioClientDeviceInvalidated = unchecked((int) 0x88890004);

    public static string FindUpMostMessage(Exception exception) {
      return exception.GetSelfAndInnerExceptions()
        .Select(t => t.Message)
        .LastOrDefault(t => !string.IsNullOrWhiteSpace(t)) ?? "";
    }

    public static IEnumerable<Exception> GetSelfAndInnerExceptions(this Exception exception) {
      for (var current = exception; current != null; current = current.InnerException) {
        yield return current;
      }
    }

    public static string TryGetHResult(this Exception exception) {
      // Zero gives null; otherwise eight uppercase hex digits, so 5 gives 0x00000005 and -1 gives
      // 0xFFFFFFFF.
      return exception.HResult == 0 ? null : "0x" + exception.HResult.ToString("X8");
    }

    public static bool IsDeviceInvalidated(this Exception exception) {
      return exception.GetSelfAndInnerExceptions()
        .Any(t => t is COMException && t.HResult == AudioClientDeviceInvalidated);
    }
  }
}
