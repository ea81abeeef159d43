// Stand-in for the Ghostscript.NET library (not available here): hands the work on to the
// ghostscript program `gs`.
using System;
using System.Diagnostics;

namespace Ghostscript.NET
{
    internal static class Gs
    {
        public static void Run(params string[] args)
        {
            var info = new ProcessStartInfo("gs") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in args)
                info.Arguments += "\"" + a.Replace("\"", "\\\"") + "\" ";
            using (Process p = Process.Start(info))
            {
                p.StandardOutput.ReadToEnd();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("gs failed (" + p.ExitCode + "): " + err);
            }
        }
    }
}

namespace Ghostscript.NET.Processor
{
    public class GhostscriptProcessor : IDisposable
    {
        /// <summary>
        /// stdIO is ignored here: gs output is discarded or goes into the exception text, whereas
        /// Ghostscript.NET passes Ghostscript's output to the given stdIO.
        /// </summary>
        public void StartProcessing(string[] args, object stdIO)
        {
            Gs.Run(args);
        }

        public void Dispose() { }
    }
}
