/*
 * Starts the explorer application and runs it to shutdown, handling failures throughout. Main
 * registers the crash handlers, checks the stored preferences and runs MainInternal, which shows
 * the explorer form. Workspace changes run Startup. Startup builds a topology, either simulated
 * from a configuration file or from the local and remote systems, then boots it and enables the
 * web server. Unexpected exceptions go through ShowInternalFailureMessage. For AppDomain failures,
 * its result decides whether the process restarts itself once with "/restart". The shared
 * _explorerForm field links these paths; it is null before the form exists and after it closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.AppCenter.Analytics;
using Melbenex.Configuration;
using Melbenex.Configuration.UI;
using Melbenex.Diagnostics;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.UI;
using Melbenex.Tam.UI.Explorer.Properties;
using Melbenex.Telemetry;
using Melbenex.TriaLink.Adapter;
using Melbenex.Windows.Forms;
using Settings = Melbenex.Tam.UI.Explorer.Properties.Settings;
using ConfigurationException = System.Configuration.ConfigurationException;

namespace Melbenex.Tam.UI
{
    static class Program
    {
        #region Private Fields

        /// <summary>
        /// The main form that every path here reaches through; set in MainInternal and cleared in
        /// FormClosed, so crash handlers read it with null-conditional access.
        /// </summary>
        static TamSystemExplorer _explorerForm;
        /// <summary>
        /// Set while a failure report is being shown, so a second failure raised meanwhile is only
        /// logged rather than opening another dialog.
        /// </summary>
        static bool _failureReportPending;
        /// <summary>
        /// Set when the first close was cancelled to wait for the observer disconnect, so the Close
        /// issued afterwards is let through instead of deferred again.
        /// </summary>
        static bool _closing;

        #endregion

        //---------------------------------------------------------------------------
        #region Private Methods

        static IEnumerable<IGrouping<Uri, ITriaLinkAdapter>> CreateSimulatedTriaLinkAdapters(TamTopologyConfiguration configuration)
        {
            return SimulationFactory.FromConfiguration(configuration);
        }

        /// <summary>
        /// Signature matches Action&lt;Exception, string, bool, bool&gt; so the fatal path can
        /// marshal it to the UI thread through Invoke.
        /// </summary>
        static void ShowFailureMessage(Exception failure, string title, bool fatal = false, bool suppressLog = false)
        {
            _explorerForm.ShowFailure(title, failure, fatal, suppressLog);
        }

        /// <summary>
        /// Returns true when the fatal message box was shown, otherwise the report dialog's result;
        /// the AppDomain handler uses this value to decide whether to restart.
        /// </summary>
        internal static bool ShowInternalFailureMessage(Exception failure, bool recoverable, CrashReportStatus reportStatus = CrashReportStatus.NotReported)
        {
            Log.Inform("TAM Software " + TamSystemExplorer.GetVersion());
            // Reentrancy guard: a failure raised while another report is pending is logged only,
            // and returns false, so that path never triggers a restart.
            if (!_failureReportPending)
            {
                _failureReportPending = true;
                Log.Yell(failure);
                var result = ShowCore();
                _failureReportPending = false;
                return result;
            }
            else
            {
                Log.Yell(failure);
                return false;
            }

            // Both branches clear _failureReportPending themselves, and the caller clears it again
            // after the result returns.
            bool ShowCore()
            {
                // Any automatically reported failure, or out-of-memory on a 32-bit OS, gets the
                // fatal message box instead of the report dialog.
                if (reportStatus != CrashReportStatus.NotReported || failure is OutOfMemoryException && !Environment.Is64BitOperatingSystem)
                {
                    Exception wrapper;
                    // True only when the failure was reported in an earlier session; passed as
                    // suppressLog to the form.
                    var restarted = reportStatus == CrashReportStatus.ReportedFromPreviousSession;
                    if (failure is OutOfMemoryException && !Environment.Is64BitOperatingSystem)
                    {
                        wrapper = new Exception(failure.FullMessage() + Environment.NewLine + Environment.NewLine + "This failure might not occur on a 64-bit operating system.");
                    }
                    else
                    {
                        var restartReason = restarted ? " and the application has been restarted" : "";
                        wrapper = new Exception("An automatically reported unexpected error occurred" + restartReason + ".", failure);
                    }
                    var executableName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                    var nameWithInternalErrorStatus = executableName + ": Internal Error";
                    // Only a non-recoverable failure on a non-UI thread is marshalled; Invoke
                    // blocks this thread until the message has been shown.
                    if ((_explorerForm?.InvokeRequired ?? false) && !recoverable)
                    {
                        _explorerForm.Invoke(new Action<Exception, string, bool, bool>(ShowFailureMessage), wrapper, nameWithInternalErrorStatus, true, restarted);
                    }
                    else
                    {
                        ShowFailureMessage(wrapper, nameWithInternalErrorStatus, true, restarted);
                    }
                    _failureReportPending = false;
                    return true;
                }
                var shown = LogViewer.ShowReportFailureDialog(_explorerForm, failure, recoverable);
                _failureReportPending = false;
                return shown;
            }
        }

        /// <summary>
        /// Exits the application and starts it again with the same arguments plus "/restart". For
        /// example, arguments ["app.exe", "a b"] become "\"a b\" /restart". An instance that was
        /// itself started with "/restart" (exact, case-sensitive match) does not start another, so
        /// a repeating failure cannot loop.
        /// </summary>
        static void RestartOnce()
        {
            var args = Environment.GetCommandLineArgs();
            var sb = new StringBuilder();
            for (var i = 1; i < args.Length; i++)
            {
                sb.Append('"');
                sb.Append(args[i]);
                sb.Append("\" ");
            }
            sb.Append("/restart");
            var info = Process.GetCurrentProcess().StartInfo;
            info.FileName = Application.ExecutablePath;
            info.Arguments = sb.ToString();
            Application.Exit();
            // Application.Exit runs first, so the new process is only launched after the message
            // loops have been asked to close.
            if (!args.Contains("/restart"))
            {
                Process.Start(info);
            }
        }

        /// <summary>
        /// Non-Exception throw objects are wrapped in a TamException so reporting always has an
        /// Exception. restart starts true: a silent telemetry report restarts without any dialog,
        /// otherwise the dialog's result decides. The finally blocks kill the topology, flush and
        /// shut down the log, then restart, even if reporting itself throws.
        /// </summary>
        static void OnAppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            if (exception is null)
            {
                exception = e.ExceptionObject != null ? new TamException(e.ExceptionObject.ToString()) : new TamException("Failure with no available information related to it.");
            }
            var restart = true;
            try
            {
                if (TelemetrySettings.Instance.ReportFailure(exception, true) == TelemetryCrashFeedback.Silent)
                {
                    restart = true;
                    return;
                }
                restart = ShowInternalFailureMessage(exception, false);
            }
            finally
            {
                // Nested try so that a failing Kill still lets the log flush and the restart run.
                try
                {
                    _explorerForm?.Topology?.Kill();
                }
                finally
                {
                    Log.Flush();
                    Log.Shutdown();
                    if (restart)
                    {
                        RestartOnce();
                    }
                }
            }
        }

        /// <summary>
        /// UI-thread exceptions are treated as recoverable. When telemetry reports them silently,
        /// they are marked Reported, which routes them to the fatal message box instead of the
        /// report dialog.
        /// </summary>
        static void OnApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowInternalFailureMessage(e.Exception, true, TelemetrySettings.Instance.ReportFailure(e.Exception) == TelemetryCrashFeedback.Silent ? CrashReportStatus.Reported : CrashReportStatus.NotReported);
        }

        /// <summary>
        /// Runs on a thread-pool thread from CreateAndBootSystems. Simulation is chosen by a
        /// "/simulate" argument (any case) or the IsSimulated preference. Otherwise the local
        /// system and the remote systems are each attempted even if the other fails.
        /// </summary>
        static void CreateSystems(TamTopology topology)
        {
            // Simulation requested?
            if (Environment.GetCommandLineArgs().Any(arg => string.Compare(arg, "/simulate", StringComparison.OrdinalIgnoreCase) == 0) || Settings.Instance.IsSimulated)
            {
                using (var deserializer = new Deserializer { TamReference = topology })
                {
                    // A configuration named on the command line overrides the preference; a null
                    // or empty path fails File.Exists and is reported by the else branch with its
                    // own message.
                    var configurationPath = Workspace.ConfigurationFromCommandLine ?? TamTopologyConfiguration.TamConfigurationPath;
                    if (File.Exists(configurationPath))
                    {
                        var errors = deserializer.Load(configurationPath);
                        if (errors.Errors != null)
                        {
                            throw new TamException(errors.ToString());
                        }
                        // The count before connecting lets the code detect that the configuration
                        // produced no simulated system at all.
                        var systemCount = topology.Systems.Count;
                        foreach (var adapter in CreateSimulatedTriaLinkAdapters(deserializer.Configuration))
                        {
                            try
                            {
                                // Each group connects all the adapters sharing one Uri key in a
                                // single ConnectTo call.
                                topology.ConnectTo(adapter.Key, adapter.ToArray());
                            }
                            catch (NotSupportedException ex)
                            {
                                throw new TamException("Could not create a simulated adapter.", ex);
                            }
                        }
                        if (topology.Systems.Count == systemCount)
                        {
                            throw new TamException("No simulated adapters built from configuration " + configurationPath + ".");
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(configurationPath))
                        {
                            throw new TamException("A TAM configuration is needed specifying the simulated system. Please set the Startup | TAM configuration file preference and restart the application.");
                        }
                        throw new TamException("Cannot start simulation. TAM configuration " + configurationPath + " not found.");
                    }
                }
                return;
            }
            // Active adapters needed to build systems
            var failures = new List<TamException>();
            try
            {
                topology.AddLocalSystem();
            }
            catch (TamException exc)
            {
                failures.Add(exc);
            }
            try
            {
                topology.ConnectToRemoteSystems();
            }
            catch (TamException exc)
            {
                failures.Add(exc);
            }
            // Collected failures are handed to ThrowCombined with a factory that wraps them as
            // "Startup failed.".
            failures.ThrowCombined(combinedEx => new TamException("Startup failed.", combinedEx));
        }

        /// <summary>
        /// The new topology is installed on the form before the old one is disposed. Disposal waits
        /// for the software observer to disconnect, with a splash shown only if the wait is not
        /// already complete. A TamException from system creation or the web server is shown but
        /// does not stop the remaining steps.
        /// </summary>
        static async Task CreateAndBootSystems()
        {
            var oldTopology = _explorerForm.Topology;
            var topology = new TamTopology(null);
            _explorerForm.Topology = topology;
            if (oldTopology != null)
            {
                var disconnectTask = oldTopology.WaitForSoftwareObserverDisconnectAsync();
                if (!disconnectTask.IsCompleted)
                {
                    _explorerForm.Explorer.TreeView.ShowSplash("Waiting for software observer to disconnect…");
                    // ConfigureAwait(false) means the code after this point may run off the UI
                    // thread.
                    await disconnectTask.ConfigureAwait(false);
                    _explorerForm.Explorer.TreeView.ShowSplash("Starting…");
                }
                oldTopology.Dispose();
            }

            try
            {
                // wait for connections
                await Task.Run(() => CreateSystems(topology)).ConfigureAwait(false);
            }
            catch (TamException exc)
            {
                ShowFailureMessage(exc, "Startup Failure");
            }

            // Do not list unconnected remote systems
            if (topology.Systems.Count > 1)
            {
                // Iterates over a copy because Disconnect removes entries from topology.Systems.
                // With only one system, it is kept even when it has no adapters.
                foreach (var system in new List<TamSystem>(topology.Systems))
                {
                    if (system.Adapters.Count == 0)
                    {
                        topology.Disconnect(system.Address);
                    }
                }
            }
            // Boot
            var bootMode = Settings.Instance.BootMode;
            // A BootException is ignored here.
            try
            {
                await _explorerForm.BootAsync(bootMode, true).ConfigureAwait(false);
            }
            catch (BootException)
            {
            }
            catch (ObjectDisposedException exc)
            {
                Log.Complain(exc);
            }
            // Access to web server
            if (!Settings.Instance.DisableEot)
            {
                try
                {
                    await topology.EnableWebServerAsync().ConfigureAwait(false);
                }
                catch (TamException exc)
                {
                    ShowFailureMessage(exc, "Startup Failure");
                }
            }
        }

        /// <summary>
        /// Takes a snapshot of the form so a concurrent close setting _explorerForm to null does
        /// not affect this run. HideSplash is reached only when boot succeeds or ends with one of
        /// the two swallowed exceptions; any other exception skips it.
        /// </summary>
        static async Task Startup()
        {
            var explorer = _explorerForm;
            if (explorer != null)
            {
                // show splash immediately (may even be created by the tree view internally)
                explorer.Explorer.TreeView.ShowSplash("Starting…");
                try
                {
                    await CreateAndBootSystems().ConfigureAwait(false);
                }
                catch (BootException)
                {
                }
                catch (ObjectDisposedException exc)
                {
                    Log.Complain(exc);
                }
                explorer.Explorer.TreeView.HideSplash();
            }
        }

        /// <summary>
        /// Runs a full startup again with a fresh topology whenever a workspace change is not
        /// cancelled.
        /// </summary>
        static async void OnWorkspaceChanged(object sender, WorkspaceEventArgs args)
        {
            // restart
            if (!args.Canceled)
            {
                await Startup().ConfigureAwait(false);
            }
        }

        static void MainInternal()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // force initialization of class Dispatcher
            Application.DoEvents();

            // Watch for workspace state changes.
            Workspace.Changed += OnWorkspaceChanged;

            // The form is created after the workspace handler is attached, so a change raised
            // while the form is loading is not missed.
            _explorerForm = new TamSystemExplorer();
            var explorer = _explorerForm;
            explorer.Load += (sender, args) =>
            {
                // Only the first ordinary close with a pending observer disconnect is deferred;
                // Windows shutdown is never delayed. The close is cancelled, the splash shows
                // during the wait, and Close is posted again through BeginInvoke. BeginInvoke is
                // needed because the continuation may run off the UI thread after
                // ConfigureAwait(false).
                explorer.FormClosing += async (e, a) =>
                {
                    if (!a.Cancel && a.CloseReason != CloseReason.WindowsShutDown && !_closing)
                    {
                        var disconnectTask = explorer.Topology?.WaitForSoftwareObserverDisconnectAsync() ?? Task.CompletedTask;
                        if (!disconnectTask.IsCompleted)
                        {
                            a.Cancel = true;
                            _closing = true;
                            explorer.Explorer.TreeView.ShowSplash("Waiting for software observer to disconnect…");
                            await disconnectTask.ConfigureAwait(false);
                            explorer.Explorer.TreeView.ShowSplash("Shutting down…");
                            explorer.BeginInvoke(new Action(explorer.Close));
                        }
                    }
                };
                explorer.FormClosed += (e, a) =>
                {
                    // The topology is detached from the form first, then disposed on its own
                    // thread. The UI thread keeps pumping messages every 10 ms until disposal
                    // finishes.
                    var stopwatch = Stopwatch.StartNew();
                    var topology = explorer.Topology;
                    if (topology != null)
                    {
                        explorer.Topology = null;
                        var disposeThread = new Thread(topology.Dispose);
                        disposeThread.Start();
                        while (!disposeThread.Join(10))
                        {
                            Application.DoEvents();
                        }
                    }
                    _explorerForm = null;
                    // Rounds the disposal time to the nearest half second: 1.3 s gives 2.6, which
                    // rounds to 3, so "1.5" is sent. The invariant culture keeps "." as the
                    // decimal separator.
                    var disposalDuration = (Math.Round(stopwatch.Elapsed.TotalSeconds * 2) / 2).ToString(CultureInfo.InvariantCulture);
                    Analytics.TrackEvent("Shutdown", new Dictionary<string, string> {
                        { "Reason", a.CloseReason.ToString() },
                        { "DisposalDuration", disposalDuration },
                    });
                };
            };
            // Blocks until the explorer form closes; the close handlers above have run by the time
            // it returns.
            Application.Run(explorer);
            // Windows left open, such as Data Viewers, are disposed before the runtime finalizes them at
            // exit: under Mono a finalized tool strip host disposes its control (the scope's LED) while
            // that control's double buffer is finalized too (NullReferenceException, restart).
            foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        #endregion

        //---------------------------------------------------------------------------
        #region Main Method

        [STAThread]
        static void Main()
        {
            // register before creating explorerForm
            Application.ThreadException += OnApplicationThreadException;
            // Both handlers are attached before any preference or form code runs, so failures
            // there are reported too.
            AppDomain.CurrentDomain.UnhandledException += OnAppDomainUnhandledException;
            // Constructing the handler may throw ConfigurationException directly or wrapped in a
            // TargetInvocationException; either case leads to a single restart.
            InvalidPreferenceHandler settingsChangeHandler;
            try
            {
                settingsChangeHandler = new InvalidPreferenceHandler();
            }
            catch (ConfigurationException)
            {
                // try deleting preferences again
                RestartOnce();
                return;
            }
            catch (TargetInvocationException exception)
            {
                if (exception.InnerException is ConfigurationException)
                {
                    // try deleting preferences again
                    RestartOnce();
                    return;
                }
                // Other reflection failures propagate to the unhandled-exception handler.
                throw;
            }
            catch (IOException exception)
            {
                // An IOException ends the application after this message, without a restart.
                MessageBox.Show("Failed to delete corrupted configuration. " + exception.FullMessage(), "Startup Failure", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // The preference handler stays alive for the whole UI session and is disposed before
            // the log is shut down.
            using (settingsChangeHandler)
            {
                MainInternal();
            }
            Log.Shutdown();
        }

        #endregion
    }
}
