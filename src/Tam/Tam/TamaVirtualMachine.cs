/*
 * Represents one of the two Tama virtual machines under a TamaNode, selected by
 * TamaVirtualMachineType. Its constructor fetches the machine's state, program state and program
 * command registers from the device's register set. Each command it sends goes through the parent
 * node's ControlTama with only this machine's control flag set and DoNothing for the other
 * machine. The enable and disable helpers read the state register before and after the command,
 * and the Transition event and the request-abort methods delegate to the device's state observer,
 * filtered by this machine's transition mask.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam
{
    public sealed class TamaVirtualMachine : ITamaNodeComponent, ITamNode<TamaNode>, ITamNode, ITamRequestSource, ITamRequestDestination
    {
        [Browsable(false)]
        public TamNodeImage PredefinedImage => TamNodeImage.Tama;

        [Browsable(false)]
        public Image CustomImage => null;

        private readonly EditorBrowsableState _browsableState;
        [Browsable(false)]
        public EditorBrowsableState BrowsableState => _browsableState;

        [Browsable(false)]
        public object Tag { get; set; }

        string ITamNode.DisplayName => Name;

        event EventHandler ITamNode.NameChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Browsing is fixed to Never, which hides the machine from property editors.
        /// </summary>
        internal TamaVirtualMachine(TamaNode tamaNode, string name, TamaVirtualMachineType machineType)
        {
            ParentTamaNode = tamaNode ?? throw new ArgumentNullException(nameof(tamaNode));
            _name = name ?? throw new ArgumentNullException(nameof(name));
            MachineType = machineType;
            _browsableState = EditorBrowsableState.Never;

            ITamReadonlyRegister<TamaVirtualMachineState> stateRegister;
            ITamRegister<int> programStateRegister;
            ITamRegister<int> programCommandRegister;
            try
            {
                // True picks the asynchronous machine's registers and false the isochronous ones;
                // lookup failures are rewrapped with this machine's name.
                tamaNode.Device.Reg.GetTamaAsyVmStates(
                    machineType == TamaVirtualMachineType.Asynchronous,
                    out stateRegister, out programStateRegister, out programCommandRegister);
            }
            catch (TamException exception)
            {
                throw new TamException("Could not find a register of the Tama virtual machine \"" + name + "\"", exception);                
            }

            // to find inconsistencies.
            if (stateRegister == null || programStateRegister == null || programCommandRegister == null)
            {
                throw new TamException("Wrong type for a register of the Tama virtual machine \"" + name + "\"");
            }

            StateRegister = stateRegister;
            ProgramStateRegister = programStateRegister;
            ProgramCommandRegister = programCommandRegister;
        }

        /// <summary>
        /// Disposing only aborts the pending TAM requests whose source is this machine.
        /// </summary>
        public void Dispose()
        {
            AbortTamRequests();
        }

        /// <summary>
        /// Chooses the state observer filter used by the Transition event; an unknown machine type
        /// throws.
        /// </summary>
        private TransitionMasks TamaVMTransitionMask
        {
            get
            {
                switch (MachineType)
                {
                    case TamaVirtualMachineType.Asynchronous:
                        return TransitionMasks.AsynchronousTamaProgram;

                    case TamaVirtualMachineType.Isochronous:
                        return TransitionMasks.IsochronousTamaProgram;

                    default:
                        throw new NotImplementedException("Internal error: unknown Tama virtual machine type");
                }
            }
        }

        [Browsable(false)]
        public TamaNode ParentTamaNode { get; }

        /// <summary>
        /// Gets the type of the Tama virtual machine.
        /// </summary>
        [Category("Tama")]
        [Description("The type of the Tama virtual machine.")]
        [DisplayName("Machine Type")]
        public TamaVirtualMachineType MachineType { get; }

        /// <summary>
        /// Gets the machine state register.
        /// </summary>
        [Browsable(false)]
        public ITamReadonlyRegister<TamaVirtualMachineState> StateRegister { get; }

        /// <summary>
        /// Gets the program state register.
        /// </summary>
        [Browsable(false)]
        public ITamRegister<int> ProgramStateRegister { get; }

        /// <summary>
        /// Gets the program command register.
        /// </summary>
        [Browsable(false)]
        public ITamRegister<int> ProgramCommandRegister { get; }
        
        /// <summary>
        /// Addresses only this machine: the control flag names it, its command fills its own slot
        /// and the other slot gets DoNothing; e.g. Disable on the isochronous machine sends
        /// ControlIsochronousTamaVM with (Disable, DoNothing).
        /// </summary>
        private void ControlTama(TamaVMCommand tamaVMCommand, UInt16 codeRangeLength)
        {
            switch (MachineType)
            {
                case TamaVirtualMachineType.Asynchronous:
                    ParentTamaNode.ControlTama(TamaControlCommands.ControlAsynchronousTamaVM,
                        TamaVMCommand.DoNothing,
                        tamaVMCommand,
                        codeRangeLength);
                    break;

                case TamaVirtualMachineType.Isochronous:
                    ParentTamaNode.ControlTama(TamaControlCommands.ControlIsochronousTamaVM,
                        tamaVMCommand,
                        TamaVMCommand.DoNothing,
                        codeRangeLength);
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.InvariantCulture,
                        "Internal error: unknown Tama virtual machine type \"{0}\"", MachineType));
            }
        }

        /// <summary>
        /// Initialize, Enable and Disable carry no code range, hence zero.
        /// </summary>
        public void Initialize()
        {
            ControlTama(TamaVMCommand.Initialize, 0);
        }

        public void Enable()
        {
            ControlTama(TamaVMCommand.Enable, 0);
        }

        public void Disable()
        {
            ControlTama(TamaVMCommand.Disable, 0);
        }

        /// <summary>
        /// Enables only from Ready. A machine already Operational passes without any command, while
        /// any other starting state, or an enable that does not reach Operational, throws
        /// TamException.
        /// </summary>
        public void EnableAndVerify()
        {
            TamaVirtualMachineState machineState = StateRegister.Read();

            if (machineState == TamaVirtualMachineState.Ready)
            {
                Enable();
            }

            machineState = StateRegister.Read();
            if (machineState != TamaVirtualMachineState.Operational)
            {
                throw new TamException("Failed to enable the Tama virtual machine.");
            }
        }

        /// <summary>
        /// Mirrors EnableAndVerify: it disables only from Operational and requires Ready
        /// afterwards, so a machine in NoStack fails.
        /// </summary>
        public void DisableAndVerify()
        {
            TamaVirtualMachineState machineState = StateRegister.Read();
 
            if (machineState == TamaVirtualMachineState.Operational)
            {
                Disable();
            }

            machineState = StateRegister.Read();
            if (machineState != TamaVirtualMachineState.Ready)
            {
                throw new TamException("Failed to disable the Tama virtual machine.");
            }
        }

        [Browsable(false)]
        public TamaNode ParentNode => ParentTamaNode;

        /// <summary>
        /// Gets a value indicating whether the <see cref="Name"/> of the tama virtual machine is editable.
        /// </summary>
        /// <remarks>Is always <c>false</c>.</remarks>
        [Browsable(false)]
        public bool CanEditName => false;

        private readonly string _name;

        [Category("TAM Node")]
        [Description("The display name of the Tama virtual machine.")]
        [ReadOnly(true)]
        public string Name
        {
            get { return _name; }
            set { throw new InvalidOperationException("Can't modify the name of a Tama virtual machine"); }
        }

        [Category("TAM Node")]
        [Description("A short description of the Tama virtual machine.")]
        [DisplayName("Short description")]
        public string ShortDescription => Name;

        [Browsable(false)]
        public string ShortDescriptionOrName => ShortDescription;

        /// <summary>
        /// Resolves the name as a relative URI against the parent's address, so standard Uri
        /// resolution applies: the name is appended when the parent address ends with a slash and
        /// replaces its last segment otherwise.
        /// </summary>
        [Browsable(false)]
        public Uri Address
        {
            get
            {
                var parent = ParentNode;
                if (parent != null) return new Uri(parent.Address, new Uri(Name, UriKind.Relative));
                return null;
            }
        }

        /// <summary>
        /// Searches the tree starting from this machine, using the shared FindNode routine.
        /// </summary>
        public ITamNode FindTamNode(Uri address) => TamNodeComposite<ITamNodeComposite, ITamNode>.FindNode(this, address);

        /// <summary>
        /// Serializes this single node to the given path; the serializer is disposed once saving
        /// ends.
        /// </summary>
        public void Save(string path)
        {
            using (var serializer = new TamSerializer(new ITamNode[] { this }))
            {
                serializer.Path = path;
                serializer.Save();
            }
        }

        /// <summary>
        /// Loading always starts at the tree's root, not at this machine.
        /// </summary>
        public void Load(string path) => TamEnumerable.NavigateToRoot(this).Load(path);

        [Browsable(false)]
        ITamNodeComposite ITamNode.ParentNode => ParentNode;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        object ITamNode.CreateConfiguration(TamSerializer serializer) => throw new NotSupportedException("The Tama virtual machine has no information that could be persisted.");

        /// <inheritdoc/>
        public event EventHandler<StateTransition> Transition
        {
            // Handlers are registered with the device's state observer under this machine's
            // transition mask.
            add => ParentTamaNode.Device.StateObserver.AddHandler(value, TamaVMTransitionMask);
            remove => ParentTamaNode.Device.StateObserver.RemoveHandler(value, TamaVMTransitionMask);
        }

        /// <inheritdoc/>
        public TamStation DestinationStation => ParentTamaNode.Device.Station;

        /// <inheritdoc/>
        public void AbortTamRequests()
        {
            // Aborts requests from this machine only, whereas AbortAllTamRequests calls the
            // observer's unfiltered variant.
            ParentTamaNode.Device.StateObserver.AbortTamRequests(this);
        }

        /// <inheritdoc/>
        public void AbortAllTamRequests()
        {
            ParentTamaNode.Device.StateObserver.AbortAllTamRequests();
        }
    }
}
