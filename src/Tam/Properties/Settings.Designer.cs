using System;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Tam")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase, Melbenex.Configuration.ICorrectableSettings, Melbenex.Configuration.IApplicationSettings, Melbenex.Configuration.IPreferences {
        
        private static int _initialized;

        private Settings() {
        }

        public static Settings Instance {
            get {
                if (System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
                    Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                }
                return defaultInstance;
            }
        }

        public System.Threading.Tasks.Task RunInParallelWhenEnabled(System.Action action) {
            if (DisableParallelBooting) {
                action();
                return System.Threading.Tasks.Task.CompletedTask;
            }
            else {
                return System.Threading.Tasks.Task.Run(action);
            }
        }

        public void RunInParallelWhenEnabled<T>(System.Collections.Generic.IEnumerable<T> enumerable, System.Action<T> action) {
            if (DisableParallelBooting) {
                foreach (var each in enumerable)
                    action(each);
            }
            else {
                System.Threading.Tasks.Task.WhenAll(enumerable.Select(item => System.Threading.Tasks.Task.Run(() => action(item)))).GetAwaiter().GetResult();
            }
        }

        public void Correct(Melbenex.Configuration.InvalidSettingEventArgs args) {
            InvalidSettingDetected?.Invoke(this, args);
        }

        public event EventHandler<Melbenex.Configuration.InvalidSettingEventArgs>? InvalidSettingDetected;

        System.Collections.Generic.IEnumerable<Melbenex.Configuration.SettingsPreferenceDescriptor> Melbenex.Configuration.IPreferences.Preferences {
            get {
                const string startingGroup = "Startup";

                var preferences = new List<Melbenex.Configuration.SettingsPreferenceDescriptor>() {
                    new Melbenex.Configuration.Preference(this, nameof(AcquireAdapters), "Acquired adapters", startingGroup),
                    new Melbenex.Configuration.Preference(this, nameof(TriaLinkRoleAtStartup), "Adapter role", startingGroup),
                    new Melbenex.Configuration.Preference(this, nameof(TamConfigurationPath), "TAM configuration file", startingGroup, "Melbenex.Tam.UI.Design."
                        + "WorkspaceRelativeArtifactFileNameEditor" + "`1[[" + typeof(Melbenex.Tam.Configuration.ITamConfigurationNode).AssemblyQualifiedName + "]], Tam.UI", false),
                    new Melbenex.Configuration.Preference(this, nameof(RemoteHost), "Remote host selector", startingGroup),
                };

                if (Melbenex.Configuration.Preference.ShowAdvancedContent) {
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(TriaLinkAsynchronousSerialPortName), "Asynchronous serial port (advanced)", startingGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(TriaLinkIsochronousSerialPortName), "Isochronous serial port (advanced)", startingGroup));
                }
                if (Melbenex.Configuration.Preference.ShowAdvancedContent) {
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(StationBootResponseWait), "Station boot response timeout (advanced)", startingGroup));

                    const string communicationGroup = "Communication (advanced)";

                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(LogTraffic), "Log Tria-Link traffic", communicationGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(DefaultSerialResponseTimeout), "Default serial response timeout", communicationGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(OutOfOrderHorizon), "Out-of-order packet horizon", communicationGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(EotHttpPort), "Ethernet over Tria-Link HTTP proxy port", communicationGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(AppHttpStartPort), "App web-service port", communicationGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(UdpHolePunchingTime), "UDP hole punching time", communicationGroup));

                    const string behaviorGroup = "Behavior (advanced)";

                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(DisableMachineRelatedAddressing), "Disable machine related addressing", behaviorGroup));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(SoftwareObserver), "Enable Software Observer (advanced)", startingGroup));
                }
                return preferences;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The path to the TAM configuration file to load on startup, relative to the configura" +
            "tion directory within the Melbenex workspace. An absolute path is allowed. No conf" +
            "iguration will be loaded if the file does not exist.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TamConfigurationPath {
            get {
                return ((string)(this["TamConfigurationPath"]));
            }
            set {
                this["TamConfigurationPath"] = value;
            }
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the maximum number of error messages to show to the user in case of a multiva" +
            "lued failure.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int MaximumErrorMessageEntries {
            get {
                return ((int)(this["MaximumErrorMessageEntries"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the paths relative to the application startup directory where modules are fo" +
            "und.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tam.Modules.dll;RC")]
        public string ModulePath {
            get {
                return ((string)(this["ModulePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets a value whether the configuration mechanism checks assembly build numbers.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfigurationMatchesAssemblyVersions {
            get {
                return ((bool)(this["ConfigurationMatchesAssemblyVersions"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The maximal duration, in milliseconds, to wait for a station response during bootin" +
            "g. You must restart the application for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int StationBootResponseWait {
            get {
                return ((int)(this["StationBootResponseWait"]));
            }
            set {
                this["StationBootResponseWait"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The full name (p.e. COM1) of the serial port used for asynchronous Tria-Link commu" +
            "nication. You must restart the application for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TriaLinkAsynchronousSerialPortName {
            get {
                return ((string)(this["TriaLinkAsynchronousSerialPortName"]));
            }
            set {
                this["TriaLinkAsynchronousSerialPortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The full name (p.e. COM1) of the serial port used for isochronous Tria-Link commun" +
            "ication. If you specify a port, you must also specify a port for the asynchronous" +
            " serial port name. You must restart the application for the changes to take effec" +
            "t.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TriaLinkIsochronousSerialPortName {
            get {
                return ((string)(this["TriaLinkIsochronousSerialPortName"]));
            }
            set {
                this["TriaLinkIsochronousSerialPortName"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the serial handshake used for PALbus communication.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RequestToSend")]
        public global::System.IO.Ports.Handshake PalBusHandshake {
            get {
                return ((global::System.IO.Ports.Handshake)(this["PalBusHandshake"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets a value indicating whether to request all slave devices of a PALbus system to" +
            " restart.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RestartPalSlavesOnBoot {
            get {
                return ((bool)(this["RestartPalSlavesOnBoot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets an array of user defined product types.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfProductType xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public Melbenex.TriaLink.ProductTypeConfiguration[] UserProductTypes {
            get {
                return ((Melbenex.TriaLink.ProductTypeConfiguration[])(this["UserProductTypes"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Indicates whether to allow partial download of firmware files containing firmware " +
            "for different updatable nodes.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowPartialFirmwareDownload {
            get {
                return ((bool)(this["AllowPartialFirmwareDownload"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the number of persistable periphery registers.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int PersistentPeripheryRegisterCount {
            get {
                return ((int)(this["PersistentPeripheryRegisterCount"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("How the Tria-Link adapters should be configured at startup. You must restart for the" +
            " changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Untouched")]
        public Melbenex.TriaLink.Adapter.TriaLinkRole TriaLinkRoleAtStartup {
            get {
                return ((Melbenex.TriaLink.Adapter.TriaLinkRole)(this["TriaLinkRoleAtStartup"]));
            }
            set {
                this["TriaLinkRoleAtStartup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The Tria-Link adapter data link layers to support.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All")]
        public Melbenex.TriaLink.Adapter.DataLinkLayers AcquireAdapters {
            get {
                return ((Melbenex.TriaLink.Adapter.DataLinkLayers)(this["AcquireAdapters"]));
            }
            set {
                this["AcquireAdapters"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The names of remote machines providing a Tria-Link, separated by semicolon. Set to " +
            "* or a zero based index in order to acquire all hosts (considering the acquired " +
            "adapters preference) in the local network or the network of the specified networ" +
            "k interface card, respectively. Note that only supported, connected NICs are cons" +
            "idered for the index. Configuring a remote connection does not cease the applicat" +
            "ion to aquire the adapters connected to the local host. You must restart the appl" +
            "ication or reload the workspace for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RemoteHost {
            get {
                return ((string)(this["RemoteHost"]));
            }
            set {
                this["RemoteHost"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The IP addresses, separated by semicolon, to which the search for Tria-Link Ethern" +
            "et hosts sends its discovery request through each network interface card. 255.25" +
            "5.255.255 reaches the whole local network.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.255")]
        public string DiscoveryAddresses {
            get {
                return ((string)(this["DiscoveryAddresses"]));
            }
            set {
                this["DiscoveryAddresses"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The maximal duration, in milliseconds, to wait for a response from serial interfac" +
            "es. You must restart the application for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int DefaultSerialResponseTimeout {
            get {
                return ((int)(this["DefaultSerialResponseTimeout"]));
            }
            set {
                this["DefaultSerialResponseTimeout"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the worst case time, in milliseconds, to program a flash sector.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public int FlashSectorEraseTimeout {
            get {
                return ((int)(this["FlashSectorEraseTimeout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets a value indicating whether a subscription can be created involving devices w" +
            "ith unsynchronized clocks.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowUnsynchronizedSubscriptions {
            get {
                return ((bool)(this["AllowUnsynchronizedSubscriptions"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to disable node addresses to be machine related. Set to True when working " +
            "with several machines of the same type in one topology.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableMachineRelatedAddressing {
            get {
                return ((bool)(this["DisableMachineRelatedAddressing"]));
            }
            set {
                this["DisableMachineRelatedAddressing"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to sequentially booting adapters and stations.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableParallelBooting {
            get {
                return ((bool)(this["DisableParallelBooting"]));
            }
            set {
                this["DisableParallelBooting"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the average time, in milliseconds, to program a flash sector.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        public int FlashSectorEraseTime {
            get {
                return ((int)(this["FlashSectorEraseTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the number of times the endpoint 1 listener shall re-query the attached endpo" +
            "ints even if there are not currently open sessions.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int EndpointListenerIdleCount {
            get {
                return ((int)(this["EndpointListenerIdleCount"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Indicates whether products may replace other products of different type.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SupportCompliantProductTypes {
            get {
                return ((bool)(this["SupportCompliantProductTypes"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Indicates whether adapters provide a connection to other applications, and the sys" +
            "tem will attempt a connection to Tria-Link adapters by means of existing applicat" +
            "ions if it fails to directly connect to hardware. You must restart for the change" +
            "s to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SoftwareObserver {
            get {
                return ((bool)(this["SoftwareObserver"]));
            }
            set {
                this["SoftwareObserver"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to log Tria-Link protocol datagrams. Setting this to true might lead to de" +
            "graded performance. You must restart the application for the changes to take effe" +
            "ct.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogTraffic {
            get {
                return ((bool)(this["LogTraffic"]));
            }
            set {
                this["LogTraffic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The maximum duration a disordered packet may be delayed without being dropped. Th" +
            "is is only relevant for channels which cannot guarantee the original sequence of" +
            " sent packets. This value also defines the delay occurring if any data is lost. S" +
            "etting this too high causes high memory consumption or out-of-memory conditions.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:01")]
        public global::System.TimeSpan OutOfOrderHorizon {
            get {
                return ((global::System.TimeSpan)(this["OutOfOrderHorizon"]));
            }
            set {
                this["OutOfOrderHorizon"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to synchronize IP tunneling frames to a host.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EotDisableFrameSync {
            get {
                return ((bool)(this["EotDisableFrameSync"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to hide other adapters in the Tria-Link.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HideAdapterStations {
            get {
                return ((bool)(this["HideAdapterStations"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The HTTP proxy port for device web-services tunneled over Tria-Link.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6300")]
        public ushort EotHttpPort {
            get {
                return ((ushort)(this["EotHttpPort"]));
            }
            set {
                this["EotHttpPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("The port to expose web services for this application. This will be increased for" +
            " side-by-side running apps.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6301")]
        public ushort AppHttpStartPort {
            get {
                return ((ushort)(this["AppHttpStartPort"]));
            }
            set {
                this["AppHttpStartPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("How often to perform UDP hole punching in order to allow the opposite direction th" +
            "rough the firewall. Setting this to zero or less disables the feature. As a conse" +
            "quence, a firewall rule is likely to be required. You must restart the applicatio" +
            "n for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:03")]
        public global::System.TimeSpan UdpHolePunchingTime {
            get {
                return ((global::System.TimeSpan)(this["UdpHolePunchingTime"]));
            }
            set {
                this["UdpHolePunchingTime"] = value;
            }
        }
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        event global::System.Configuration.SettingsSavingEventHandler Melbenex.Configuration.IApplicationSettings.SettingsSaving {
            add {
                base.SettingsSaving += value;
            }
            remove {
                base.SettingsSaving -= value;
            }
        }
        
        void Melbenex.Configuration.IApplicationSettings.Reset() {
            base.Reset();
        }
        
        void Melbenex.Configuration.IApplicationSettings.Reload() {
            base.Reload();
        }
    }
}
