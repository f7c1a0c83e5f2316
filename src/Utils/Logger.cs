/*
 * Writes lines stamped with local time and a level to the console, and appends them to a log file
 * once a folder is set. One lock guards the file path and every write, so lines from different
 * threads never interleave.
 */
using System;
using System.IO;

namespace AudioConnect.Utils {
  public static class Logger {
    private static readonly object Lock = new object();
    private static string _logFile;

    public static void SetLogsFolder(string folder) {
      Directory.CreateDirectory(folder);
      lock (Lock) {
        _logFile = Path.Combine(folder, "AudioConnect.log");
      }
    }

    public static void Info(string message) {
      Write("INFO", message);
    }

    public static void Warn(string message) {
      Write("WARN", message);
    }

    public static void Error(string message) {
      Write("ERROR", message);
    }

    private static void Write(string level, string message) {
      var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}";
      lock (Lock) {
        Console.WriteLine(line);
        if (_logFile != null) {
          File.AppendAllText(_logFile, line + Environment.NewLine);
        }
      }
    }
  }
}
