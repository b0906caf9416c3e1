/*
 * Maps encoder digital input configuration onto device registers. ReadConfiguration and
 * WriteConfiguration pick a register from EncoderDigitalInputRegister.Configs by index and pass
 * raw values through the inherited ReadRegister and WriteRegister, with reads wrapped in
 * InputConfigValue. ControlCount works out how many over-travel switches are in use by checking
 * IR30Control, IR31Control and IR32Control in that order. The obsolete properties do the same raw
 * read and write against fixed GlobalAxisRegister entries, but they cannot be compiled against, so
 * callers must use the indexed methods.
 */
using System;
using System.ComponentModel;

using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
    /// <summary>
    /// Provides methods for configuration and reading of encoder digital inputs.
    /// </summary>
    public sealed partial class EncoderDigitalInputDevice : PeripheryDevice
    {
        /// <summary>The type of the device.</summary>
        [Obsolete("This constant is no longer public.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.EncoderDigitalInput;
        
        /// <summary>The description of the device.</summary>
        [Obsolete("This constant is no longer public.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const string DESCRIPTION = "Encoder digital input configuration registers";

        /// <summary>
        /// Gets the number of encoder over-travel switches
        /// </summary>
        public int ControlCount
        {
            // Each control is read only until a None settles the count, so later controls may
            // never be read; for example, IR30 Monitor with IR31 None returns 1 without reading
            // IR32Control.
            get
            {
                // Counts switches in order; stops at the first None, so 30 None gives 0 and 31
                // None gives 1.
                switch (IR30Control)
                {
                    case IR30Controls.None:
                        return 0;

                    // Signal and Monitor count the same: both leave the switch and fall through to
                    // the IR31 check.
                    case IR30Controls.Signal:
                    case IR30Controls.Monitor:
                        break;
                }

                // Reached for any IR30 value other than None.
                switch (IR31Control)
                {
                    case IR31Controls.None:
                        return 1;
                    case IR31Controls.Signal:
                    case IR31Controls.Monitor:
                        break;
                }

                // Reached only when neither IR30 nor IR31 is None; for example, IR30 Signal, IR31
                // Monitor and IR32 None gives 2, while IR32 Signal gives 3.
                switch (IR32Control)
                {
                    case IR32Controls.None:
                        return 2;
                    case IR32Controls.Signal:
                    case IR32Controls.Monitor:
                    // Any other IR32 value counts as three.
                    default:
                        return 3;
                }
            }
        }
        
        /// <summary>
        /// Index is not range-checked here; an invalid index fails in the register lookup.
        /// </summary>
        public void WriteConfiguration(int index, InputConfigValue value) => WriteRegister(EncoderDigitalInputRegister.Configs[index], value.RawValue);
        /// <summary>
        /// Encoder inputs use the 10 ns debounce timebase.
        /// </summary>
        public InputConfigValue ReadConfiguration(int index) => new InputConfigValue(ReadRegister(EncoderDigitalInputRegister.Configs[index]), true);
        
        #region Obsolete 
        /// <summary>
        /// Marked as an error, so callers cannot compile against these properties.
        /// </summary>
        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderAnalogIndex
        {
            get
            {
                // Reads the raw register value and wraps it with the same true flag that
                // ReadConfiguration passes, so both forms decode the value the same way.
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncAnIndex), true);
            }
            set
            {
                // Writes only RawValue back, the same way WriteConfiguration does for an indexed
                // register.
                WriteRegister(GlobalAxisRegister.CfgEncAnIndex, value.RawValue);
            }
        }

        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderAnalogRxD
        {
            get
            {
                // Same read-and-wrap pattern as ConfigEncoderAnalogIndex, aimed at the RxD
                // configuration register.
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncAnRxD), true);
            }
            set
            {
                WriteRegister(GlobalAxisRegister.CfgEncAnRxD, value.RawValue);
            }
        }

        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderAnalogExtClk
        {
            get
            {
                // Same read-and-wrap pattern, aimed at the external clock configuration register.
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncAnExtClk), true);
            }
            set
            {
                WriteRegister(GlobalAxisRegister.CfgEncAnExtClk, value.RawValue);
            }
        }

        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderDigitalChannelA
        {
            get
            {
                // The channel A, B and Z properties each target their own global axis register
                // with this same read-and-wrap pattern.
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncDiA), true);
            }
            set
            {
                WriteRegister(GlobalAxisRegister.CfgEncDiA, value.RawValue);
            }
        }

        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderDigitalChannelB
        {
            get
            {
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncDiB), true);
            }
            set
            {
                WriteRegister(GlobalAxisRegister.CfgEncDiB, value.RawValue);
            }
        }

        [Obsolete("Leverage the ReadConfiguration and WriteConfiguration methods.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InputConfigValue ConfigEncoderDigitalChannelZ
        {
            get
            {
                return new InputConfigValue(ReadRegister(GlobalAxisRegister.CfgEncDiZ), true);
            }
            set
            {
                // Only RawValue reaches the register; the property keeps no copy, so the next get
                // reads the value back from the device.
                WriteRegister(GlobalAxisRegister.CfgEncDiZ, value.RawValue);
            }
        }
        #endregion
    }
}
