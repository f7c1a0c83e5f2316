// Stand-in for the remote error-reporting service, which is not rebuilt: while reporting is
// enabled, each exception or event is written through the Logger as a report carrying the user id
// and app version; while it is disabled nothing is reported.
using System;
using AudioConnect.Utils;

namespace AudioConnect.Analytics {
  public static class Analytics {
    public static void SendException(Exception exception, string message = null) {
      Report(message == null ? exception.ToString() : message + ": " + exception);
    }

    public static void SendEvent(string category, string action, string label) {
      Report($"event {category} / {action} / {label}");
    }

    private static void Report(string report) {
      var reporter = AnalyticsConfig.Reporter;
      if (reporter != null) {
        Logger.Info($"{reporter}: {report}");
      }
    }
  }

  public static class AnalyticsConfig {
    internal static string Reporter { get; private set; }

    public static void EnableErrorReporting(string appVersion, string userId) {
      Reporter = $"Error report for user {userId}, version {appVersion}";
    }

    public static void DisableErrorReporting() {
      Reporter = null;
    }
  }
}
