/*
 * Holds the command-line arguments that mark a minimized start.
 */
using System.Collections.Generic;

namespace AudioConnect.Startup
{
    public static class StartupConstants
    {
        public static readonly IReadOnlyCollection<string> StartMinimizedArgs = new[] {"--minimized"};
    }
}
