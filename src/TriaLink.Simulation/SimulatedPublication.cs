/*
 * Gives a simulated device station typed access to one publication slot whose parameters are kept
 * in device registers. The constructor looks up the register offset of each parameter once, by
 * tag, inside the slot's register composite. After that, every property getter and setter reads or
 * writes the device register at that offset, so other code that touches those registers sees the
 * same values. The publish state and the previous trigger sample are the exception: they live in
 * fields, and Reset sets them back to Disabled and 0. The two trigger properties turn raw register
 * values into floats so a caller can compare the trigger signal with the trigger level.
 */
using System;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.Adapter.Simulation
{
    internal class SimulatedPublication : SubscriptionParameters
    {
        /// <summary>
        /// These are offsets into the device register space. They are resolved once in the
        /// constructor, and every property below reads or writes through them.
        /// </summary>
        private readonly uint _activationOffset;
        private readonly uint _destinationAddressOffset;
        private readonly uint _destinationPortOffset;
        private readonly uint _downsamplingOffset;
        private readonly uint _triggerSignalOffsetOffset;
        private readonly uint _triggerSignalDataTypeOffset;
        private readonly uint _triggerLevelOrEpsilonOffset;
        private readonly uint _highspeedOffset;
        private readonly uint _endpointOneOffset;

        /// <summary>
        /// This is held in memory, not in a register. The tick in SubscriptionMechanism advances
        /// it, and Reset clears it.
        /// </summary>
        private PublishState _state;
        /// <summary>
        /// Holds the trigger sample from the previous tick, which the edge tests compare against.
        /// </summary>
        private float _oldTriggerSignal;

        public SimulatedPublication(SimulatedTriaLinkDeviceStation device, RegisterComposite register)
            : base(device, register)
        {
            // Each lookup searches only this slot's composite for the tagged child, so two slots
            // with the same layout get different offsets.
            _activationOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "Activation");
            _destinationAddressOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "Destination");
            _destinationPortOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "DestinationPort");
            _downsamplingOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "Downsampling");
            _triggerSignalOffsetOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "Trigger");
            _triggerSignalDataTypeOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "TriggerDataType");
            _triggerLevelOrEpsilonOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "TriggerLevel");
            _highspeedOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "Highspeed");
            _endpointOneOffset = RegisterOffsets.Find(Register, "InternalTags.Publication", "EndpointOne");
        }

        public PublicationCommand Activation
        {
            get => (PublicationCommand)Device.ReadRegister(_activationOffset).AsInt32;
            set => Device.WriteRegister(_activationOffset, (int)value);
        }

        public byte DestinationAddress
        {
            // The address sits in the low 16 bits of the register, and the byte cast keeps the low
            // 8 of those. For example, a register value of 0x00050012 reads as address 0x12.
            get => (byte)(Device.ReadRegister(_destinationAddressOffset).AsInt32 & 0xffff);
            // Keeps the upper 16 bits, which may hold the port, and ORs the new address into the
            // lower half.
            set => Device.WriteRegister(_destinationAddressOffset, (uint)Device.ReadRegister(_destinationAddressOffset) & 0xffff0000 | value);
        }

        public Port DestinationPort
        {
            // An offset of 0 means there is no separate port register. The port then shares the
            // address register and sits in its upper 16 bits, so 0x00050012 gives port 5.
            get => _destinationPortOffset > 0
              ? (Port)Device.ReadRegister(_destinationPortOffset).AsInt32
              : (Port)((int)Device.ReadRegister(_destinationAddressOffset) >> 16);
            set
            {
                if (_destinationPortOffset > 0)
                    Device.WriteRegister(_destinationPortOffset, (int)value);
                else
                    Device.WriteRegister(_destinationAddressOffset, (int)Device.ReadRegister(_destinationAddressOffset) & 0xffff | (int)value << 16);
            }
        }

        public ushort Downsampling
        {
            get => (ushort)Device.ReadRegister(_downsamplingOffset).AsInt32;
            set => Device.WriteRegister(_downsamplingOffset, (uint)value);
        }

        public uint TriggerSignalOffset
        {
            get => Device.ReadRegister(_triggerSignalOffsetOffset).AsUInt32;
            set => Device.WriteRegister(_triggerSignalOffsetOffset, (int)value);
        }

        public TriggerDataType TriggerSignalDataType
        {
            get => (TriggerDataType)Device.ReadRegister(_triggerSignalDataTypeOffset).AsInt32;
            set => Device.WriteRegister(_triggerSignalDataTypeOffset, (int)value);
        }

        public int TriggerLevelOrEpsilon
        {
            get => (int)Device.ReadRegister(_triggerLevelOrEpsilonOffset);
            set => Device.WriteRegister(_triggerLevelOrEpsilonOffset, value);
        }

        public bool Highspeed
        {
            get => (bool)Device.ReadRegister(_highspeedOffset);
            set => Device.WriteRegister(_highspeedOffset, value);
        }

        public TriaLinkEndpointType EndpointType
        {
            // The register stores 1 - value; reading computes Two (1) minus the register value.
            get => (TriaLinkEndpointType)((int)TriaLinkEndpointType.Two - Device.ReadRegister(_endpointOneOffset).AsInt32);
            set => Device.WriteRegister(_endpointOneOffset, 1 - (int)value);
        }

        public float TriggerSignalAsSingle
        {
            get
            {
                // TriggerSignalOffset points into the whole device register space, not into this
                // slot, so any device register can act as the trigger source.
                var triggerSignal = Device.ReadRegister(TriggerSignalOffset);
                switch (TriggerSignalDataType)
                {
                    // Boolean becomes 1 or 0, Float goes through the register value's float
                    // conversion, and every other type is read as a signed integer and widened to
                    // float.
                    case TriggerDataType.Boolean:
                        return triggerSignal.AsBoolean ? 1f : 0f;
                    case TriggerDataType.Float:
                        return (float)triggerSignal;
                    default:
                        return triggerSignal.AsInt32;
                }
            }
        }

        public float TriggerLevelAsSingle
        {
            get
            {
                // The level register holds a plain int. For Float triggers it is converted through
                // TamValue32 the same way the signal is, so both sides of a comparison use one
                // representation; for other types the int is widened to float.
                switch (TriggerSignalDataType)
                {
                    case TriggerDataType.Float:
                        return (float)(TamValue32)TriggerLevelOrEpsilon;
                    default:
                        return TriggerLevelOrEpsilon;
                }
            }
        }

        public PublishState State { get => _state; set => _state = value; }

        public float OldTriggerSignal { get => _oldTriggerSignal; set => _oldTriggerSignal = value; }

        /// <summary>
        /// Only the in-memory state is cleared. Register values such as Activation, Id and the
        /// destination stay as they are, so the next tick starts again from Disabled using them.
        /// </summary>
        internal void Reset()
        {
            _state = PublishState.Disabled;
            _oldTriggerSignal = 0f;
        }
    }
}
