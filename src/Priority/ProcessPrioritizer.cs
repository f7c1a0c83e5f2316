using System;
using System.Collections.Generic;
using System.Diagnostics;
using AudioConnect.Analytics;
using AudioConnect.Utils;
using JetBrains.Annotations;

namespace AudioConnect.Priority
{
    public class ProcessPrioritizer
    {
        private readonly int _mainProcessId;

        public ProcessPrioritizer(int mainProcessId)
        {
            _mainProcessId = mainProcessId;
        }

        public void Start()
        {
            SetPriorities(ProcessPriorityClass.High);
        }

        public void Stop()
        {
            // This resets to Normal, not to the class each process had before Start.
            SetPriorities(ProcessPriorityClass.Normal);
        }

        private void SetPriorities(ProcessPriorityClass priority)
        {
            // Enumeration is lazy, so the current process is changed before the main process is
            // looked up. GetProcessById runs outside SetPriority's catch and throws if that id is
            // not running.
            foreach (var process in GetProcesses())
            {
                SetPriority(process, priority);
            }
        }

        [NotNull, ItemNotNull]
        private IEnumerable<Process> GetProcesses()
        {
            yield return Process.GetCurrentProcess();
            yield return Process.GetProcessById(_mainProcessId);
        }

        private static void SetPriority([NotNull] Process process, ProcessPriorityClass priority)
        {
            try
            {
                // Reading PriorityClass for the log can throw too, so it stays inside the try.
                Logger.Info(
                    $"Changing process {process.ProcessName} priority from {process.PriorityClass} to {priority}");
                process.PriorityClass = priority;
            }
            catch (Exception exception)
            {
                // Failures are reported and swallowed so that one process refusing the change does
                // not stop the other.
                Analytics.Analytics.SendEvent("session", "can't change the process' priority", exception.Message);
                Analytics.Analytics.SendException(exception);
            }
        }
    }
}
