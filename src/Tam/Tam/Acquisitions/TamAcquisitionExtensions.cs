using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>Provides extension methods for the acquisition API.</summary>
	public static class TamAcquisitionExtensions {
		/// <summary>
		/// Runs the acquirer on a thread-pool thread through delegate BeginInvoke. The operation is
		/// created first, on the calling thread, so it captures that thread's synchronization
		/// context. The completion callback is then posted back there and not run on the worker
		/// thread.
		/// </summary>
		static void AcquireAsync(Func<TimeSpan, ITamTrigger, bool> acquirer, TimeSpan duration, ITamTrigger trigger, AcquireFuture onCompleted) {
			var op = AsyncOperationManager.CreateOperation(null);
			acquirer.BeginInvoke(
				duration,
				trigger,
				asyncResult => {
					try {
						// EndInvoke rethrows whatever the acquirer threw; an exception of another
						// type than AcquisitionException is wrapped in one for the callback. When
						// onCompleted is null, the result is dropped.
						var hasMore = acquirer.EndInvoke(asyncResult);
						if (onCompleted != null)
							op.PostOperationCompleted(unused => onCompleted(hasMore, null), null);
					} catch (Exception exception) {
						// A failed acquisition reports hasMore as true along with the exception.
						var ex = exception as AcquisitionException ?? new AcquisitionException(exception.Message, exception);
						if (onCompleted != null)
							op.PostOperationCompleted(unused => onCompleted(true, ex), null);
					}
				},
				null);
		}

		/// <returns>The sampling time recommended for register by the <see cref="ITamDevice"/>.</returns>
		static TimeSpan GetDefaultSampling(ISubscribable source) {
			// Default sampling prefers the device's isochronous base period and falls back to the
			// link tick period when the station has no device. A subscribable without a station is
			// rejected.
			if (source == null)
				throw new ArgumentNullException(nameof(source));
			var station = source.Station;
			if (station == null)
				throw new ArgumentException("Subscribable station not set.", nameof(source));
			var device = station.Device;
			return device != null
				? device.IsochronousBasePeriod
				: station.Link.TickPeriod;
		}

		/// <summary>
		/// Walks up the publish speeds one step per call, starting just above slowerSpeed, while
		/// the desired period is still finer than what the current speed resolves. It returns the
		/// last supported speed when the next one is Unsupported.
		/// </summary>
		static PublishSpeed Discretize(long desiredSamplingTicks, long baseSamplingTicks, int ratio, PublishSpeed slowerSpeed) {
			// The next faster speed is taken as the enum value plus one, so the SubscriptionSpeed
			// members must stay ordered and contiguous.
			var currentSpeed = PublishSpeed.Create(ratio, (SubscriptionSpeed)((int)slowerSpeed.Speed + 1));
			if (currentSpeed == PublishSpeed.Unsupported)
				return slowerSpeed;
			var currentBaseResolution = baseSamplingTicks / currentSpeed.Upsampling;
			// The desired period has reached this speed's resolution. The result is whichever of
			// the two neighbouring speeds is nearer, split at their midpoint. Example: base 1000
			// ticks, slower upsampling 1 (1000 ticks), current upsampling 2 (500 ticks), midpoint
			// 750. A desired 600 picks current and a desired 800 picks slower.
			if (desiredSamplingTicks >= currentBaseResolution) {
				var averageBaseResolution = (baseSamplingTicks / slowerSpeed.Upsampling + currentBaseResolution) * 0.5;
				return desiredSamplingTicks < averageBaseResolution ? currentSpeed : slowerSpeed;
			}
			// The desired period is finer than this speed's resolution, so a faster speed is
			// tried.
			return Discretize(desiredSamplingTicks, baseSamplingTicks, ratio, currentSpeed);
		}

		/// <summary>Discretizes the given value to the resolutions supported by the station.</summary>
		/// <param name="station">The station.</param>
		/// <param name="value">The value to discretize.</param>
		/// <param name="publishSpeed">The used sub sampling speed.</param>
		/// <returns>The discretized factor to <see cref="ITamDevice.IsochronousBasePeriod"/>.</returns>
		internal static UInt16 Discretize(this TamStation station, TimeSpan value, out PublishSpeed publishSpeed) {
			UInt16 result;

			var device = station.Device;
			if (device != null) {
				var isochronousBasePeriodTicks = device.IsochronousBasePeriod.Ticks;    // base resolution
				var desiredSamplingTicks = value.Ticks;                                 // desired resolution

				// Multiplier of isochronousBasePeriodTicks
				var multiplier = Math.Max(Math.Min(UInt16.MaxValue, (int)(desiredSamplingTicks / isochronousBasePeriodTicks)), 1);

				// increments of one
				int ratio = (int)(isochronousBasePeriodTicks / device.FastTaskPeriod.Ticks);
				// A desired period at or above the base period needs no upsampling. A ratio of 1
				// means the fast task runs no faster than the base period, so there is no finer
				// speed to choose. Otherwise the search starts from Regular.
				if (desiredSamplingTicks >= isochronousBasePeriodTicks || ratio == 1) {
					// Quite reasonable to subscribe with full value as the resource seem to use regular register updates.
					publishSpeed = PublishSpeed.Regular;
				} else {
					// Ok, some effort is needed to find the optimal increment ratio
					publishSpeed = Discretize(desiredSamplingTicks, isochronousBasePeriodTicks, ratio, PublishSpeed.Regular);
				}

				// The multiplier is already clamped to 1..65535, so the unchecked cast cannot
				// wrap. Periods below the base period yield 1, and the finer rate comes only from
				// publishSpeed.
				result = unchecked((ushort)multiplier);
			} else {
				// We have no knowledge about the sampling time. Offer best effort.
				result = 1;
				// Without a device the result is always factor 1 at Regular speed, whatever value
				// was asked for.
				publishSpeed = PublishSpeed.Regular;
			}

			return result;
		}

		/// <summary>Discretizes the given value to the resolutions supported by the station.</summary>
		/// <param name="station">The station.</param>
		/// <param name="value">The value to discretize.</param>
		/// <param name="samplesPerPacket">The number of samples per packet.</param>
		/// <returns>The described sampling time.</returns>
		internal static TimeSpan Discretize(this TamStation station, TimeSpan value, out int samplesPerPacket) {
			var resultValue = Discretize(station, value, out PublishSpeed publishSpeed);
			// This must use the same base as the other overload: the device's isochronous period
			// when there is a device, otherwise the link tick period, which pairs with factor 1.
			long basePeriodTicks;
			var device = station.Device;
			if (device != null)
				basePeriodTicks = device.IsochronousBasePeriod.Ticks;
			else
				basePeriodTicks = station.Link.TickPeriod.Ticks;
			samplesPerPacket = publishSpeed.SamplesPerPacket;
			// Example: a base of 1000 ticks, factor 1 and upsampling 4 give 250 ticks. Integer
			// division truncates any remainder.
			return new TimeSpan((basePeriodTicks * resultValue) / publishSpeed.Upsampling);
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="register">The register.</param>
		/// <param name="desiredSamplingTime">The desired sampling time.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		public static ITamVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register, TimeSpan desiredSamplingTime)
            where T : struct, IConvertible {
			return new TamVar<T>(register, desiredSamplingTime, false);
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="register">The register.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		public static ITamVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register)
            where T : struct, IConvertible {
            // The default sampling time comes from the register's station, so a register that is
            // not attached to a station throws here.
            return CreateVariable(register, GetDefaultSampling(register));
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <param name="register">The register.</param>
		/// <param name="desiredSamplingTime">The desired sampling time.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		public static ITamVariable<float> CreateVariableShrunken(this ITamReadonlyRegister<Float40> register, TimeSpan desiredSamplingTime) {
			// The shrink flag is set to true, which allows reduced mantissa precision at higher
			// speeds. The wrapper then exposes the values as float.
			return new TamShrinkVariable(new TamVar<Float40>(register, desiredSamplingTime, true));
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <param name="register">The register.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		public static ITamVariable<float> CreateVariableShrunken(this ITamReadonlyRegister<Float40> register) {
            return CreateVariableShrunken(register, GetDefaultSampling(register));
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <param name="register">The register.</param>
		/// <param name="desiredSamplingTime">The desired sampling time.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="register"/>.<see cref="ITamReadonlyRegister.ValueType"/> was <c>null</c>.
		/// </exception>
		/// <exception cref="ArgumentNullException">The register was a null reference.</exception>
		public static ITamVariable<double> CreateVariable(this ITamReadonlyRegister register, TimeSpan desiredSamplingTime) {
			return new TamVar(register, desiredSamplingTime, false);
		}

		/// <summary>Subscribes the given register for regular acquisition.</summary>
		/// <param name="register">The register.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="register"/>.<see cref="ITamReadonlyRegister.ValueType"/> was <c>null</c>.
		/// </exception>
		/// <exception cref="ArgumentNullException">The register was a null reference.</exception>
		public static ITamVariable<double> CreateVariable(this ITamReadonlyRegister register) {
            return CreateVariable(register, GetDefaultSampling(register));
		}

		/// <summary>Subscribes the given register for regular acquisition with loss of precision for higher sampling rates.</summary>
		/// <param name="register">The register.</param>
		/// <param name="desiredSamplingTime">The desired sampling time.</param>
		/// <returns>A <see cref="ITamVariable{T}"/> for this register.</returns>
		/// <exception cref="ArgumentException">
		/// The value of <paramref name="register"/>.<see cref="ITamReadonlyRegister.ValueType"/> was not <see cref="Float40"/>.
		/// </exception>
		/// <exception cref="ArgumentNullException">The register was a null reference.</exception>
		/// <remarks>Sampling with higher speeds produces data with less precision. The time scaled mantissa of <see cref="Float40"/> is reduced to preserve bandwidth.</remarks>
		public static ITamVariable<double> CreateVariableShrunken(this ITamReadonlyRegister register, TimeSpan desiredSamplingTime) {
			if (register == null) throw new ArgumentNullException(nameof(register));
			// The check must come before construction, because shrinking is defined only for
			// Float40 values.
			if (register.ValueType != typeof(Float40)) throw new ArgumentException("Register must have Float40 values.", nameof(register));
			return new TamVar(register, desiredSamplingTime, true);
		}

		/// <summary>Creates a register repetition that is refreshed by a dump signal.</summary>
		/// <typeparam name="T">The underlying value type used by the repetition.</typeparam>
		/// <param name="register">The register to copy.</param>
		/// <param name="dumpSignal">The signal to dump captured data.</param>
		public static IVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register, DumpSignal dumpSignal)
			where T : struct, IConvertible {
			return DumpVariable.Create(register, dumpSignal);
		}

		/// <summary>Acquires data.</summary>
		/// <param name="variable">The captured variable.</param>
		/// <param name="duration">The acquisition duration.</param>
		/// <param name="trigger">Optional trigger.</param>
		/// <returns><c>true</c> if acquisition was truncated.</returns>
		public static bool Acquire(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger) {
			// The acquisition is disposed when Acquire returns or throws, so its subscriptions do
			// not outlive this call.
			using (var acquisition = TamAcquisition.Create(variable))
				return acquisition.Acquire(duration, trigger);
		}

		/// <summary>Acquires data.</summary>
		/// <param name="variable">The captured variable.</param>
		/// <param name="duration">The acquisition duration.</param>
		/// <returns><c>true</c> if acquisition was truncated.</returns>
		public static bool Acquire(this ITamVariable variable, TimeSpan duration) {
			return Acquire(variable, duration, null);
		}

		/// <summary>Dumps a range of register values into a single array.</summary>
		/// <typeparam name="T">The type of the registers to dump.</typeparam>
		/// <param name="acquisition">The acquisition.</param>
		/// <param name="duration">The number of register values to dump.</param>
		/// <param name="trigger">Optional trigger.</param>
		/// <param name="onCompleted">The delegate to execute upon completion.</param>
		public static void AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger, AcquireFuture onCompleted) {
			// Acquire on the acquisition object is bound here as the delegate, so the caller keeps
			// ownership of the acquisition and of its disposal.
			AcquireAsync(acquisition.Acquire, duration, trigger, onCompleted);
		}

		/// <summary>Acquires data asynchronously.</summary>
		/// <param name="variable">The captured variable.</param>
		/// <param name="duration">The acquisition duration.</param>
		/// <param name="onCompleted">The delegate to execute upon completion.</param>
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, AcquireFuture onCompleted) {
			// No trigger is passed, so acquisition starts as soon as the worker runs.
			AcquireAsync((d, t) => variable.Acquire(d, t), duration, null, onCompleted);
		}

		/// <summary>Acquires data asynchronously.</summary>
		/// <param name="variable">The captured variable.</param>
		/// <param name="duration">The acquisition duration.</param>
		/// <param name="trigger">Optional trigger.</param>
		/// <param name="onCompleted">The delegate to execute upon completion.</param>
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger, AcquireFuture onCompleted) {
			AcquireAsync((d, t) => variable.Acquire(d, t), duration, trigger, onCompleted);
		}

		/// <summary>Acquires data and returns the results as a <see cref="Task"/> object.</summary>
		/// <param name="acquisition">The repetition group.</param>
		/// <param name="duration">The acquisition duration.</param>
		/// <param name="trigger">Optional trigger.</param>
		/// <returns>A task object that represents this acquisition.</returns>
		public static Task<bool> AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger) {
			// The task completes on the thread-pool callback, not on the caller's context. Any
			// exception thrown by the acquisition faults the task.
			var tcs = new TaskCompletionSource<bool>();
			Func<TimeSpan, ITamTrigger, bool> acquirer = acquisition.Acquire;
			acquirer.BeginInvoke(
				duration,
				trigger,
				asyncResult => {
					try {
						// EndInvoke must be called exactly once per BeginInvoke. Here it also
						// carries the truncation flag into the task result.
						tcs.SetResult(acquirer.EndInvoke(asyncResult));
					} catch (Exception exception) {
						tcs.SetException(exception);
					}
				},
				null);
			return tcs.Task;
		}

		/// <summary>Synchronously dumps register values.</summary>
		/// <typeparam name="T">The standard value type of the register.</typeparam>
		/// <param name="register">The register to dump.</param>
		/// <param name="duration">The amount of time to dump.</param>
		/// <returns>The captured values.</returns>
		public static T[] Acquire<T>(this ITamReadonlyRegister<T> register, TimeSpan duration)
			where T : struct, IConvertible {
			// Uses the station's default sampling time. The call blocks for the whole duration.
			var variable = register.CreateVariable();
			variable.Acquire(duration);
			// A non-regular result consists of several segments, and the number of gaps is one
			// less than the number of segments. The acquisition throws rather than returning
			// values with gaps.
			if (!variable.IsRegular)
				throw new AcquisitionException(FormattableString.Invariant($"Data contains {variable.Segments.Count() - 1} gaps."));
			return variable.ToArray();
		}

		/// <summary>Synchronously dumps register values.</summary>
		/// <typeparam name="T">The standard value type of the register.</typeparam>
		/// <param name="register">The register to dump.</param>
		/// <param name="desiredSamplingTime">The explicit sampling time.</param>
		/// <param name="duration">The amount of time to dump.</param>
		/// <returns>The captured values.</returns>
		public static T[] Acquire<T>(this ITamReadonlyRegister<T> register, TimeSpan desiredSamplingTime, TimeSpan duration)
			where T : struct, IConvertible {
			// Same as the default overload, but the sampling time is discretized from the value
			// passed in rather than taken from the station.
			var variable = register.CreateVariable(desiredSamplingTime);
			variable.Acquire(duration);
			if (!variable.IsRegular)
				throw new AcquisitionException(FormattableString.Invariant($"Data contains {variable.Segments.Count()-1} gaps."));
			return variable.ToArray();
		}

		/// <summary>Starts an acquisition of an indefinite number of values.</summary>
		/// <param name="variable">The repetition to read.</param>
		/// <param name="timeLimit">The automatic expiration interval.</param>
		/// <returns>An acquisition object used to configure the acquisition.</returns>
		public static IProlongingTamAcquisition StartAcquiring(this ITamVariable variable, TimeSpan timeLimit) {
			var result = TamAcquisition.Create(timeLimit, variable);
			// A zero duration starts the acquisition without a fixed length. It keeps running
			// until the time limit expires or the returned object prolongs or ends it.
			result.Acquire(TimeSpan.Zero);
			return result;
		}

		/// <summary>Discretizes the given value to the resolutions supported by the station.</summary>
		/// <param name="station">The station.</param>
		/// <param name="value">The value to discretize.</param>
		/// <returns>The discretized <see cref="TimeSpan"/>.</returns>
		public static TimeSpan Discretize(this TamStation station, TimeSpan value) {
			// The samples-per-packet count is discarded. Only the discretized period is returned.
			return station.Discretize(value, out int _);
        }

		#region Deprecated methods
		/// <summary>Obsoleted.</summary>
		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger, AcquireContinuation onCompleted) {
            throw new NotImplementedException("Method is deprecated. Use the overload taking an AcquireFuture delegate.");
		}

		/// <summary>Obsoleted.</summary>
		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, AcquireContinuation onCompleted) {
            throw new NotImplementedException("Method is deprecated. Use the overload taking an AcquireFuture delegate.");
		}

		/// <summary>Obsoleted.</summary>
		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger, AcquireContinuation onCompleted) {
            throw new NotImplementedException("Method is deprecated. Use the overload taking an AcquireFuture delegate.");
		}
		#endregion
	}
}
