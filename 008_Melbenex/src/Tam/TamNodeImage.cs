namespace Melbenex.Tam {
    /// <summary>
    /// a type for predefined node images.
    /// </summary>
    public enum TamNodeImage {
        /// <summary>
        /// The null image.
        /// </summary>
        None = 0,

        /// <summary>
        /// The <see cref="Topology.TopologyNode{TParent}"/> image.
        /// </summary>
        TamTopology,

        /// <summary>
        /// The <see cref="System.Node{TParent}"/> image.
        /// </summary>
        TamSystem,

        /// <summary>
        /// The <see cref="Adapter.AdapterNode{TParent}"/> image.
        /// </summary>
        TamAdapter,

        /// <summary>
        /// The USB <see cref="Adapter.AdapterNode{TParent}"/> image.
        /// </summary>
        TamUsbAdapter,

        /// <summary>
        /// The <see cref="Link.LinkNode{TParent}"/> image.
        /// </summary>
        TamLink,

        /// <summary>
        /// The <see cref="Station.StationNode{TParent}"/> image.
        /// </summary>
        TamStation,

        /// <summary>
        /// A <see cref="Device.DeviceNode{TParent}"/> image.
        /// </summary>
        TamDevice,

        /// <summary>
        /// The <see cref="Drive.DriveNode{TParent}"/> image.
        /// </summary>
        TamDrive,

        /// <summary>
        /// The <see cref="DoubleDrive.DoubleDriveNode{TParent}"/> image.
        /// </summary>
        TamDoubleDrive,

        /// <summary>
        /// A <see cref="MonitorDevice.MonitorDeviceNode{TParent}"/> image.
        /// </summary>
        TamMonitorDevice,

        /// <summary>
        /// A <see cref="Register.CompositeRegisterNode"/> image.
        /// </summary>
        RegisterComposite,

        /// <summary>
        /// A <see cref="Register.CompositeRegisterNode"/> image containing TAM array images.
        /// </summary>
        RegisterComponentArray,

        /// <summary>
        /// A <see cref="Register.RegisterNode"/> image.
        /// </summary>
        TamRegister,

        /// <summary>
        /// The remaining values are numbered in sequence, so inserting or reordering entries shifts
        /// every value that follows.
        /// </summary>
        TamArray,

        Tama,

        TamaFile,

        TamModule,

        ModuleComponent,

        TamLinkObserver,

        RotaryEncoder,

        InputOutput,

        TamNetworkAdapter,

        TamSerialAdapter
    }
}
