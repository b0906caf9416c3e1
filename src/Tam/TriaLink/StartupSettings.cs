namespace Melbenex.TriaLink
{
    using System;

    /// <summary>
    /// Makes the startup settings of a bus station accessible.
    /// </summary>
    public class StartupSettings
    {
        /// <summary>
        /// The station name capacity.
        /// </summary>
        public const int StationNameCapacity = 16;

        /// <summary>
        /// 0xFF marks a group slot as unused. It is the only value allowed in more than one slot.
        /// </summary>
        private readonly byte[] _groupAddresses = { 0xFF, 0xFF, 0xFF };
        private byte _stationAddress = 1;
        private string _stationName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartupSettings"/> properties with default values.
        /// </summary>
        public StartupSettings()
        {
        }

        /// <summary>
        /// Deactivated settings are the defaults: every flag off, address 1, no groups and an empty
        /// name.
        /// </summary>
        public static StartupSettings CreateDeactivatedSettings() => new StartupSettings();

        /// <summary>
        /// Gets or sets a value indicating whether to enter stand alone mode.
        /// </summary>
        /// <value><c>true</c> if stand alone is activated; otherwise, <c>false</c>.</value>
        public bool StandAloneActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to start asynchronous tasks.
        /// </summary>
        public bool StartAsynchronousTamaVM { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to start isochronous tasks.
        /// </summary>
        public bool StartIsochronousTamaVM { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the station addresses are fixed and not changeable via commands or switches.
        /// </summary>
        public bool UseStaticAddresses { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use local clock.
        /// </summary>
        /// <value><c>true</c> if [use local clock]; otherwise, <c>false</c>.</value>
        public bool UseLocalClock { get; set; }

        /// <summary>
        /// Gets or sets the own station address.
        /// </summary>
        /// <value>The station address.</value>
        /// <exception cref="ArgumentOutOfRangeException">When set, the specified <paramref name="value"/> is out of the permitted range.</exception>
        public byte StationAddress
        {
            get => _stationAddress;
            set
            {
                // Validation happens before assignment, so a rejected value leaves the old address
                // in place.
                ValidateStationAddress(value);
                _stationAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the first group address.
        /// </summary>
        /// <value>The first group address.</value>
        /// <exception cref="ArgumentOutOfRangeException">When set, the specified <paramref name="value"/> is out of the permitted range.</exception>
        /// <exception cref="ArgumentException">The specified group address is not unique.</exception>
        public byte Group1Address
        {
            get => _groupAddresses[0];
            set
            {
                // The two other indices are the slots this address must not duplicate.
                ValidateGroupAddress(value, 1, 2);
                _groupAddresses[0] = value;
            }
        }

        /// <summary>
        /// Gets or sets the second group address.
        /// </summary>
        /// <value>The second group address.</value>
        /// <exception cref="ArgumentOutOfRangeException">When set, the specified <paramref name="value"/> is out of the permitted range.</exception>
        /// <exception cref="ArgumentException">The specified group address is not unique.</exception>
        public byte Group2Address
        {
            get => _groupAddresses[1];
            set
            {
                ValidateGroupAddress(value, 0, 2);
                _groupAddresses[1] = value;
            }
        }

        /// <summary>
        /// Gets or sets the third group address.
        /// </summary>
        /// <value>The third group address.</value>
        /// <exception cref="ArgumentOutOfRangeException">When set, the specified <paramref name="value"/> is out of the permitted range.</exception>
        /// <exception cref="ArgumentException">The specified group address is not unique.</exception>
        public byte Group3Address
        {
            get => _groupAddresses[2];
            set
            {
                ValidateGroupAddress(value, 0, 1);
                _groupAddresses[2] = value;
            }
        }

        /// <summary>
        /// Gets or sets the station name.
        /// </summary>
        /// <value>The station name.</value>
        /// <exception cref="ArgumentException">When set, the specified <paramref name="value"/> is not permitted because its length is greater than <see cref="StationNameCapacity"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> is null when you set it.</exception>
        public string StationName
        {
            get => _stationName;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // Length is counted in UTF-16 characters, not in encoded bytes.
                if (value.Length > StationNameCapacity)
                {
                    throw new ArgumentException("Station name is limited to " + StationNameCapacity + " characters.", nameof(value));
                }

                _stationName = value;
            }
        }

        private static void ValidateStationAddress(byte stationAddress)
        {
            // Station addresses are valid from 1 to 64 inclusive.
            if (stationAddress < 1 || stationAddress > 64)
            {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(stationAddress), stationAddress, "Station address must be equal or greater than " + "1" + " and equal or less than " + 64 + ".");
            }
        }

        private void ValidateGroupAddress(byte groupAddress, byte otherGroupIndex1, byte otherGroupIndex2)
        {
            // Allowed values are 0x81 to 0xF0, or 0xFF.
            if (groupAddress < 0x81 || (groupAddress > 0xF0 && groupAddress != 0xFF))
            {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(groupAddress), groupAddress, "Group address must be equal or greater than " + 0x81 + " and equal or less than " + 0xF0 + ", or " + 255 + ".");
            }

            if (groupAddress != 0xFF)
            {
                // Uniqueness is checked only against the current values of the other slots.
                // Swapping two addresses therefore needs an intermediate 0xFF.
                if (groupAddress == _groupAddresses[otherGroupIndex1] || groupAddress == _groupAddresses[otherGroupIndex2])
                {
                    throw new ArgumentException("Group address must be different from other group addresses, except for the undefined group address " + 0xFF + ".", nameof(groupAddress));
                }
            }
        }

        /// <summary>
        /// Indicates whether the specified name is registration-enabled.
        /// </summary>
        /// <returns><see langword="true"/> if valid; <see langword="false"/> otherwise.</returns>
        public bool IsStationNameValid() => !string.IsNullOrEmpty(_stationName) && _stationName.IndexOf("\xFF", StringComparison.Ordinal) == -1;

        /// <summary>
        /// Determines whether a <see cref="StartupSettings"/> instance is equal to the current instance.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><see langword="true"/> if the objects are equal, <see langword="false"/> else.</returns>
        public override bool Equals(object obj)
        {
            // The station name takes part in equality and is compared ordinally.
            return obj is StartupSettings s
                && this.StandAloneActive == s.StandAloneActive
                && this.UseLocalClock == s.UseLocalClock
                && this.UseStaticAddresses == s.UseStaticAddresses
                && this.StartAsynchronousTamaVM == s.StartAsynchronousTamaVM
                && this.StartIsochronousTamaVM == s.StartIsochronousTamaVM
                && this.StationAddress == s.StationAddress
                && this.Group1Address == s.Group1Address
                && this.Group2Address == s.Group2Address
                && this.Group3Address == s.Group3Address
                && string.Equals(this.StationName, s.StationName, StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns a hash code for a <see cref="StartupSettings"/> instance.
        /// </summary>
        /// <returns>Returns a hash code for the instance of the constant type.</returns>
        public override int GetHashCode()
        {
            // The five flags fill bits 0 to 4. The addresses are then XORed in, one byte each,
            // with bytes 1 to 3 holding groups 1 to 3.
            var temp = this.StandAloneActive ? 1 : 0;
            temp |= this.UseLocalClock ? 2 : 0;
            temp |= this.UseStaticAddresses ? 4 : 0;
            temp |= this.StartAsynchronousTamaVM ? 8 : 0;
            temp |= this.StartIsochronousTamaVM ? 16 : 0;
            // Group 3 is shifted into bits 24 to 31, so values above 0x7F make the hash negative,
            // which is harmless.
            temp ^= (this.StationAddress << 0) + (this.Group1Address << 8) + (this.Group2Address << 16) + (this.Group3Address << 24);
            return temp;
        }
    }
}
