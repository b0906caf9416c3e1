/*
 * Saves the device's "Persistent" commit-group registers to a text file, one unsigned 32-bit
 * decimal value per line, and reloads them. The constructor finds that group in the device's
 * register layout and records its start offset and byte size. It then loads any existing file at
 * once, so the registers start with the saved values. Saving and loading walk the same 4-byte
 * steps in the same order, so line n always maps to offset 4·n within the group. The file name
 * comes from the device's hardware id and serial number, under a static directory shared by every
 * instance.
 */
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using System;
using System.Globalization;
using System.IO;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.TriaLink.Adapter.Simulation {
	public class SimulatedEeprom {

		/// <summary>
		/// Sits under the per-user application-data folder; the static constructor copies it into
		/// PersistencyDirectory, which can be reassigned later and then applies to all instances.
		/// </summary>
		public static readonly string DEFAULT_PERSISTENCY_DIRECTORY = Path.Combine(
			Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Path.Combine("Melbenex_Motion_AG", "Tam")
			),
			Path.Combine("Simulation", "PersistentData")
		);

		readonly SimulatedTriaLinkDeviceStation _device;
		readonly uint _persistentDataOffset;
		readonly uint _size;

		public static string PersistencyDirectory { get; set; }

		/// <summary>
		/// For example, a hardware id 5 and serial number 1234 give "5.1234.ids.txt" inside the
		/// current PersistencyDirectory.
		/// </summary>
		public string PersistencyFile {
			get {
				return Path.Combine(
					PersistencyDirectory,
					string.Format(CultureInfo.InvariantCulture, "{0}.{1}.ids.txt", _device.HardwareId, _device.HardwareSerialNumber)
				);
			}
		}

		static SimulatedEeprom() {
			PersistencyDirectory = DEFAULT_PERSISTENCY_DIRECTORY;
		}

		internal SimulatedEeprom(SimulatedTriaLinkDeviceStation device) {
			_device = device;
			var components = new System.Collections.Generic.List<IRegisterComponent>();
			// Only the first component tagged commitGroup = Persistent is used; its Offset and
			// SingleSize bound the range that is saved and loaded.
			device.RegisterLayout.FindTaggedComponents("commitGroup", "Persistent", components);
			var commitGroup = components[0] as RegisterComposite;
			_persistentDataOffset = commitGroup.Offset;
			_size = commitGroup.SingleSize;
			// Runs during construction, so the device's hardware id, serial number and register
			// writes must already work at this point.
			this.LoadPersistentData();
		}

		internal void SavePersistentData() {
			var directory = PersistencyDirectory;
			if (!Directory.Exists(directory)) {
				Directory.CreateDirectory(directory);
			}
			var file = this.PersistencyFile;
			try {
				using (
					TextWriter textWriter = new StreamWriter(file)
					) {
					// Steps 4 bytes per register; with a _size of 10, offsets 0, 4 and 8 are read,
					// giving three lines.
					for (var offset = 0u; offset < _size; offset += 4) {
						var value = _device.ReadRegister(_persistentDataOffset + offset);
						textWriter.WriteLine(value.AsUInt32.ToString(CultureInfo.InvariantCulture));
					}
				}
			} catch (IOException exception) {
				// IO and access errors are logged and not rethrown, so a failed save leaves the
				// caller unaware.
				Log.Complain("Could not save persistence data to file " + file + ".", exception);
			} catch (UnauthorizedAccessException exception) {
				Log.Complain("Could not save persistence data to file " + file + ".", exception);
			}
		}

		internal void LoadPersistentData() {
			var file = this.PersistencyFile;
			if (File.Exists(file)) {
				try {
					using (
						TextReader textReader = new StreamReader(PersistencyFile)
						) {
						// A file shorter than the group stops the loop early and leaves the
						// remaining registers untouched; extra lines beyond _size are never read.
						for (var offset = 0u; offset < _size; offset += 4) {
							var line = textReader.ReadLine();
							if (line == null) {
								break;
							}
							_device.WriteRegister(_persistentDataOffset + offset, uint.Parse(line, NumberStyles.Integer, CultureInfo.InvariantCulture));
						}
					}
				} catch (IOException exception) {
					Log.Complain("Could not load persistence data to file " + file + ".", exception);
				}
			}
		}

		public static void ClearAll() {
			// Deletes the directory recursively, which removes the files of every simulated device
			// and not just this one.
			Directory.Delete(PersistencyDirectory, true);
		}

		/// <summary>
		/// Only removes this device's file; the registers keep their current values until the next
		/// load.
		/// </summary>
		public void Clear() {
			var file = this.PersistencyFile;
			if (File.Exists(file)) {
				File.Delete(file);
			}
		}
	}

}
