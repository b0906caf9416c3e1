/*
 * Names a plot by a name and an optional target name and raises NameChanged when either one
 * changes. Two identities are equal when both strings match. Serialize joins the pair with a
 * separator character, and Deserialize splits it back. Any string that does not split into exactly
 * two parts is read back as a bare name with an empty target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Melbenex.Tam.Scope {
	[DebuggerDisplay("{" + nameof(DisplayName) + "}")]
	abstract class PlotIdentity : IEquatable<PlotIdentity>, IDisposable {
		/// <summary>
		/// String containing an escape character that is not allowed in a Windows path name.
		/// </summary>
		const char Separator = '₪';

		public event EventHandler NameChanged;
		protected PlotIdentity(string name) => Name = name;

		public virtual void Dispose() {
		}

		/// <summary>
		/// For example, target "Motor" and name "Speed" display as "Motor Speed", and an empty
		/// target shows just "Speed".
		/// </summary>
		public string DisplayName => string.IsNullOrEmpty(TargetName) ? Name : TargetName + " " + Name;
		string _name;
		public string Name {
			get => _name;
			set {
				if (_name != value) {
					_name = value;
					OnNameChanged();
				}
			}
		}

		protected void OnNameChanged() => NameChanged?.Invoke(this, EventArgs.Empty);

		public abstract string TargetName { get; set; }

		sealed class DeserializedPlotIdentity : PlotIdentity {
			string _targetName;
			public DeserializedPlotIdentity(string name, string targetName)
				: base(name) => _targetName = targetName;

			public override string TargetName {
				get => _targetName;
				set {
					if (_targetName != value) {
						_targetName = value;
						OnNameChanged();
					}
				}
			}
		}

		public static PlotIdentity Deserialize(string serialized) {
			var parts = serialized.Split(new[] { Separator });
			return
				parts.Length == 2 ? new DeserializedPlotIdentity(parts[0], parts[1]) :
				new DeserializedPlotIdentity(serialized, string.Empty);
		}

		/// <summary>
		/// The pair is joined only when a target exists and neither part contains the separator.
		/// Otherwise only Name is written, so the target is lost on a round trip.
		/// </summary>
		public string Serialize() =>
			!string.IsNullOrEmpty(TargetName) && Name.IndexOf(Separator) < 0 && TargetName.IndexOf(Separator) < 0 ?
				Name + Separator + TargetName :
				Name;

		/// <summary>
		/// EqualityComparer handles null on either side before calling Equals(PlotIdentity), so two
		/// nulls compare equal.
		/// </summary>
		public static bool operator ==(PlotIdentity identity1, PlotIdentity identity2) => EqualityComparer<PlotIdentity>.Default.Equals(identity1, identity2);
		public static bool operator !=(PlotIdentity identity1, PlotIdentity identity2) => !(identity1 == identity2);

		public bool Equals(PlotIdentity other) =>
			other != null && Name == other.Name && TargetName == other.TargetName;

		public override bool Equals(object obj) => Equals(obj as PlotIdentity);

		public override int GetHashCode() {
			var hashCode = 1235062241;
			hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
			hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TargetName);
			return hashCode;
		}

		public override string ToString() => Serialize();
	}
}
