using System;
using System.Globalization;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {

    /// <summary>
    /// Represents an EnDat OEM memory range.
    /// </summary>
    public class EndatOemMemory {
        private readonly SerialEncoderDevice _device;

        internal EndatOemMemory(SerialEncoderDevice device, EndatOemMemoryRange range, byte memoryRangeInfo) {
            _device = device ?? throw new ArgumentNullException(nameof(device));
            Range = range;
            // An allocation byte of 0xFF marks the range as unavailable; the addresses are still
            // decoded from its nibbles, giving 0xFF and 0xFF.
            IsAvailable = !(memoryRangeInfo == 0xFF);
            // The low nibble gives the start address and the high nibble the end address, both
            // through GetAddress.
            StartAddress = GetAddress((byte)(memoryRangeInfo & 0x0F));
            EndAddress = GetAddress((byte)((memoryRangeInfo & 0xF0) >> 4));
        }

        internal static EndatOemMemory Create(SerialEncoderDevice device, EndatOemMemoryRange range) {
            if (device == null) {
                throw new ArgumentNullException(nameof(device));
            }

            // The range select is set here, but ReadOemParameterMemoryAllocation sets it again for
            // itself.
            device.SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode.ManufacturerParameterRange0);

            int registerAddress;
            int shift;
            // Ranges 0 and 1 share the first allocation word, low byte then high byte; ranges 2
            // and 3 share the second.
            switch (range) {
                case EndatOemMemoryRange.Range0:
                    registerAddress = 0;
                    shift = 0;
                    break;

                case EndatOemMemoryRange.Range1:
                    registerAddress = 0;
                    shift = 8;
                    break;

                case EndatOemMemoryRange.Range2:
                    registerAddress = 1;
                    shift = 0;
                    break;

                case EndatOemMemoryRange.Range3:
                    registerAddress = 1;
                    shift = 8;
                    break;

                default:
                    throw new TamException("Internal error: unknown EnDat OEM memory range " + range.ToString());
            }

            byte rangeInfo = (byte)((device.ManufacturerParameter.ReadOemParameterMemoryAllocation()[registerAddress] >> shift) & 0xFF);
            return new EndatOemMemory(device, range, rangeInfo);
        }

        /// <summary>
        /// The index token of the memory range.
        /// </summary>
        public EndatOemMemoryRange Range { get; }

        /// <summary>
        /// The start address of the memory range.
        /// </summary>
        public byte StartAddress { get; }

        /// <summary>
        /// The end address of the memory range.
        /// </summary>
        public byte EndAddress { get; }

        /// <summary>
        /// <see langword="true"/> if the range is available, <see langword="false"/> otherwise.
        /// </summary>
        public bool IsAvailable { get; }

        #region read/write basics
        /// <summary>
        /// Position reading is switched off for the register access and switched back on only if it
        /// was on before; an exception on the way leaves it off.
        /// </summary>
        private ushort ReadRegister(byte address) {
            bool isPositionReadModeActive = _device.ReadEnableCyclicState();
            _device.SwitchOffPositionReadMode();
            // The OEM range value is cast straight to a range select code, so the two enums must
            // keep matching numbers.
            _device.SetMemoryRangeSelectCode((EndatMemoryRangeSelectCode)Range);
            ushort value = _device.ReadEndatRegisterValue(address);
            if (isPositionReadModeActive) {
                _device.SwitchToPositionReadMode();
            }

            return value;
        }

        private void WriteRegister(byte address, ushort data) {
            bool isPositionReadModeActive = _device.ReadEnableCyclicState();
            _device.SwitchOffPositionReadMode();
            _device.SetMemoryRangeSelectCode((EndatMemoryRangeSelectCode)Range);
            _device.WriteEndatRegisterValue(address, data);
            if (isPositionReadModeActive) {
                _device.SwitchToPositionReadMode();
            }
        }

        /// <summary>
        /// Only codes 0..5 and 0x0F are known; any other nibble makes construction throw.
        /// </summary>
        private static byte GetAddress(byte addressCode) {
            byte address;
            switch (addressCode) {
                case 0x00:
                    address = 0x00;
                    break;
                case 0x01:
                    address = 0x1F;
                    break;
                case 0x02:
                    address = 0x3F;
                    break;
                case 0x03:
                    address = 0x40;
                    break;
                case 0x04:
                    address = 0x7F;
                    break;
                case 0x05:
                    address = 0xFF;
                    break;
                case 0x0F:
                    address = 0xFF;
                    break;
                default: throw new TamException("Internal error: unknown EnDat memory address code " + addressCode.ToString());
            }

            return address;
        }
        #endregion

        #region read value type
        /// <summary>
        /// Reads a short (=2 byte) value from memory.
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to read.</param>
        /// <returns>The read short value.</returns>
        public ushort ReadShort(byte address) {
            // A short needs two bytes ending at or before EndAddress, at an even address; e.g. for
            // 0x00..0x1F the last valid address is 0x1E.
            if (address < StartAddress || address > (EndAddress + 1 - 2) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 2)));
            }

            // The mask has no effect on a ushort.
            return (ushort)(ReadRegister(address) & 0xFFFF);
        }

        /// <summary>
        /// Reads an int (=4 byte) value from memory .
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to read.</param>
        /// <returns>The read int value.</returns>
        public int ReadInt(byte address) {
            // An int spans two words: e.g. in 0x00..0x1F the highest start address is 0x1C.
            if (address < StartAddress || address > (EndAddress + 1 - 4) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 4)));
            }

            ushort numberOfRegisters = 2;
            ushort[] valueRegisters = new ushort[numberOfRegisters];

            for (int i = 0; i < numberOfRegisters; i++) {
                // Words are read at address and address + 2, the lower word first.
                valueRegisters[i] = ReadShort((byte)(address + i * numberOfRegisters));
            }

            uint value = ((uint)valueRegisters[1] << 16) + valueRegisters[0];
            // The 32 bits are reinterpreted as a signed int, not converted by value.
            return new TamValue32(value).AsInt32;
        }

        /// <summary>
        /// Read a float value from memory.
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to read from.</param>
        /// <returns>The float value.</returns>
        public float ReadSingle(byte address) {
            if (address < StartAddress || address > (EndAddress + 1 - 4) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 4)));
            }

            ushort numberOfRegisters = 2;
            ushort[] valueRegisters = new ushort[numberOfRegisters];

            for (int i = 0; i < numberOfRegisters; i++) {
                valueRegisters[i] = ReadShort((byte)(address + i * numberOfRegisters));
            }

            // Low word first, and the 32 bits are reinterpreted as an IEEE float.
            uint value = ((uint)valueRegisters[1] << 16) + valueRegisters[0];
            return new TamValue32(value).AsSingle;
        }
        #endregion

        #region write value type
        /// <summary>
        /// Writes a short (=2 byte) value into memory.
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to write to.</param>
        /// <param name="value">The value to write.</param>
        public void WriteShort(byte address, ushort value) {
            if (address < StartAddress || address > (EndAddress + 1 - 2) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 2)));
            }

            WriteRegister(address, value);
        }

        /// <summary>
        /// Writes an int (=4 byte) value into memory
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to write to.</param>
        /// <param name="value">The value to write.</param>
        public void WriteInt(byte address, int value) {
            // The two words are written one by one, so a failure after the first leaves half of
            // the new value in memory.
            if (address < StartAddress || address > (EndAddress + 1 - 4) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 4)));
            }

            ushort numberOfRegisters = 2;
            // The int's bit pattern is split into a low and a high word, matching the order
            // ReadInt expects.
            uint valueAsUint = new TamValue32(value).AsUInt32;
            ushort[] valueRegisters = new ushort[numberOfRegisters];
            valueRegisters[0] = (ushort)(valueAsUint & 0xFFFF);
            valueRegisters[1] = (ushort)((valueAsUint >> 16) & 0xFFFF);

            for (int i = 0; i < numberOfRegisters; i++) {
                WriteShort((byte)(address + i * numberOfRegisters), valueRegisters[i]);
            }
        }

        /// <summary>
        /// Writes a float value to memory.
        /// </summary>
        /// <remarks>
        /// Starting address has to be even.
        /// </remarks>
        /// <param name="address">The address to write to.</param>
        /// <param name="value">The value to write.</param>
        public void WriteSingle(byte address, float value) {
            if (address < StartAddress || address > (EndAddress + 1 - 4) || address % 2 != 0) {
                throw new ArgumentOutOfRangeException(nameof(address), string.Format(CultureInfo.InvariantCulture, "EnDat memory address for range {0} must be between {1} and {2} and must be even", this.Range, this.StartAddress, (EndAddress + 1 - 4)));
            }

            ushort numberOfRegisters = 2;
            // The float's bit pattern is stored, so ReadSingle returns the exact same value.
            uint valueAsUint = new TamValue32(value).AsUInt32;

            ushort[] valueRegisters = new ushort[numberOfRegisters];
            valueRegisters[0] = (ushort)(valueAsUint & 0xFFFF);
            valueRegisters[1] = (ushort)((valueAsUint >> 16) & 0xFFFF);

            for (int i = 0; i < numberOfRegisters; i++) {
                WriteShort((byte)(address + i * numberOfRegisters), valueRegisters[i]);
            }
        }
        #endregion
    }
}
