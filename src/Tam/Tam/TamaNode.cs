/*
 * Manages the Tama program of one device. It owns an asynchronous and an isochronous
 * TamaVirtualMachine, an unverified assembly prepared for download and a verified assembly
 * describing what the device is taken to run. Setting a path or code replaces only the unverified
 * assembly and raises ModifiedChanged. A download, either blocking through DoDownload or on a
 * BackgroundWorker through DoDownloadAsync, stops and dismisses the current code, writes the new
 * words into DownloadTarget, verifies them, initializes both machines and only then promotes the
 * assembly to verified. Commands to the machines go through ControlTama, which sends one TriaLink
 * request and decodes which machine failed.
 */
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam
{
    public sealed class TamaNode : TamNodeComposite<ITamDevice, TamaVirtualMachine>, ITamDeviceComponent, ITamNode
    {
        private readonly BackgroundWorker _backgroundWorker;
        private const string TamaManagerName = "Tama Manager";

        /// <summary>
        /// Device is assigned first because the TamaVirtualMachine constructors look up their
        /// registers through it; the placeholder assemblies built below return before reading
        /// DownloadTarget, which is why it can be assigned last.
        /// </summary>
        internal TamaNode([NotNull] TamDevice device, EditorBrowsableState browsableState) : base(device, TamaManagerName, browsableState, false) {
            Device = device ?? throw new ArgumentNullException(nameof(device));

            AsynchronousVM = new TamaVirtualMachine(this, "AsynchronousTamaVM", TamaVirtualMachineType.Asynchronous);
            IsochronousVM = new TamaVirtualMachine(this, "IsochronousTamaVM", TamaVirtualMachineType.Isochronous);
            AddChild(AsynchronousVM);
            AddChild(IsochronousVM);

            UnverifiedAssembly = new TamaAssembly(this, false);
            bool hasCode;
            try
            {
                // A nonzero asynchronous machine state is taken to mean code is already loaded,
                // and a rejected read counts as no code; hasCode only changes the placeholder's
                // Path label.
                hasCode = AsynchronousVM.StateRegister.Read() != 0;
            }
            catch (CommandRejectedException)
            {
                hasCode = false;
            }
            _verifiedAssembly = new TamaAssembly(this, hasCode);

            // Progress reporting must be switched on, otherwise BackgroundWorker.ReportProgress
            // throws InvalidOperationException.
            _backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            _backgroundWorker.DoWork += DoDownload;
            _backgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            _backgroundWorker.ProgressChanged += OnProgressChanged;

            DownloadTarget = device.Reg.TamaDownloadTarget ?? throw new TamException("Device must expose a region to place Tama programs.");
        }

        /// <summary>
        /// Tracks the download phase with the current thread as owner; BeginDownload,
        /// CompleteDownload and AbortDownload bracket each download.
        /// </summary>
        private readonly TamaNodeStateMachine _stateMachine = new TamaNodeStateMachine();

        [Browsable(false)]
        public bool IsBusy => _stateMachine.State == TamaNodeState.Downloading || _backgroundWorker.IsBusy;

        /// <summary>
        /// Compares the summary texts, not the data. Right after construction both assemblies
        /// report "No Tama assembly", so the node is not modified even when the device holds code
        /// of unknown origin. A file rewritten since it was loaded changes the modified time and
        /// counts as a change.
        /// </summary>
        [Browsable(false)]
        public bool IsModified => _verifiedAssembly.DownloadInfo != UnverifiedAssembly.DownloadInfo;

        /// <summary>
        /// Event raised, when the program loaded into the Tama virtual machine has
        /// been modified.
        /// </summary>
        public event EventHandler ModifiedChanged;

        public event ProgressChangedEventHandler DownloadProgressChanged;

        public event RunWorkerCompletedEventHandler DownloadCompleted;

        /// <summary>
        /// While the worker runs, progress goes through BackgroundWorker.ReportProgress, so
        /// ProgressChanged is raised on the thread that started the worker when it has a
        /// synchronization context; in a blocking DoDownload the event is raised directly on the
        /// calling thread.
        /// </summary>
        private void ReportProgress(Int32 percentProgress, Object userState)
        {
            if (_backgroundWorker.IsBusy)
            {
                _backgroundWorker.ReportProgress(percentProgress, userState);
            }
            else
            {
                OnProgressChanged(this, new ProgressChangedEventArgs(percentProgress, userState));
            }
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e) => DownloadProgressChanged?.Invoke(this, e);

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => DownloadCompleted?.Invoke(this, e);

        private void OnModifiedChanged() => ModifiedChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Runs DoDownload on the worker; calling again before it finishes makes RunWorkerAsync
        /// throw, and an exception from the download reaches DownloadCompleted through
        /// RunWorkerCompletedEventArgs.Error.
        /// </summary>
        public void DoDownloadAsync()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);

            _backgroundWorker.RunWorkerAsync();
        }

        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamaFile;

        [Browsable(false)]
        public override Image CustomImage => null;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing) DisposeCore();
            base.Dispose(disposing);
        }

        private Boolean _disposed;

        /// <summary>
        /// Guarded by _disposed, so a second Dispose does nothing; disposing the machines aborts
        /// their pending TAM requests.
        /// </summary>
        private void DisposeCore()
        {
            if (_disposed) return;
            _disposed = true;

            DisposeBackgroundWorker();

            IsochronousVM.Dispose();
            AsynchronousVM.Dispose();
        }

        [NotNull]
        internal Melbenex.Tam.Registers.TamArray<Int32> DownloadTarget { get; }

        [NotNull]
        internal TamDevice Device { get; }

        [Browsable(false)]
        ITamDevice ITamDeviceComponent.Device => Device;

        [Browsable(false)]
        public TamaVirtualMachine AsynchronousVM { get; }

        [Browsable(false)]
        public TamaVirtualMachine IsochronousVM { get; }

        [Browsable(false)]
        public TamaAssembly UnverifiedAssembly { get; private set; }

        [Category("Preparation")]
        [Description("The path of the Tama assembly file prepared for downloading.")]
        [DisplayName("Tama Assembly Path")]
        [Editor("Melbenex.Tam.UI.Design.WorkspaceArtifactFileNameEditor`1[[Melbenex.Tam.TamaNode,Tam]],Tam.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public String TamaAssemblyPath
        {
            get { return UnverifiedAssembly.Path; }
            set { SetTamaAssemblyPath(value, false); }
        }

        [Category("Behavior")]
        [Description("The path of the Tama assembly file currently loaded in the device.")]
        [DisplayName("Active Tama assembly")]
        [NonAdvanced]
        public String VerifiedTamaAssemblyPath => _verifiedAssembly.Path;

        [Category("Behavior")]
        [DisplayName("Code loaded")]
        [Description("Indicates whether a verified Tama assembly is present.")]
        [NonAdvanced]
        public bool HasCode
        {
            // Reads the device on every call; a timeout is logged and reported as no code, while
            // other failures propagate.
            get
            {
                try
                {
                    return AsynchronousVM.StateRegister.Read() > 0;
                }
                catch (TimeoutException timeoutException)
                {
                    Log.Complain("Tama: Could not determine whether an assembly is present.", timeoutException);
                    return false;
                }
            }
        }

        private void DisposeBackgroundWorker()
        {
            _backgroundWorker.Dispose();
        }

        /// <summary>
        /// Asks both machines to verify the first codeRangeLength words. Timeouts from an
        /// unresponsive device pass through unchanged; a rejected command is rewrapped with a hint
        /// about unsupported registers.
        /// </summary>
        private void VerifyCode(UInt16 codeRangeLength)
        {
            try
            {
                ControlTama(
                    TamaControlCommands.All,
                    TamaVMCommand.VerifyCode,
                    TamaVMCommand.VerifyCode,
                    codeRangeLength);
                return;
            }
            catch (TimeoutException)
            {
                // the device is unresponsive.
                throw;
            }
            catch (TamException tex)
            {
                throw new TamException("The Tama program cannot be executed on the device, most likely since it refers to registers which are unsupported on this specific device.", tex);
            }
        }

        /// <summary>
        /// Sends DismissCode to both machines with a zero code range.
        /// </summary>
        private void DismissCode()
        {
            ControlTama(TamaControlCommands.All, TamaVMCommand.DismissCode, TamaVMCommand.DismissCode, 0);
        }

        [NotNull]
        private TamaAssembly _verifiedAssembly;

        /// <summary>
        /// The new assembly is built, and so validated, before it replaces the old one, so a bad
        /// path throws and leaves UnverifiedAssembly as it was. ModifiedChanged fires only when the
        /// path text differs by ordinal comparison, so reloading the same path raises no event.
        /// </summary>
        internal void SetTamaAssemblyPath(string path, bool viaConfiguration = false)
        {
            lock (this)
            {
                var newAssembly = new TamaAssembly(this, path, viaConfiguration);
                bool differs = string.Compare(UnverifiedAssembly.Path, newAssembly.Path, StringComparison.Ordinal) != 0;
                UnverifiedAssembly = newAssembly;

                if (differs) OnModifiedChanged();
            }
        }

        /// <summary>
        /// Sets the Tama assembly path as given by the TAM configuration.
        /// </summary>
        internal void SetTamaAssemblyPathFromConfiguration(string path)
        {
            SetTamaAssemblyPath(path, true);
        }

        /// <summary>
        /// Sends one control request to either or both machines, waits for the response and
        /// deactivates the session. Link failures and a missing response are reported as
        /// TimeoutException; a response whose flags differ from the requested ones becomes a
        /// TamException naming each machine that failed.
        /// </summary>
        internal void ControlTama(TamaControlCommands commands,
            TamaVMCommand isochronousTamaVMCommand,
            TamaVMCommand asynchronousTamaVMCommand,
            UInt16 codeRangeLength)
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);

            ITamaControlSession session;

            var station = Device.Station.TriaLinkStation;

            try
            {
                session = station.Link.ControlTama(null, null, station, commands,
                    isochronousTamaVMCommand, asynchronousTamaVMCommand, codeRangeLength);
            }
            catch (TriaLinkException e)
            {
                throw new TimeoutException("Failed to control the Tama virtual machines.", e);
            }

            var success = session.WaitResponse();
            session.Deactivate();

            if (!success)
            {
                throw new TimeoutException("Failed to control the Tama virtual machines.", session, station);
            }

            var response = session.TamaControlResponse.TamaControlCommands;
            if (response != commands)
            {
                // Keeps the bits that were requested but are absent from the response; e.g. with
                // both flags requested and only the isochronous one echoed, only
                // ControlAsynchronousTamaVM remains.
                var failedCommand = (TamaControlCommands)((~((int)response)) & ((int)commands));
                var sb = new StringBuilder();
                if ((failedCommand & TamaControlCommands.ControlIsochronousTamaVM) != 0)
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                        "The isochronous VM failed to execute command {0}", isochronousTamaVMCommand);
                }
                if ((failedCommand & TamaControlCommands.ControlAsynchronousTamaVM) != 0)
                {
                    if (sb.Length > 0)
                    {
                        // Completes the word begun by the next format string: when both machines
                        // fail the text reads "The isochronous VM failed to execute command X, and
                        // the asynchronous VM failed to execute command Y."
                        sb.Append(", and t");
                    }
                    else
                    {
                        sb.Append('T');
                    }
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                        "he asynchronous VM failed to execute command {0}", asynchronousTamaVMCommand);
                }

                sb.Append('.');
                throw new TamException(sb.ToString());
            }
        }

        /// <summary>
        /// Installs configuration-embedded code as the unverified assembly; replacing code always
        /// raises ModifiedChanged, with no path comparison.
        /// </summary>
        internal void SetCode([NotNull]Int32[] binaryData, string referencePath)
        {
            if (binaryData == null) throw new ArgumentNullException(nameof(binaryData));

            UnverifiedAssembly = new TamaAssembly(this, binaryData, referencePath);
            OnModifiedChanged();
        }

        /// <summary>
        /// A file-backed assembly whose file changed or vanished is reloaded from the same path,
        /// and a vanished file makes the reload throw TamException; embedded and empty assemblies
        /// always count as current.
        /// </summary>
        public void SynchronizeTamaAssembly()
        {
            if (!UnverifiedAssembly.IsCurrent)
            {
                UnverifiedAssembly = new TamaAssembly(this, TamaAssemblyPath, false);
            }
        }

        /// <summary>
        /// Downloads the code to the device and starts it.
        /// </summary>
        /// <remarks><para>Warning: blocks until the process has ended.</para></remarks>
        public void DoDownload()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);

            DoDownload(this, new DoWorkEventArgs(null));
        }

        /// <summary>
        /// The empty path yields an empty unverified assembly, so the download below only dismisses
        /// the current code and records the empty assembly as verified.
        /// </summary>
        public void Dismiss()
        {
            TamaAssemblyPath = string.Empty;
            DoDownload();
        }


        /// <summary>
        /// Snapshots UnverifiedAssembly so that a concurrent path change cannot switch assemblies
        /// mid-download. The verified assembly is reset to a placeholder before any device access,
        /// so a failure never leaves the old program marked as verified.
        /// </summary>
        private void DoDownload(Object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (doWorkEventArgs == null)
                throw new ArgumentNullException(nameof(doWorkEventArgs));

            TamaAssembly unverifiedAssembly = UnverifiedAssembly;

            Object owner = Thread.CurrentThread;
            _stateMachine.BeginDownload(owner);
            // will throw if wrong, leave out the disposed tests in between
            _verifiedAssembly = new TamaAssembly(this, false);

            try
            {
                ReportProgress(10, "Dismissing the current Tama assembly.");

                TamaVirtualMachineState isoState = IsochronousVM.StateRegister.Read();
                TamaVirtualMachineState asyState = AsynchronousVM.StateRegister.Read();
                // Shutdown depends on both states: a running isochronous machine is disabled
                // first, then a running asynchronous one, before code is dismissed. With neither
                // running, code is dismissed only when both machines are in NoStack or Ready;
                // other combinations send nothing and rely on the check below.
                if (isoState == TamaVirtualMachineState.Operational)
                {
                    // iso VM is running, no matter whether async VM is running:
                    IsochronousVM.Disable();
                    if (asyState == TamaVirtualMachineState.Operational) AsynchronousVM.Disable();
                    DismissCode();
                }
                else if (asyState == TamaVirtualMachineState.Operational)
                {
                    // iso is in one of the other states, async is running:
                    AsynchronousVM.Disable();
                    DismissCode();
                }
                else if (isoState == TamaVirtualMachineState.NoStack || isoState == TamaVirtualMachineState.Ready)
                {
                    // with isoState irrelevant, async state is determined:
                    if (asyState == TamaVirtualMachineState.NoStack || asyState == TamaVirtualMachineState.Ready)
                        DismissCode();
                }
                // After dismissal both machines must read back state zero, otherwise the download
                // stops here.
                isoState = IsochronousVM.StateRegister.Read();
                asyState = AsynchronousVM.StateRegister.Read();
                if (isoState != 0 || asyState != 0)
                {
                    throw new TamException("Failed to dismiss the current Tama assembly in the Tama virtual machine.");
                }

                // With an empty assembly the dismissal is the whole job.
                if (unverifiedAssembly.IsEmpty)
                {
                    _verifiedAssembly = unverifiedAssembly;
                    ReportProgress(100, "Tama assembly dismissed.");
                    Log.Inform("Dismissed Tama program at {1}.", VerifiedTamaAssemblyPath, DownloadTarget.Address);
                }
                else
                {
                    int[] binaryData = unverifiedAssembly.GetBinaryData();

                    ReportProgress(20, "Downloading the Tama assembly.");

                    // download the new one
                    try
                    {
                        // Argument and TAM failures during the write are wrapped under one message
                        // so callers see a download failure.
                        DownloadTarget.Write(binaryData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new TamException(
                            "Failed to download the Tama assembly.", exception);
                    }
                    catch (TamException exception)
                    {
                        throw new TamException(
                            "Failed to download the Tama assembly.", exception);
                    }

                    ReportProgress(90, "Verifying and initializing Tama assembly.");

                    // verify and initialize the virtual machines
                    VerifyCode((ushort)binaryData.Length);
                    // Promoted as soon as verification passes and before initialization; a
                    // TamException from initializing resets it in the catch below.
                    _verifiedAssembly = unverifiedAssembly;

                    AsynchronousVM.Initialize();
                    IsochronousVM.Initialize();
                    ReportProgress(100, "Tama download completed and verified.");
                    Log.Inform("Downloaded Tama program from {0} to {1}.", VerifiedTamaAssemblyPath, DownloadTarget.Address);
                }
                _stateMachine.CompleteDownload(owner);
            }
            catch (TamException)
            {
                // After a TamException the device's content is unknown, so the verified assembly
                // falls back to the placeholder and the state machine records the abort before the
                // exception is rethrown.
                _verifiedAssembly = new TamaAssembly(this, false);
                _stateMachine.AbortDownload(owner);
                throw;
            }
            // always at the end, in case of exception from the event handler
            OnModifiedChanged();
        }

        ///<inheritdoc/>
        [Browsable(false)]
        public override Boolean CanEditName => false;

        /// <summary>
        /// The display name of the Tama manager.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public override String Name
        {
            get => TamaManagerName;
            set { throw new InvalidOperationException("Can't modify the name of the Tama manager"); }
        }

        /// <summary>
        /// The accessors ignore handlers because the name returned above never changes.
        /// </summary>
        event EventHandler ITamNode.NameChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Persists the node's settings through a TamaNodeConfiguration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed override Object CreateConfiguration(TamSerializer serializer)
            => new TamaNodeConfiguration(null, this, serializer);
    }   
}
