/*
 * Starts the TubeScan Windows Forms application. Before Main runs, the static constructor does
 * several things: it hooks an assembly resolver, pre-JITs methods of referenced non-GAC
 * assemblies, runs the Ghostscript and PDF libraries once, and installs handlers that log
 * unhandled exceptions. Main enforces a single instance and uses a cookie file to detect an
 * improper previous exit. It then applies command-line switches to the shared GD.Production and
 * language state, loads settings and runs the main form. After the form closes, Main removes the
 * cookie and can shut Windows down. Two helpers send the application icon to WPF windows through a
 * direct window message.
 */
namespace TubeScan
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using TubeBase;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.IO;
    using System.Threading;
    using Ghostscript.NET.Processor;
    using Brilato.Pdf;

    static class Program
    {
        /// <summary>
        /// Runs once before Main executes, and the static field initializers have already run by
        /// then. All work is delegated to static_Program, whose catch logs any failure, so the
        /// failure does not escape the type initializer.
        /// </summary>
        static Program()
        {
            static_Program();
        }

        /// <summary>
        /// Parameterloses JIT-Laden der nicht im GAC liegenden referenzierten
        /// Assemblys für deren Typen sowie für die nicht abstrakten, nicht
        /// generischen und nicht mit DllImport attributierten Methoden dieser Typen.
        /// </summary>
        private static void JitAssemblyReferences()
        {
            // Walks only the entry assembly's direct references, not their references in turn.
            // Each one is loaded by name, so a load failure first raises AssemblyResolve. If it is
            // still unresolved, the exception leaves this method and ends the whole walk in the
            // caller's catch.
            foreach (AssemblyName referencedAssemblyName in Assembly.GetEntryAssembly().GetReferencedAssemblies())
            {
                Assembly referencedAssembly = Assembly.Load(referencedAssemblyName);
                //nur Nicht-Bibliotheken werden JIT-geladen
                if (!referencedAssembly.GlobalAssemblyCache)
                {
                    // GetTypes returns every type, public or not. Interfaces and open generic type
                    // definitions are left out because they have no concrete method bodies to
                    // prepare.
                    foreach (Type exportedType in referencedAssembly.GetTypes())
                    {
                        if (!exportedType.IsInterface && !exportedType.IsGenericTypeDefinition)
                        {
                            //ein explizit vom Benutzer definierter, parameterloser
                            //Konstruktor wird nicht JIT-geladen (das kann beim 
                            //.NET Framework nicht zuverlässig festgestellt werden)
                            var noparameterConstructor =
                                exportedType.GetConstructor(
                                    BindingFlags.Static | 
                                    BindingFlags.Public | BindingFlags.NonPublic, 
                                    null, Type.EmptyTypes, null);
                            // The lookup uses Static binding flags with no parameters, so it finds
                            // the type's static initializer. A type that has one is skipped
                            // entirely, and none of its methods are prepared.
                            if (noparameterConstructor == null)
                            {
                                // DeclaredOnly limits the loop to methods declared in this type,
                                // so an inherited method is handled only when its declaring type
                                // is visited.
                                foreach (MethodInfo exportedTypeMethod in
                                    exportedType.GetMethods(
                                    BindingFlags.DeclaredOnly | BindingFlags.Instance |
                                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                                {
                                    //JIT-Laden ist bei abstrakten, allgemeinen oder mit 
                                    //Operation-System-Schnittstellenattributen zu überspringen
                                    if (!exportedTypeMethod.IsAbstract &&
                                        !exportedTypeMethod.IsGenericMethodDefinition &&
                                        !exportedTypeMethod.ContainsGenericParameters)
                                    {
                                        // Methods carrying DllImport are excluded. Every other
                                        // method that passes the checks is compiled now by
                                        // PrepareMethod instead of on its first call.
                                        object[] customAttributes = exportedTypeMethod.GetCustomAttributes(
                                            typeof(DllImportAttribute), false);
                                        //ein bestimmtes Operation-System-Schnittstellenattribut wird getestet
                                        if (customAttributes == null || customAttributes.Length <= 0)
                                            //andere als Operation-System-Schnittstellenmethoden werden JIT-geladen
                                            System.Runtime.CompilerServices.RuntimeHelpers.PrepareMethod(exportedTypeMethod.MethodHandle);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The attribute lets the catch below also receive corrupted-state exceptions such as
        /// access violations, instead of the process ending at once.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private static void static_Program()
        {
            try
            {
                // Registered first, so the Assembly.Load calls in JitAssemblyReferences and the
                // library use below can fall back to the resolver. assemblyResolver is already set
                // because static field initializers run before this static constructor body.
                AppDomain.CurrentDomain.AssemblyResolve += assemblyResolver.CurrentDomainAssemblyResolve;
                JitAssemblyReferences();
                // Creating a processor and loading its assembly by name makes the Ghostscript
                // wrapper load and initialise once at startup.
                _processor = new GhostscriptProcessor();
                Assembly ghostscriptAssembly = _processor.GetType().Assembly;
                Assembly.Load(ghostscriptAssembly.GetName());
                _processor.Dispose();

                // An empty PdfDocument is saved into a throwaway memory stream, so the PDF
                // library's save path runs once during startup.
                using (MemoryStream m = new MemoryStream())
                {
                    _pdfdocument = new PdfDocument();
                    _pdfdocument.SaveToStream(m);
                }

                // Handlers are installed only after the warm-up steps. If any step above throws,
                // the catch logs it and these three lines do not run. CatchException sends
                // UI-thread exceptions to Application.ThreadException, and this mode must be set
                // before any Windows Forms control exists, which holds here.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomain_UnhandledException);
                Application.ThreadException += Application_ThreadException;
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            }
            catch (Exception exception)
            {
                nqLog.LogException(exception, "Program.Program");
            }
        }

        /// <summary>
        /// Logs the exception only; in CatchException mode the message loop keeps running
        /// afterwards.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            nqLog.LogException(e.Exception, "Application.ThreadException");
        }

        private static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object, so the cast can yield null. Only in that case is a
            // message box shown in addition to the log entry.
            var ex = e.ExceptionObject as Exception;
            if (ex != null)
                nqLog.LogException(ex, "AppDomain.UnhandledException");
            else
            {
                nqLog.LogError("AppDomain.UnhandledException - ExceptionObject is not an Exception!");
                nqMessageBox.Show(
@"AppDomain.UnhandledException is catched!

ExceptionObject can't be shown because it is not an exception type.

No call stack to visualize!

Please consult a service for further explanation.");
            }
        }

        /// <summary>
        /// Static so one instance backs the AssemblyResolve subscription for the life of the
        /// process. It is initialised before static_Program uses it.
        /// </summary>
        private static nqAssemblyResolver assemblyResolver = new nqAssemblyResolver();

        /// <summary>
        /// Logged and shown when the shutdown cookie still exists at start.
        /// </summary>
        const string messageTubeScanDoesNotProperlyExit = "TubeScan did not close or was not closed properly last time.\r\nPlease ensure that TubeScan's exit button is used to shut down the system in future.";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // An exception from startup, argument parsing, the form or the shutdown step lands in
            // the catch at the end and is logged. The cookie file is then left in place, so the
            // next start reports an improper exit.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                nqSingleInstance.EnsureSingleInstance();

                nqLog.LogInfo("TubeScan started.");
                nqLog.LogInfo("Current UTC time: {0}.", DateTime.UtcNow.ToString("HH:mm:ss"));
                nqLog.LogInfo("TubeScan Version: " + nqTubeScanVersion.Version);
                // The cookie marks a running session: it is created at start and deleted only
                // after Application.Run returns normally. Example: if the process is killed, the
                // file survives, and the next start takes the warning branch below.
                string retobjSystemShutdownCookie = Path.Combine(nqDirectory.pathNycamConfig, nqFile.SystemShutdownCookie);
                if (File.Exists(retobjSystemShutdownCookie))
                {
                    // In this branch the existing file is kept, so it also serves as the marker
                    // for this run.
                    nqLog.LogWarning(messageTubeScanDoesNotProperlyExit);
                    nqMessageBox.Show(messageTubeScanDoesNotProperlyExit);
                }
                else
                {
                    nqLog.LogInfo("TubeScan closed properly last time.");
                    File.Create(retobjSystemShutdownCookie).Close();
                }

                #region parse command line arguments

                nqLanguage? language = null; //Voreinstellung ist aktuelle Sprache
                bool isSetLanguageRequested = false;
                // Switches match case-insensitively. Unrecognised arguments are ignored here, and
                // the full array is later passed to nqLog.ParseCommandLineArguments.
                for (int i = 0; i < args.Length; ++i)
                {
                    // Switches that take values read them from the following arguments without
                    // advancing i, so those values are tested as switches in the next pass too. A
                    // switch given last without its value makes args[i + 1] throw
                    // IndexOutOfRangeException, which ends Main in its catch.
                    string arg = args[i];
                    if (arg.Equals("/ReadBasePathFromRegistry", StringComparison.InvariantCultureIgnoreCase))
                        nqDirectory.ReadBasePathFromRegistry = true;
                    else if (arg.Equals("/path", StringComparison.InvariantCultureIgnoreCase))
                        nqDirectory.nqBasePath_initial = args[i + 1];
                    else if (arg.Equals("/createsim", StringComparison.InvariantCultureIgnoreCase))
                    { // Tools > Capture > Start Save To All Channel Files:
                        // Threads that take the same lock see the flag and both arrays change
                        // together. One file per expected stripe camera is created or truncated in
                        // pathOutputSim; with 3 cameras these are Simulation 0.bin, Simulation
                        // 1.bin and Simulation 2.bin.
                        lock (GD.Production.SimulationStreamLockObject)
                        { //concurrent thread access to GD.Production.CreateSimulationStream
                            GD.Production.CreateSimulationStream = true;
                            GD.Production.SimulationOutputStreams =
                                Enumerable.Range(0, GD.Production.NumberOfStripeCamerasExpected)
                                .Select(cameraIndex => new FileStream(
                                    Path.Combine(nqDirectory.pathOutputSim, string.Format("Simulation {0}.bin", cameraIndex)),
                                    FileMode.Create))
                                .ToArray();
                            // Raw OS handles are taken from the streams, which stay open in
                            // SimulationOutputStreams. A handle is usable only while its stream is
                            // open.
                            GD.Production.FileHandlesOfOutputStreams =
                                GD.Production.SimulationOutputStreams
                                .Select(simulationOutputStream => 
                                    simulationOutputStream.SafeFileHandle.DangerousGetHandle())
                                .ToArray();
                        }
                    }
                    else if (arg.Equals("/usesim", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // /usesim expects two values, a file name pattern and a delay in
                        // milliseconds. int.Parse throws FormatException on a non-numeric delay.
                        GD.Production.UseSimulation = true;
                        GD.Production.InputSimulationStreamFileNamePattern = args[i + 1];
                        GD.Production.InputSimulationDelayMS = int.Parse(args[i + 2]);
                    }
                    else if (arg.Equals("/TcGuiSimulation", StringComparison.InvariantCultureIgnoreCase))
                        GD.Production.TcGuiSimulation = true;
                    else if (arg.Equals("/ForceUseRealTraversingCameraDuringSimulation", StringComparison.InvariantCultureIgnoreCase))
                        GD.Production.ForceUseRealTraversingCameraDuringSimulation = true;
                    else if (arg.Equals("/localxml", StringComparison.InvariantCultureIgnoreCase))
                        GD.Production.UseLocalXML = true;
                    else if (arg.Equals("/simmenu", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // /simmenu also sets UseSimulation but supplies no input pattern or delay.
                        GD.Production.UseSimulationMenu = true;
                        GD.Production.UseSimulation = true;
                    }
                    else if (arg.Equals("/captureonly", StringComparison.InvariantCultureIgnoreCase))
                        GD.Production.CaptureOnly = true;
                    else if (arg.StartsWith("/l:", StringComparison.CurrentCultureIgnoreCase) ||      // Nur diese Sitzung; Tools > Options is UNCHANGED
                         arg.StartsWith("/ls:", StringComparison.CurrentCultureIgnoreCase))  // Tools > Options is CHANGED
                    {
                        // /ls: does not start with /l: because the third character differs, so
                        // this test tells them apart. Each language switch overwrites both values,
                        // so only the last one counts.
                        isSetLanguageRequested = arg.StartsWith("/ls:", StringComparison.CurrentCultureIgnoreCase);
                        int idx = isSetLanguageRequested ? 
                            "/ls:".Length : "/l:".Length;
                        // Only the first two letters of the code are compared. Example: /ls:fr-CH
                        // gives idx 4, lang fr-CH, French, and the choice is stored. /l:nl or an
                        // empty code falls back to English for this session.
                        string lang = arg.Substring(idx);
                        if (lang.StartsWith("de", StringComparison.InvariantCultureIgnoreCase))       // German
                            language = nqLanguage.German;
                        else if (lang.StartsWith("en", StringComparison.InvariantCultureIgnoreCase))  // English
                            language = nqLanguage.English;
                        else if (lang.StartsWith("fr", StringComparison.InvariantCultureIgnoreCase))  // French
                            language = nqLanguage.French;
                        else if (lang.StartsWith("it", StringComparison.InvariantCultureIgnoreCase))  // Italian
                            language = nqLanguage.Italian;
                        else if (lang.StartsWith("es", StringComparison.InvariantCultureIgnoreCase))  // Spanish
                            language = nqLanguage.Spanish;
                        else language = nqLanguage.English;
                    }
                }
                // Settings load only after every switch has been applied. A language from the
                // command line wins over the stored CurrentLanguage, and only /ls: writes it back
                // to the settings.
                GD.LoadSettings();
                if (language == null)
                    language = GD.Settings.CurrentLanguage; // Setting > Options / Default language
                Thread.CurrentThread.SetThreadLanguage((nqLanguage)language);
                if (isSetLanguageRequested)
                    GD.Settings.CurrentLanguage = (nqLanguage)language;


                #endregion parse command line arguments

                // The user decides whether trace logging stays on. No clears the four trace flags
                // in GD.SystemSettings and leaves nqLog's own flags unchanged. Yes copies the
                // stored flags into nqLog.
                if (GD.Production.LogTrace == true)
                {
                    var dr = nqMessageBox.Show(
                        "GD.Production.LogTrace is enabled. This will slow down your system and must be used only for debugging. Do you want to keep it enabled?",
                        nqMessageBox.nqMessageBoxButtons.YesNo);
                    if (dr == DialogResult.No)
                    {
                        GD.SystemSettings.LogTraceWarnings = false;
                        GD.SystemSettings.LogTraceInfos = false;
                        GD.SystemSettings.LogTraceDebugs = false;
                        GD.SystemSettings.LogTraceTimings = false;
                    }
                    else
                    {
                        nqLog.LogTraceWarnings = GD.SystemSettings.LogTraceWarnings;
                        nqLog.LogTraceInfos = GD.SystemSettings.LogTraceInfos;
                        nqLog.LogTraceDebugs = GD.SystemSettings.LogTraceDebugs;
                        nqLog.LogTraceTimings = GD.SystemSettings.LogTraceTimings;
                    }
                }

                // nqLog reads the raw arguments after the trace flags are settled. Application.Run
                // then blocks until the main form closes.
                nqLog.ParseCommandLineArguments(args);
                TubeScanMain form = new TubeScanMain();
                Application.Run(form);
                // Reached only when Run returns without an exception. Deleting the cookie here is
                // what lets the next start take the closed-properly branch.
                if (File.Exists(retobjSystemShutdownCookie))
                {
                    File.Delete(retobjSystemShutdownCookie);
                    nqLog.LogInfo("TubeScan closes properly this time.");
                }
                else
                    nqLog.LogWarning("TubeScan closes properly this time, but the system shutdown cookie does not exist.");
                nqLog.LogInfo("TubeScan exits normally.");
                // ShouldShutdownSystem is read from the closed form. shutdown with -s -f -t 00
                // powers off at once and forces running applications to close.
                if (form.ShouldShutdownSystem)
                {
                    nqLog.LogInfo("TubeScan will now shutdown current windows session.");
                    System.Diagnostics.Process.Start("shutdown", "-s -f -t 00");
                }
            }
            catch (Exception exception)
            {
                nqLog.LogException(exception, "TubeScan terminated by an error.");
            }
        }

        /// <summary>
        /// Passes a message straight to a native window handle. Both icon helpers send message 0x80
        /// with wParam 1 and the resource icon's handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Acts only on a WPF window whose WPF Owner is null but which has a native owner handle.
        /// The icon is sent to that owner, and an HwndTarget over the owner's handle switches its
        /// rendering to software only.
        /// </summary>
        private static void SetParentIcon(System.Windows.Window aWindow)
        {
            var windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(aWindow);
            if (aWindow.Owner == null && windowInteropHelper.Owner != IntPtr.Zero)
            {
                var icon = Properties.Resources.TubeScan_48x48;
                SendMessage(windowInteropHelper.Owner, 0x80, (IntPtr)1, icon.Handle);
                var hwndTarget = new System.Windows.Interop.HwndTarget(windowInteropHelper.Owner);
                hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }
        }

        private static void SetIcon(System.Windows.Window aWindow)
        {
            // FromVisual returns an HwndSource only once the native window exists. Before that,
            // nothing is sent.
            var handleSource = System.Windows.PresentationSource.FromVisual(aWindow) as System.Windows.Interop.HwndSource;
            if (handleSource != null && handleSource.Handle != IntPtr.Zero)
            {
                var icon = Properties.Resources.TubeScan_48x48;
                SendMessage(handleSource.Handle, 0x80, (IntPtr)1, icon.Handle);
            }
        }

        /// <summary>
        /// Both fields are assigned in static_Program before Main runs. If that warm-up throws
        /// early, one or both stay null.
        /// </summary>
        public static GhostscriptProcessor _processor;
        public static PdfDocument _pdfdocument;
    }
}
