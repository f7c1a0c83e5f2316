/*
 * Turns command-line arguments of the form name=value into an IpcConfig. The main process id and
 * both ports are required integers and throw InvalidOperationException when absent or unparsable.
 * The user id, app version and logs folder are optional and stay null when absent. Every value is
 * located by Find, which takes the first argument starting with the name and splits it at the
 * first '='.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AudioConnect.Ipc;
using JetBrains.Annotations;

namespace AudioConnect.Startup
{
    public class ArgsReader
    {
        [NotNull]
        public IpcConfig Read([NotNull] string[] args)
        {
            if (args == null) throw new ArgumentNullException(nameof(args));

            return new IpcConfig
            {
                MainProcessId = ReadRequiredInt(args, "--main-process-id"),
                Socket = new IpcSocketsConfig
                {
                    AudioPort = ReadRequiredInt(args, "--audio-port"),
                    MessagePort = ReadRequiredInt(args, "--message-port")
                },
                ErrorUserId = ReadString(args, "--error-user-id"),
                AppVersion = ReadString(args, "--app-version"),
                LogsFolder = ReadString(args, "--logs-folder")
            };
        }

        private static string ReadRequiredString([NotNull] string[] args, [NotNull] string argName)
        {
            var result = ReadString(args, argName);
            // Empty or whitespace-only values count as missing here, while ReadString returns them
            // as they are.
            if (string.IsNullOrWhiteSpace(result)) throw new InvalidOperationException("Missing value for " + argName);

            return result;
        }

        [CanBeNull]
        private static string ReadString([NotNull] string[] args, [NotNull] string argName)
        {
            var arg = Find(args, argName);
            return arg?.Value;
        }

        private static int ReadRequiredInt([NotNull] string[] args, string argName)
        {
            var entryNullable = Find(args, argName);
            // An argument that is present but has no '=' throws earlier, in Find, with a different
            // message.
            if (entryNullable == null) throw new InvalidOperationException("Missing arg " + argName);

            var entry = entryNullable.Value;
            try
            {
                return int.Parse(entry.Value);
            }
            catch (Exception)
            {
                // Any parse failure, such as "--audio-port=abc" or a value beyond the int range,
                // becomes an InvalidOperationException naming the key and the value.
                throw new InvalidOperationException(
                    $"Can't parse the arg {entry.Key}:{entry.Value}");
            }
        }

        private static KeyValuePair<string, string>? Find(string[] args, string argName)
        {
            // This is a prefix match: the first element starting with the name wins. A later
            // duplicate is ignored, and a longer name that shares the prefix can match as well.
            var foundEntry = args.FirstOrDefault(element => element.StartsWith(argName));
            if (foundEntry == null) return null;

            // The split is at the first '=': "--audio-port=5000" gives ("--audio-port", "5000"), a
            // value keeps any further '=', and "--app-version=" yields an empty value.
            var foundEntrySplit = foundEntry.Split(new[] {"="}, 2, StringSplitOptions.None);
            if (foundEntrySplit.Length != 2)
                throw new InvalidOperationException($"Can't parse the arg value {foundEntry}");

            return new KeyValuePair<string, string>(foundEntrySplit[0], foundEntrySplit[1]);
        }
    }
}
