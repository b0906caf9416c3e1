using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melbenex.Configuration {
	using Melbenex.Tam.Configuration;

	/// <summary>
	/// Describes a mismatch between a configuration and the instance it is matched to.
	/// </summary>
	/// <remarks>
	/// A match exception is usually not thrown but collected in a <see cref="MatchResult"/>. Its
	/// <see cref="ErrorCode"/> selects the resolvers of <see cref="ConfigurationResolver"/> that may fix it.
	/// </remarks>
	[Serializable]
	public class MatchException : Exception {
		[NonSerialized]
		private readonly IApplicableConfiguration _configuration;
		[NonSerialized]
		private readonly object _target;
		private readonly int _errorCode;

		/// <summary>
		/// Creates a mismatch without a code.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="configuration">The configuration that mismatches, or <see langword="null"/>.</param>
		/// <param name="target">The instance the configuration mismatches, or <see langword="null"/>.</param>
		public MatchException(string message, IApplicableConfiguration configuration, object target)
			: this(message, configuration, target, null) {
		}

		/// <summary>
		/// Creates a mismatch without a code, caused by <paramref name="innerException"/>.
		/// </summary>
		public MatchException(string message, IApplicableConfiguration configuration, object target, Exception innerException)
			: this(message, 0, configuration, target, innerException) {
		}

		/// <summary>
		/// Creates a mismatch of a known kind.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="code">The kind of mismatch.</param>
		/// <param name="configuration">The configuration that mismatches, or <see langword="null"/>.</param>
		/// <param name="target">The instance the configuration mismatches, or <see langword="null"/>.</param>
		/// <param name="innerException">The cause, or <see langword="null"/>.</param>
		public MatchException(string message, MismatchCode code, IApplicableConfiguration configuration, object target, Exception innerException = null)
			: this(message, (int)code, configuration, target, innerException) {
		}

		/// <summary>
		/// Creates a mismatch with a numeric code, for codes defined outside <see cref="MismatchCode"/>.
		/// </summary>
		public MatchException(string message, int code, IApplicableConfiguration configuration, object target, Exception innerException = null)
			: base(message, innerException) {
			_errorCode = code;
			_configuration = configuration;
			_target = target;
		}

		/// <summary>
		/// Creates a new instance from serialized data.
		/// </summary>
		protected MatchException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			_errorCode = info.GetInt32(nameof(ErrorCode));
		}

		/// <summary>
		/// Gets the numeric code of the mismatch; 0 if none was given.
		/// </summary>
		public int ErrorCode => _errorCode;

		/// <summary>
		/// Gets the code of the mismatch.
		/// </summary>
		public MismatchCode Code => (MismatchCode)_errorCode;

		/// <summary>
		/// Gets the configuration that mismatches, or <see langword="null"/>.
		/// </summary>
		public IApplicableConfiguration Configuration => _configuration;

		/// <summary>
		/// Gets the instance the configuration mismatches, or <see langword="null"/>.
		/// </summary>
		public object Target => _target;

		/// <summary>
		/// Gets whether the mismatch is a matter of settings a user may accept (e.g. a name or a
		/// value), in contrast to a structural mismatch.
		/// </summary>
		public virtual bool IsCultural => false;

		/// <summary>
		/// Gets the message with details about where the mismatch is.
		/// </summary>
		public virtual string DetailMessage {
			get {
				var configuration = _configuration?.ToString() ?? "<not stored>";
				var target = _target?.ToString() ?? "<not stored>";
				return string.Format(CultureInfo.InvariantCulture, "{0}{1}\tat configuration {2}{1}\tat target {3}",
					this.FullMessage(), Environment.NewLine, configuration, target);
			}
		}

		/// <summary>
		/// Stores the code with the exception data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue(nameof(ErrorCode), _errorCode);
		}
	}
}
