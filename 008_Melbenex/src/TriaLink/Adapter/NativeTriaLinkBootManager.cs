/*
 * Supplies a boot manager whose overrides do nothing: closing checks, waiting, station acquisition
 * and link start are empty, IsClosed is always false and StartLink always reports false. The
 * observer address 252 is 0xFC, the same value as the observer 1 address in Addressee.
 */
using System;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Adapter {
    #pragma warning disable 1591
    internal sealed partial class NativeTriaLinkBootManager : TriaLinkBootManager {
        [Flags]
        enum PhysicalLinkBasicControlRegisterFlags : UInt16 {
            Reset = 0x8000,
            LoopBack = 0x4000,
            SpeedSelect = 0x2000,
            AutoNegotiationEnable = 0x1000,
            PowerDown = 0x0800,
            Isolate = 0x0400,
            RestartAutoNegotiation = 0x0200,
            DuplexMode = 0x0100,
            CollisionTest = 0x0080,
            DisableTransmitter = 0x0001,

            /// <summary>
            /// Default works out to 0x1000 | 0x0100 | 0x2000 = 0x3100, so auto-negotiation, duplex
            /// and speed select are set and every other flag is clear.
            /// </summary>
            Default = AutoNegotiationEnable
                    | DuplexMode
                    | SpeedSelect
        }

        internal const int UsbObserverAddress = 252;

        protected override void CheckClosed() { }

        public override bool IsClosed => false;

        protected override void WaitOnce() { }

        protected override bool StartLink() => false;

        protected override void AcquireStations() { }
    }
    #pragma warning restore 1591
}
