/*
 * Keeps one value in the current user's Run key: the quoted program path, optionally followed by
 * arguments. Enabling creates the key if needed and overwrites the value; disabling removes it and
 * does nothing when it is absent. The checks read the value back and compare it as plain text.
 */
using Microsoft.Win32;

namespace AudioConnect.Startup
{
    /// <summary>
    /// Launch on Windows startup through the current user's Run key.
    /// </summary>
    public class WindowsStartup
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string ValueName = "AudioConnect";

        public void LaunchOnStartup(string path, string arguments)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.SetValue(ValueName, arguments == null ? Quote(path) : Quote(path) + " " + arguments);
            }
        }

        public void Disable()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.DeleteValue(ValueName, false);
            }
        }

        public bool IsLaunchedOnStartup(string path)
        {
            var command = ReadCommand();
            // The quoted path must stand alone or be followed by a space: for path C:\A.exe,
            // "C:\A.exe" --x matches but "C:\A.exe2" does not.
            return command != null && (command == Quote(path) || command.StartsWith(Quote(path) + " "));
        }

        public bool IsLaunchedOnStartupWithArguments(string path, string argument)
        {
            // Only this one argument matches; extra or different arguments fail.
            return ReadCommand() == Quote(path) + " " + argument;
        }

        private static string ReadCommand()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                // A missing key or a non-string value gives null.
                return key?.GetValue(ValueName) as string;
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }
    }
}
