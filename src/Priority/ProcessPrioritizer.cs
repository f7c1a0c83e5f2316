/*
 * Raises the priority class of the current process and of a second process, given by id, to High
 * on Start, and sets both to Normal on Stop. Each change is attempted on its own, and failures go
 * to analytics instead of being thrown. Neither call therefore fails because a process has exited
 * or access is refused.
 */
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
        /// <summary>
        /// The process is looked up again by this id on every Start and Stop, so if it exits in
        /// between, that is only reported.
        /// </summary>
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
            // Normal is set whatever priority class the processes had before Start.
            SetPriorities(ProcessPriorityClass.Normal);
        }

        private void SetPriorities(ProcessPriorityClass priority)
        {
            // Enumeration is lazy, so the current process is changed before the main process is
            // looked up; a main process that is no longer running is reported like a refused change.
            foreach (var process in GetProcesses())
            {
                // Disposes each Process object right after its change, the current process
                // included.
                using (process)
                {
                    SetPriority(process, priority);
                }
            }
        }

        [NotNull, ItemNotNull]
        private IEnumerable<Process> GetProcesses()
        {
            yield return Process.GetCurrentProcess();
            // A yield return may not sit inside a try block that has a catch clause, so the lookup
            // result is held here and yielded after the try.
            Process mainProcess = null;
            try
            {
                mainProcess = Process.GetProcessById(_mainProcessId);
            }
            catch (ArgumentException exception)
            {
                ReportRefusedChange(exception);
            }

            if (mainProcess != null) yield return mainProcess;
        }

        private static void SetPriority([NotNull] Process process, ProcessPriorityClass priority)
        {
            try
            {
                // Reading PriorityClass for the log is inside the try, so a process that cannot be
                // queried is reported the same way as a refused change.
                Logger.Info(
                    $"Changing process {process.ProcessName} priority from {process.PriorityClass} to {priority}");
                process.PriorityClass = priority;
            }
            catch (Exception exception)
            {
                // Catching every exception lets the main process still be tried when changing the
                // current one fails.
                ReportRefusedChange(exception);
            }
        }

        private static void ReportRefusedChange(Exception exception)
        {
            Analytics.Analytics.SendEvent("session", "can't change the process' priority", exception.Message);
            Analytics.Analytics.SendException(exception);
        }
    }
}
