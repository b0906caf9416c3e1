using System;
using System.Runtime.Serialization;
using Melbenex.TriaLink;

namespace Melbenex.Tam {
	/// <summary>
	/// The exception that is thrown when axes of a drive reject a command.
	/// </summary>
	[Serializable]
	public class AxisCommandRejectedException : CommandRejectedException {

		/// <summary>
		/// Initializes a new instance with the axes that rejected the command.
		/// </summary>
		/// <param name="axes">The axes that rejected the command.</param>
		/// <param name="message">The message.</param>
		public AxisCommandRejectedException(AxisNumbers axes, string message)
			: base(message) {
			Axes = axes;
		}

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		protected AxisCommandRejectedException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			Axes = (AxisNumbers)info.GetByte(nameof(Axes));
		}

		/// <summary>
		/// Gets the axes that rejected the command.
		/// </summary>
		public AxisNumbers Axes { get; }

		/// <summary>
		/// Stores the axes with the exception data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue(nameof(Axes), (byte)Axes);
		}
	}
}
