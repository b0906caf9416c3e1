/*
 * Stores startup settings taken from a response, recording rejected addresses instead of failing.
 * SetAddresses assigns four addresses in turn, catching each setter's ArgumentException so the
 * rest are still tried, then publishes them through Inconsistencies and logs one warning.
 */
using System;
using System.Collections.Generic;
using Melbenex.Diagnostics;

namespace Melbenex.TriaLink {
	public class ResponseStartupSettings : StartupSettings {
		public IEnumerable<ArgumentException> Inconsistencies { get; private set; }
		private int[] _md5Checksum;

		internal void SetMd5Checksum(params int[] md5Checksum) => _md5Checksum = md5Checksum;

		internal void SetAddresses(byte stationAddress, byte group1Address, byte group2Address, byte group3Address) {
			// Stays null until a setter fails; the list's capacity is the number of setters left,
			// e.g. 2 when Group2Address is the first to fail.
			ICollection<ArgumentException> inconsistencies = null;
			try {
				StationAddress = stationAddress;
			} catch (ArgumentException e) {
				inconsistencies = new List<ArgumentException>(4) { e };
			}
			try {
				Group1Address = group1Address;
			} catch (ArgumentException e) {
				if (inconsistencies == null) inconsistencies = new List<ArgumentException>(3);
				inconsistencies.Add(e);
			}
			try {
				Group2Address = group2Address;
			} catch (ArgumentException e) {
				if (inconsistencies == null) inconsistencies = new List<ArgumentException>(2);
				inconsistencies.Add(e);
			}
			try {
				Group3Address = group3Address;
			} catch (ArgumentException e) {
				if (inconsistencies == null) inconsistencies = new List<ArgumentException>(1);
				inconsistencies.Add(e);
			}
			// Replaced on every call, so null means all four addresses of this call were accepted.
			Inconsistencies = inconsistencies;
			if (inconsistencies != null)
				Log.Warn("Inconsistent startup settings in response (Typically from FWID < 1036).");
		}

		public int[] GetMD5Checksum() {
			return _md5Checksum;
		}
	}
}
