/*
 * Builds a schedule entry that writes 32-bit values to registers of one device. The constructor
 * first checks, through GetDestination, that all registers share a device. It then decides from
 * the register offsets whether the entry uses the ESI packet form with three slots or the other
 * form with four, and checks the counts against that limit. When the schedule is committed,
 * CreatePacket follows the same decision and fills the fixed slots of a ServicePacket with offsets
 * and values, leaving unused slots at their defaults.
 */
namespace Melbenex.Tam.Schedules
{
    using System;
    using System.Collections.Generic;

    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Groups;
    using Melbenex.TriaLink.Packets;

    /// <summary>
    /// Describes a scheduled write register entry.
    /// </summary>
    public sealed class WriteRegisterScheduleEntry
        : ScheduleEntry
    {
        /// <summary>
        /// Set when any register has an ESI offset. All packet layout choices follow it.
        /// </summary>
        readonly bool _isEsi;


        /// <summary>
        /// Initializes a new instance of the <see cref="WriteRegisterScheduleEntry"/> class.
        /// </summary>
        /// <param name="registers">The registers.</param>
        /// <param name="values">The values.</param>
        /// <param name="relativeSendTime">The relative send time.</param>
        public WriteRegisterScheduleEntry(ITamRegister[] registers, TamValue32[] values, int relativeSendTime)
            :
            base(GetDestination(registers), relativeSendTime)
        {
            // Slot counts of the two ServicePacket forms built below.
            const int maxRegistersCount = 4;
            const int maxEsiRegistersCount = 3;

            int registerCount;

            // Any register with an ESI offset decides the packet kind for all registers in the entry.
            var anyEsi = false;
            // Runs after GetDestination, in the base call, has already rejected a null or empty
            // array.
            foreach (var item in registers)
                anyEsi |= ServicePacket.IsEsiAddress(((IRegisterComponent)item).Offset);

            // For example, with two registers of which one has an ESI offset, the limit becomes
            // three and the count of two passes.
            if (anyEsi)
            {
                registerCount = maxEsiRegistersCount;
                _isEsi = true;
            }
            else
            {
                registerCount = maxRegistersCount;
            }

            // The limit is three when any register is ESI and four otherwise.
            if (registers.Length > registerCount)
            {
                throw new ArgumentException("At most four register allowed.", nameof(registers));
            }

            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Values pair with registers by index, so the two lengths must match.
            if (values.Length != registers.Length)
            {
                throw new ArgumentException("The same number of values expected as the number of registers.", nameof(values));
            }

            Registers = registers;
            Values = values;
        }

        /// <summary>
        /// Gets the registers.
        /// </summary>
        /// <value>The registers.</value>
        public IList<ITamRegister> Registers { get; private set; }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public IList<TamValue32> Values { get; private set; }

        /// <summary>
        /// Evaluated as the base-constructor argument, so these checks run before the base
        /// constructor checks relativeSendTime and before this constructor's body.
        /// </summary>
        static ITamDevice GetDestination(ITamRegister[] registers)
        {
            if (registers == null)
                throw new ArgumentNullException(nameof(registers));
            if (registers.Length == 0)
                throw new ArgumentException("At least one register expected.", nameof(registers));

            var destination = registers[0].Device;
            for (var index = 1; index < registers.Length; index++)
            {
                var register = registers[index];
                if (register == null)
                    throw new ArgumentNullException(nameof(registers));
                // Devices are compared against the first register's device.
                if (registers[index].Device != destination)
                    throw new ArgumentException("All registers must be on the same destination.", nameof(registers));
            }
            return destination;
        }

        SessionPacket CreateNonUriPacket(ITriaLinkStation destination)
        {
            // Slots past Registers.Count stay zero; two registers fill offsets[0] and offsets[1]
            // and leave the last two at 0.
            var offsets = new UInt16[4];

            for (var i = 0; i < Registers.Count; i++)
            {
                var register = Registers[i];
                // The offset is narrowed to 16 bits for this packet form.
                offsets[i] = (UInt16)((Registers.IRegisterComponent)register).Offset;
            }

            var values = new TamValue32[4];
            // Copies the values into the front of the four-slot array, and the remaining slots
            // keep the default TamValue32.
            Values.CopyTo(values, 0);

            return new ServicePacket(destination.GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                false,
                null,
                offsets[0],
                offsets[1],
                offsets[2],
                offsets[3],
                values[0],
                values[1],
                values[2],
                values[3]);
        }

        SessionPacket CreateUriPacket(ITriaLinkStation destination)
        {
            // Three 32-bit offset slots, matching the limit of three the constructor applied when
            // it chose this form.
            var offsets = new UInt32[3];

            for (var i = 0; i < Registers.Count; i++)
            {
                var register = Registers[i];
                offsets[i] = ((Registers.IRegisterComponent)register).Offset;
            }

            var values = new TamValue32[3];
            Values.CopyTo(values, 0);

            return new ServicePacket(destination.GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                false,
                null,
                offsets[0],
                offsets[1],
                offsets[2],
                values[0],
                values[1],
                values[2]);
        }

        /// <summary>
        /// Creates the packet for this instance.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <returns></returns>
        protected override SessionPacket CreatePacket(ITriaLinkStation destination)
        {
            // _isEsi was fixed in the constructor, so the packet form always matches the register
            // limit applied there.
            if (_isEsi)
            {
                return CreateUriPacket(destination);
            }

            return CreateNonUriPacket(destination);
        }
    }
}
