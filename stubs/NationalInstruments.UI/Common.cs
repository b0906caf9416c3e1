// Stand-in for the outside library NationalInstruments (Measurement Studio common types):
// only the members this project calls. Plain data holders, no licence machinery.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("NationalInstruments.UI.WindowsForms")]

namespace NationalInstruments {
	/// <summary>A component that remembers whether it has been disposed.</summary>
	public class ComponentBase : Component {
		/// <summary>Whether <see cref="Component.Dispose()"/> has run.</summary>
		[Browsable(false)]
		public bool IsDisposed { get; private set; }

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			IsDisposed = true;
			base.Dispose(disposing);
		}
	}

	/// <summary>Base of the enumeration-like classes (a fixed set of named static instances).</summary>
	public abstract class EnumObject {
		readonly string _name;

		/// <summary>Creates a value with the given name.</summary>
		protected EnumObject(string name) {
			_name = name;
		}

		/// <summary>The name of the value.</summary>
		public override string ToString() => _name;

		/// <summary>
		/// Returns the public static value of <paramref name="type"/> named <paramref name="value"/>
		/// (case-insensitive), or null if there is none. For a real enum the enum value is returned.
		/// </summary>
		public static object Parse(Type type, string value) {
			if (type == null) throw new ArgumentNullException(nameof(type));
			if (value == null) return null;
			var name = value.Trim();
			if (type.IsEnum) {
				try {
					return Enum.Parse(type, name, true);
				} catch (ArgumentException) {
					return null;
				}
			}
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;
			var field = type.GetField(name, flags);
			if (field != null && type.IsAssignableFrom(field.FieldType)) return field.GetValue(null);
			var property = type.GetProperty(name, flags);
			if (property != null && property.GetIndexParameters().Length == 0 && type.IsAssignableFrom(property.PropertyType)) return property.GetValue(null, null);
			return null;
		}
	}

	/// <summary>The timing of a waveform: a start time and a regular sample interval.</summary>
	public sealed class WaveformTiming {
		WaveformTiming(TimeSpan sampleInterval, DateTime startTime, TimeSpan timeOffset) {
			SampleInterval = sampleInterval;
			StartTime = startTime;
			TimeOffset = timeOffset;
		}

		/// <summary>The time between two samples.</summary>
		public TimeSpan SampleInterval { get; }

		/// <summary>The reference time; the first sample is at <see cref="StartTime"/> plus <see cref="TimeOffset"/>.</summary>
		public DateTime StartTime { get; }

		/// <summary>The offset of the first sample from <see cref="StartTime"/>.</summary>
		public TimeSpan TimeOffset { get; }

		/// <summary>Creates a timing with a regular interval starting at <paramref name="startTime"/>.</summary>
		public static WaveformTiming CreateWithRegularInterval(TimeSpan sampleInterval, DateTime startTime) =>
			new WaveformTiming(sampleInterval, startTime, TimeSpan.Zero);

		/// <summary>Creates a timing with a regular interval whose first sample is <paramref name="timeOffset"/> after <paramref name="startTime"/>.</summary>
		public static WaveformTiming CreateWithRegularInterval(TimeSpan sampleInterval, DateTime startTime, TimeSpan timeOffset) =>
			new WaveformTiming(sampleInterval, startTime, timeOffset);
	}
}
