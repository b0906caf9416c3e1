using System;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Packets
{
    /// <summary>
    /// <para>Status packet.</para>
    /// </summary>
    public partial class StatusPacket : SessionPacket, IStatusResponse, ITriaLinkResponse
    {
        #region Flag mask indices
        /// <summary>
        /// <para>Station address flags</para>
        /// </summary>
        internal byte StationAddress
        {
            // Word3 packs four byte-wide addresses: the station address in bits 0 to 7, then
            // groups 1 to 3 in the higher bytes.
            get => (byte)Word3.GetUInt32(Word3Offset.StationAddress, Word3Masks.StationAddress);
        }

        /// <summary>
        /// <para>Extended addressed</para>
        /// </summary>
        internal byte Group1Address
        {
            get => (byte)Word3.GetUInt32(Word3Offset.GroupAddress1, Word3Masks.GroupAddress1);
        }

        /// <summary>
        /// <para>Extended addressed</para>
        /// </summary>
        internal byte Group2Address
        {
            get => (byte)Word3.GetUInt32(Word3Offset.GroupAddress2, Word3Masks.GroupAddress2);
        }

        /// <summary>
        /// <para>Extended addressed</para>
        /// </summary>
        internal byte Group3Address
        {
            get => (byte)Word3.GetUInt32(Word3Offset.GroupAddress3, Word3Masks.GroupAddress3);
        }

        #endregion

        #region Response

        #region Errors

        /// <summary>
        /// Number of checksum errors.
        /// </summary>
        public byte ChecksumErrorCount =>
            (byte)Errors.GetUInt32(RxWord5Offset.CrcError, RxWord5Masks.CrcError);

        /// <summary>
        /// Number of received messages being dropped due to a receiver overflow.
        /// </summary>
        public byte ReceiveOverflowCount =>
            (byte)Errors.GetUInt32(RxWord5Offset.ReceiveOverflowCount, RxWord5Masks.ReceiveOverflowCount);


        #endregion

        #region peripheral

        /// <summary>
        /// <para>Periphery write timeout flag.</para>
        /// </summary>
        public bool PeripheryWriteTimeout =>
            Word6.GetBool(RxWord6Offset.PeripheryWriteTimeout, RxWord6Masks.PeripheryWriteTimeout);

        /// <summary>
        /// <para>Periphery read timeout flag.</para>
        /// </summary>
        public bool PeripheryReadTimeout =>
            Word6.GetBool(RxWord6Offset.PeripheryRead, RxWord6Masks.PeripheryReadTimeout);

        /// <summary>
        /// <para>Periphery address.</para>
        /// </summary>
        public uint PeripheryRegisterAddress =>
            Word6.GetUInt32(RxWord6Offset.PeripheryRegisterLsbAddress, RxWord6Masks.PeripheryRegisterLsbAddress) |
            Word6.GetUInt32(RxWord6Offset.PeripheryRegisterMsbAddress, RxWord6Masks.PeripheryRegisterMsbAddress);

        /// <summary>
        /// Layout of periphery status word 6: two timeout flags in bits 0 and 1, the register
        /// address split across two fields, and the device address in bits 16 to 23.
        /// </summary>
        public static class RxWord6Masks
        {
            public const uint None = 0;

            public const uint PeripheryWriteTimeout = 0x1;

            public const uint PeripheryReadTimeout = 0x2;

            /// <summary>
            /// Bits 0 and 1 are the flags, so the register LSB field starts at bit 2.
            /// </summary>
            public const uint PeripheryRegisterLsbAddress = 0xFFFC;

            public const uint PeripheryDeviceAddress = 0xFF0000;

            /// <summary>
            /// The MSB byte sits above the device address.
            /// </summary>
            public const uint PeripheryRegisterMsbAddress = 0xFF00_0000;
        }

        private static class RxWord6Offset
        {
            public const int PeripheryWriteTimeout = 0;
            public const int PeripheryRead = 1;
            public const int PeripheryRegisterLsbAddress = 2;
            public const int PeripheryDeviceAddress = 16;
            /// <summary>
            /// The offset is 10 rather than 24, so the shifted MSB lands at bits 14 to 21, next to
            /// the 14-bit LSB field. This is what lets PeripheryRegisterAddress combine them with
            /// OR.
            /// </summary>
            public const int PeripheryRegisterMsbAddress = 10;
        }

        /// <summary>
        /// <para>Periphery device address.</para>
        /// </summary>
        public byte PeripheryDeviceAddress => (byte)Word6.GetUInt32(
            RxWord6Offset.PeripheryDeviceAddress,
            RxWord6Masks.PeripheryDeviceAddress);

        /// <summary>
        /// <para>Periphery register data.</para>
        /// </summary>
        public TamValue32 PeripheryData => Periphery;

        #endregion
        #endregion

        #region Status indices
        /// <summary>
        /// CrcError covers bits 0 to 7, and its offset in RxWord5Offset is 0, so the count read is
        /// (word &amp; 0xFF), which can be 0 to 255.
        /// </summary>
        private static class RxWord5Masks
        {
            public const uint None = 0;

            /// <summary>
            /// <para>CRC error.</para>
            /// </summary>
            public const uint CrcError = 0xFF;

            /// <summary>
            /// <para>Port error.</para>
            /// </summary>
            public const uint PortError = 0xFF00;
            /// <summary>
            /// <para>Received message dropped due to a receiver overflow.</para>
            /// </summary>
            public const uint ReceiveOverflowCount = 0xff0000;
        }

        /// <summary>
        /// ReceiveOverflowCount at 16 matches the lowest bit of its mask, 0xff0000.
        /// </summary>
        private static class RxWord5Offset
        {
            public const int CrcError = 0;
            public const int ReceiveOverflowCount = 16;
        }

        /// <summary>
        /// Word indices of the status packet, with data starting at 2 as in ServicePacket.
        /// </summary>
        private static class StatusIndex
        {
            public const int ControlStatus = 2;
            public const int Addresses = 3;
            public const int Spare1 = 4;
            public const int Errors = 5;
            public const int PeripheryInfo = 6;
            public const int Data = 7;
        }
        #endregion

        #region Flags

        #region Requests

        /// <summary>
        /// <para>Periphery register read / write code.</para>
        /// </summary>
        public static class TxWord6Masks
        {
            public const uint None = 0;

            /// <summary>
            /// <para>Periphery write.</para>
            /// </summary>
            public const uint PeripheryWrite = 0x1;

            /// <summary>
            /// <para>Periphery read.</para>
            /// </summary>
            public const uint PeripheryRead = 0x2;

            /// <summary>
            /// <para> Register LSB address.</para>
            /// </summary>
            public const uint PeripheryRegisterLsbAddress = 0xfffc;

            /// <summary>
            /// <para>Device address.</para>
            /// </summary>
            public const uint PeripheryDeviceAddress = 0xff0000;

            /// <summary>
            /// <para>Register MSB address.</para>
            /// </summary>
            public const uint PeripheryRegisterMsbAddress = 0xff000000;
        }

        /// <summary>
        /// Offset corresponding to the Tx flags.
        /// </summary>
        public static class TxWord6Offset
        {
            /// <summary>
            /// Same bit layout as RxWord6Offset. The MSB offset of 10 joins it to the 14-bit LSB
            /// field.
            /// </summary>
            public const int PeripheryWrite = 0;
            public const int PeripheryRead = 1;
            public const int PeripheryRegisterLsbAddress = 2;
            public const int PeripheryDeviceAddress = 16;
            public const int PeripheryRegisterMsbAddress = 10;
        }

        /// <summary>
        /// <para>Flags to fire some requests.</para>
        /// </summary>
        [Flags]
        public enum TxWord2Masks : uint
        {
            /// <summary>
            /// <para>No request.</para>
            /// </summary>
            None = 0,

            /// <summary>
            /// <para>Set station address.</para>
            /// </summary>
            SetStationAddress = 1,

            /// <summary>
            /// <para>Clear station address.</para>
            /// </summary>
            ClearStationAddress = 2,

            /// <summary>
            /// <para>Set extended address 1.</para>
            /// </summary>
            SetGroupAddress1 = 4,

            /// <summary>
            /// <para>Clear extended address 1.</para>
            /// </summary>
            ClearGroupAddress1 = 8,

            /// <summary>
            /// <para>Set extended address 2.</para>
            /// </summary>
            SetGroupAddress2 = 16,

            /// <summary>
            /// <para>Clear extended address 2.</para>
            /// </summary>
            ClearGroupAddress2 = 32,

            /// <summary>
            /// <para>Set extended address 3.</para>
            /// </summary>
            SetGroupAddress3 = 64,

            /// <summary>
            /// <para>Clear extended address 3.</para>
            /// </summary>
            ClearGroupAddress3 = 128,

            /// <summary>
            /// <para>Clear CRC error counter.</para>
            /// </summary>
            ClearCrcError = 0x10000,

            /// <summary>
            /// <para>Clear the receive overflow counter.</para>
            /// </summary>
            ClearReceiveOverflowCount = 0x4_0000,

            /// <summary>
            /// <para>Sets all addresses.</para>
            /// </summary>
            SetAll = 0x40000000,

            /// <summary>
            /// <para>Clears all addresses.</para>
            /// </summary>
            ClearAll = 0x80000000
        }
        #endregion


        /// <summary>
        /// Byte lanes of the address word; each mask pairs with the Word3Offset entry of the same
        /// name.
        /// </summary>
        public static class Word3Masks
        {
            public const uint None = 0;

            public const uint StationAddress = 0xff;

            public const uint GroupAddress1 = 0xff00;

            public const uint GroupAddress2 = 0xff0000;

            public const uint GroupAddress3 = 0xff000000;
        }

        /// <summary>
        /// Each group address is one byte higher, in steps of 8 bits.
        /// </summary>
        public static class Word3Offset
        {
            public const int StationAddress = 0;

            public const int GroupAddress1 = 8;

            public const int GroupAddress2 = 16;

            public const int GroupAddress3 = 24;
        }
        #endregion
    }
}
