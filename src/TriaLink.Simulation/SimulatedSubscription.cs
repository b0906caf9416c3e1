/*
 * Gives typed access to one simulated subscription slot and adds its timestamp register offset to
 * the inherited parameters. The offset is looked up by tag once in the constructor, and
 * TimestampOffset reads and writes the device register at that offset.
 */
using Melbenex.Tam.Registers;

namespace Melbenex.TriaLink.Adapter.Simulation
{
    internal class SimulatedSubscription : SubscriptionParameters
    {
        private readonly uint _timestampOffsetOffset;

        public SimulatedSubscription(SimulatedTriaLinkDeviceStation device, RegisterComposite register)
            : base(device, register)
        {
            _timestampOffsetOffset = RegisterOffsets.Find(Register, "InternalTags.Subscription", "TimestampOffset");
        }

        public uint TimestampOffset
        {
            get => Device.ReadRegister(_timestampOffsetOffset).AsUInt32;
            set => Device.WriteRegister(_timestampOffsetOffset, (int)value);
        }
    }
}
