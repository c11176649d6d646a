/*
 * Decides at construction whether the runtime library is reachable through PATH, and only then
 * builds the worker fiber, the remoting client channel, the server process wrapper and the
 * compensator. Callers obtain the compensator asynchronously once the server reports that it has
 * started. Dispose tears the pieces down once, and only if they were created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.LC.Interfaces;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;

namespace Calvalin.LC
{
    public class LoopCompensatorFactory : ILoopCompensatorFactory, IDisposable
    {
        private const string MatlabLibraryFileName = "mclmcrrt9_3.dll";

        private readonly ThreadFiber _fiber;
        private readonly ILoopCompensator _loopCompensator;
        private readonly LoopCompensatorServer _loopCompensatorServer;
        private bool _isDisposed;

        public bool IsServerRunning => IsMatlabRuntimeInstalled && _loopCompensatorServer.IsRunning;
        public bool IsMatlabRuntimeInstalled { get; }

        public LoopCompensatorFactory(IServiceLocator serviceLocator)
        {
            // When the library is not found, the constructor returns early, leaving the fiber,
            // server and compensator null. IsServerRunning short-circuits on
            // IsMatlabRuntimeInstalled for that reason.
            IsMatlabRuntimeInstalled = IsMatlabRuntimeLibraryInPath();
            if (!IsMatlabRuntimeInstalled) return;

            _fiber = new ThreadFiber("LCDTool fiber");
            LoopCompensatorClient.RegisterChannel();

            _loopCompensatorServer = new LoopCompensatorServer(serviceLocator);
            _loopCompensator = new LoopCompensator(_fiber, _loopCompensatorServer);
        }

        private static bool IsMatlabRuntimeLibraryInPath()
        {
            var path = Environment.GetEnvironmentVariable("PATH");
            if (path == null) return false;
            return SplitPaths(path)
                .Where(HasNoInvalidCharacters)
                .Any(p => File.Exists(Path.Combine(p, MatlabLibraryFileName)));
        }

        /// <summary>
        /// Splits PATH on the platform's separator (';' on Windows, ':' elsewhere), but a separator
        /// inside double quotes stays part of the entry. Quotes are dropped and empty entries
        /// skipped, so on Windows a;"b;c";;d yields a, b;c and d.
        /// </summary>
        private static IEnumerable<string> SplitPaths(string s)
        {
            var sb = new System.Text.StringBuilder();
            // state 0 means outside double quotes and 1 means inside; each quote character toggles
            // it and is not copied.
            var state = 0;

            foreach (var ch in s)
            {
                if (state == 0 && ch == Path.PathSeparator)
                {
                    if (sb.Length > 0)
                    {
                        yield return sb.ToString();
                        sb.Clear();
                    }
                }
                else if (ch == '"')
                {
                    state = state == 0 ? 1 : 0;
                }
                else
                {
                    sb.Append(ch);
                }
            }
            // Emits the last entry, which has no trailing separator after it.
            if (sb.Length > 0)
                yield return sb.ToString();
        }

        /// <summary>
        /// Drops entries containing characters from Path.GetInvalidPathChars, which would otherwise
        /// make Path.Combine throw during the File.Exists check.
        /// </summary>
        private static bool HasNoInvalidCharacters(string path)
        {
            return Path.GetInvalidPathChars().All(ch => !path.Contains(ch));
        }

        public async Task<ILoopCompensator> GetLoopCompensatorAsync()
        {
            // Requires IsMatlabRuntimeInstalled, since the server is created only then. The
            // returned task completes once the server's connection succeeds.
            await _loopCompensatorServer.EnsureStarted();
            return _loopCompensator;
        }

        public void Dispose()
        {
            // Makes Dispose a no-op when nothing was created or when it has already run.
            if (!IsMatlabRuntimeInstalled || _isDisposed) return;
            _isDisposed = true;
            LoopCompensatorClient.UnregisterChannel();
            _loopCompensatorServer.Dispose();
            _fiber.Dispose();
        }
    }
}
