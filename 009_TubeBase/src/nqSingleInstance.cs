using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace TubeBase
{
    /// <summary>
    /// Ends a second start of the same program while the first one runs.
    /// </summary>
    public static class nqSingleInstance
    {
        private static Mutex mutex;

        public static void EnsureSingleInstance()
        {
            mutex = new Mutex(true, @"Global\TubeScan_" + Process.GetCurrentProcess().ProcessName, out bool createdNew);
            if (!createdNew)
            {
                nqLog.LogWarning("{0} is already running; this start ends.", Process.GetCurrentProcess().ProcessName);
                Environment.Exit(0);
            }
        }
    }

    /// <summary>
    /// Finds referenced assemblies that are not beside the program in its sub-folders.
    /// </summary>
    public class nqAssemblyResolver
    {
        public Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileName = new AssemblyName(args.Name).Name + ".dll";
            string path = Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, fileName, SearchOption.AllDirectories).FirstOrDefault();
            return path == null ? null : Assembly.LoadFrom(path);
        }
    }

    public enum nqLanguage { German, English, French, Italian, Spanish }

    public static class ThreadExtension
    {
        private static readonly string[] cultures = { "de-DE", "en-US", "fr-FR", "it-IT", "es-ES" };

        /// <summary>
        /// Sets the UI culture of thread to language.
        /// </summary>
        public static void SetThreadLanguage(this Thread thread, nqLanguage language)
        {
            thread.CurrentUICulture = new System.Globalization.CultureInfo(cultures[(int)language]);
        }
    }

    public static partial class nqUtilities
    {
        /// <summary>
        /// Saves the current settings and the reference image (its repeat four times with the
        /// invisible extra lines before and after, as LoadJob reads it) into the folder of the
        /// current job.
        /// </summary>
        public static void SaveJob()
        {
            string directory = Path.Combine(nqDirectory.pathJobs, GD.Production.CurrentlyLoadedJobName);
            GD.SaveAllSettings(directory, false);
            SaveBuffer(GD.Memory.mReference, directory, nqFile.ReferenceFileName, 0, 4 * GD.Memory.mReference.RowsInUse + 2 * GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat);
        }
    }
}
