using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Melbenex.Acquisitions;
using Melbenex.AssemblyUtilities;
using Melbenex.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>
	/// Extension to the TAM framework allowing to acquire TAM signals.
	/// </summary>
	public static class TamAcquisitionExtensions {
		/// <summary>
		/// Chooses among three ways to realise the sampling time: a whole number of control cycles,
		/// a whole number of microseconds, or a whole number of periods at the maximum publish
		/// speed. The candidate closest to the request wins, and ties go to control cycles. Each
		/// count is rounded half up and clamped to at least 1, so a zero or negative request still
		/// yields one unit.
		/// </summary>
		internal static ushort Discretize(this TamStation station, TimeSpan value, out PublishSpeed publishSpeed) {
			var d = value.TotalSeconds;
			// Example: 0.001 s at a control speed of 10000 gives (int)(0.5 + 10) = 10 cycles, with
			// an error of zero.
			var ns = Math.Max(1, (int)(.5 + d * station.ControlSpeed));
			var us = Math.Max(1, (int)(.5 + d * 1e+6));
			var p = Math.Max(1, (int)(.5 + d * PublishSpeed.Maximum));
			var nsD = Math.Abs(d - (double)ns / station.ControlSpeed);
			var usD = Math.Abs(d - (double)us / 1e6);
			var pD = Math.Abs(d - (double)p / PublishSpeed.Maximum);
			// Control speed is preferred on equal error, so the returned value is a divisor that
			// only makes sense together with PublishSpeed.ControlSpeed.
			if(nsD <= Math.Min(usD, pD)) {
				publishSpeed = PublishSpeed.ControlSpeed;
				// The cycle count is capped at 65535, the largest divisor a ushort can hold.
				return (ushort)Math.Min(ns, ushort.MaxValue);
			} else if(usD <= pD) {
				// The microsecond count is turned back into a rate. Example: 3 µs gives (int)(0.5
				// + 333333.3) = 333333, so the rate itself is rounded a second time.
				publishSpeed = (int)(.5 + 1e+6 / us);
				return 1;
			} else {
				publishSpeed = p;
				return 1;
			}
		}

		/// <summary>
		/// Uses the same selection as the PublishSpeed overload, but returns the achieved time
		/// span. The out value is the cycle count for the control-speed choice, and 1 otherwise.
		/// </summary>
		internal static TimeSpan Discretize(this TamStation station, TimeSpan value, out int samplesPerPacket) {
			var d = value.TotalSeconds;
			var ns = Math.Max(1, (int)(.5 + d * station.ControlSpeed));
			var us = Math.Max(1, (int)(.5 + d * 1e+6));
			var p = Math.Max(1, (int)(.5 + d * PublishSpeed.Maximum));
			var nsD = Math.Abs(d - (double)ns / station.ControlSpeed);
			var usD = Math.Abs(d - (double)us / 1e6);
			var pD = Math.Abs(d - (double)p / PublishSpeed.Maximum);
			if(nsD <= Math.Min(usD, pD)) {
				samplesPerPacket = ns;
				return TimeSpan.FromSeconds((double)ns / station.ControlSpeed);
			} else if(usD <= pD) {
				samplesPerPacket = 1;
				// The microsecond count is divided by 1000 to give milliseconds, so the returned
				// span equals us microseconds.
				return TimeSpan.FromMilliseconds(us / 1000.0);
			} else {
				samplesPerPacket = 1;
				// The publish-period count is divided by 1000 as if the maximum publish speed were
				// 1 kHz. This matches the pD computation only when PublishSpeed.Maximum is that
				// rate.
				return TimeSpan.FromMilliseconds(p / 1000.0);
			}
		}

		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{T}"/>.
		/// </summary>
		/// <typeparam name="T">The type of the ADC value.</typeparam>
		/// <param name="register">The register associated to the variable.</param>
		/// <param name="desiredSamplingTime">The sampling time desired, discretized by the framework according to control speed or 1 MHz Ethernet rate.</param>
		public static ITamVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register, TimeSpan desiredSamplingTime)
		where T : struct, IConvertible {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}

			// complex register chains are not supported due to limitation in the implementation.
			if(!(ReferenceEquals(register.Root, register.Device.Station.Root))) {
				throw new NotSupportedException("Variables are only supported like this for top-level registers.");
			}

			// The publish speed produced by discretization decides which variable kind is built.
			var realSamplingTime = register.Device.Station.Discretize(desiredSamplingTime, out PublishSpeed publishSpeed);
			// A control-speed variable is used only when the chosen rate is at least the control
			// speed and the device reports the register. In every other case the register is
			// subscribed at the chosen rate.
			if(register.Device.Station.ControlSpeed <= publishSpeed && register.ReportedByDevice) {
				// Nothing is subscribed on this path, so disposing the variable has no
				// subscription to release here.
				return new RegisterControlSpeedVariable<T>(register) { SamplingTime = realSamplingTime };
			}
			var variable = new RegisterHighSpeedVariable<T>(register) { SamplingTime = realSamplingTime };
			variable.Subscribe(publishSpeed);
			return variable;
		}
		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{T}"/>.
		/// </summary>
		/// <typeparam name="T">The type of the ADC value.</typeparam>
		/// <param name="register">The register associated to the variable.</param>
		public static ITamVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register)
		where T : struct, IConvertible {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}
			// The default overloads compare against the maximum publish speed instead of a
			// discretized rate, so any station whose control speed does not exceed it uses
			// control-speed sampling.
			if(register.Device.Station.ControlSpeed <= PublishSpeed.Maximum && register.ReportedByDevice) {
				return new RegisterControlSpeedVariable<T>(register);
			}
			var variable = new RegisterHighSpeedVariable<T>(register);
			variable.Subscribe();
			return variable;
		}


		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{Float}"/>.
		/// </summary>
		/// <param name="register">The register associated to the variable.</param>
		/// <param name="desiredSamplingTime">The sampling time desired, discretized by the framework according to control speed or 1 MHz Ethernet rate.</param>
		public static ITamVariable<float> CreateVariableShrunken(this ITamReadonlyRegister<Float40> register, TimeSpan desiredSamplingTime) {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}
			var realSamplingTime = register.Device.Station.Discretize(desiredSamplingTime, out PublishSpeed publishSpeed);
			// Unlike the generic overload, this one does not check ReportedByDevice.
			if(register.Device.Station.ControlSpeed <= publishSpeed) {
				return new RegisterControlSpeedVariable<Float40, float>(register) { SamplingTime = realSamplingTime };
			}
			var variable = new RegisterHighSpeedVariable<Float40, float>(register) { SamplingTime = realSamplingTime };
			variable.Subscribe(publishSpeed);
			return variable;
		}
		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{Float}"/>.
		/// </summary>
		/// <param name="register">The register associated to the variable.</param>
		public static ITamVariable<float> CreateVariableShrunken(this ITamReadonlyRegister<Float40> register) {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}
			if(register.Device.Station.ControlSpeed <= PublishSpeed.Maximum) {
				return new RegisterControlSpeedVariable<Float40, float>(register);
			}
			var variable = new RegisterHighSpeedVariable<Float40, float>(register);
			variable.Subscribe();
			return variable;
		}

		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{Double}"/>.
		/// </summary>
		/// <param name="register">The register associated to the variable.</param>
		/// <param name="desiredSamplingTime">The sampling time desired, discretized by the framework according to control speed or 1 MHz Ethernet rate.</param>
		public static ITamVariable<double> CreateVariable(this ITamReadonlyRegister register, TimeSpan desiredSamplingTime) {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}
			var realSamplingTime = register.Device.Station.Discretize(desiredSamplingTime, out PublishSpeed publishSpeed);
			if(register.Device.Station.ControlSpeed <= publishSpeed) {
				return new TypelessRegisterControlSpeedVariable(register) { SamplingTime = realSamplingTime };
			}
			var variable = new TypelessRegisterHighSpeedVariable(register) { SamplingTime = realSamplingTime };
			variable.Subscribe(publishSpeed);
			return variable;
		}
		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{Double}"/>.
		/// </summary>
		/// <param name="register">The register associated to the variable.</param>
		public static ITamVariable<double> CreateVariable(this ITamReadonlyRegister register) {
			if(register == null) {
				throw new ArgumentNullException(nameof(register));
			}
			if(register.Device.Station.ControlSpeed <= PublishSpeed.Maximum) {
				return new TypelessRegisterControlSpeedVariable(register);
			}
			var variable = new TypelessRegisterHighSpeedVariable(register);
			variable.Subscribe();
			return variable;
		}

		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{Double}"/>.
		/// </summary>
		/// <param name="register">The register associated to the variable.</param>
		/// <param name="desiredSamplingTime">The sampling time desired, discretized by the framework according to control speed or 1 MHz Ethernet rate.</param>
		public static ITamVariable<double> CreateVariableShrunken(this ITamReadonlyRegister register, TimeSpan desiredSamplingTime) {
			// equivalent to CreateVariable
			return CreateVariable(register, desiredSamplingTime);
		}

		/// <summary>
		/// Extension method creating an <see cref="ITamVariable{T}"/>.
		/// </summary>
		/// <typeparam name="T">The type of the ADC value.</typeparam>
		/// <param name="register">The register associated to the variable.</param>
		/// <param name="dumpSignal">The dump signal.</param>
		public static IVariable<T> CreateVariable<T>(this ITamReadonlyRegister<T> register, DumpSignal dumpSignal)
		where T : struct, IConvertible => new RegisterDumpSignalVariable<T>(register, dumpSignal);

		/// <summary>
		/// Acquires a variable for a given time interval.
		/// </summary>
		/// <param name="variable">The variable to acquire.</param>
		/// <param name="duration"> Acquisition duration will be rounded considering the station control speed. </param>
		/// <param name="trigger"> If defined acquisition will be triggered by this trigger.
		///		Note: using <see cref="ITrigger"/> instead of <see cref="ITamTrigger"/> however if the trigger is not of <see cref="ITamTrigger"/> an exception will be thrown at runtime.</param>
		public static bool Acquire(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger) {
			// Blocks on the task through .Result, so a failure surfaces wrapped in an
			// AggregateException. Calling this on a thread whose synchronization context the task
			// needs can deadlock.
			return AcquireAsync(variable, duration, trigger).Result;
		}

		/// <summary>
		/// Acquires a variable for a given time interval.
		/// </summary>
		/// <param name="variable">The variable to acquire.</param>
		/// <param name="duration"> Acquisition duration will be rounded considering the station control speed. </param>
		public static bool Acquire(this ITamVariable variable, TimeSpan duration) {
			return variable.Acquire(duration, null);
		}

		/// <summary>
		/// Acquire a variable for a given duration, allowing the acquisition to be triggered by a <see cref="ITrigger" />.
		/// The variable to acquire cannot handle multiple dimensions.
		/// </summary>
		/// <param name="acquisition"> The variable. </param>
		/// <param name="duration">Note: Acquisition duration will be rounded considering the station control speed.</param>
		/// <param name="trigger"> If defined acquisition will be triggered by this trigger.
		///		Note: using <see cref="ITrigger"/> instead of <see cref="ITamTrigger"/> however if the trigger is not of <see cref="ITamTrigger"/> an exception will be thrown at runtime.</param>
		/// <param name="onCompleted">Called when the acquisition is completed.</param>
		/// <exception cref="ArgumentNullException"> .<paramref name="acquisition" /> is null. </exception>
		public static void AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger, AcquireFuture onCompleted) {
			if(acquisition == null) {
				throw new ArgumentNullException(nameof(acquisition));
			}
			// The acquisition runs through delegate BeginInvoke, which needs asynchronous delegate
			// support from the runtime. On runtimes without it, BeginInvoke throws
			// PlatformNotSupportedException.
			Func<TimeSpan, ITamTrigger, bool> acquirer = (d, t) => acquisition.Acquire(d, t);
			// The operation is created on the caller's thread so that onCompleted is posted back
			// to the caller's synchronization context.
			var op = AsyncOperationManager.CreateOperation(null);
			void OnAcquisitionCompleted(IAsyncResult asyncResult) {
				try {
					// Any exception is converted into a callback; one of another type is wrapped
					// in an AcquisitionException.
					var hasMore = acquirer.EndInvoke(asyncResult);
					op.PostOperationCompleted(unused => onCompleted(hasMore, null), null);
				} catch(Exception exception) {
					// A failed acquisition still reports through onCompleted, passing the
					// exception's Succeeded flag as the first argument.
					var ex = exception as AcquisitionException ?? new AcquisitionException(exception.Message, exception);
					op.PostOperationCompleted(unused => onCompleted(ex.Succeeded, ex), null);
				}
			}
			acquirer.BeginInvoke(duration, trigger, OnAcquisitionCompleted, null);
		}

		/// <summary>
		/// Acquire a register for a given duration asynchronously.
		/// A change of the register on the device during the upload might lead to corrupted data.
		/// </summary>
		/// <param name="variable"> The variable. </param>
		/// <param name="duration">Note: Acquisition duration will be rounded considering the station control speed.</param>
		/// <param name="onCompleted">Called when the acquisition is completed.</param>
		/// <exception cref="ArgumentNullException"> .<paramref name="variable" /> is null. </exception>
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, AcquireFuture onCompleted) {
			if(variable == null) {
				throw new ArgumentNullException(nameof(variable));
			}
			AcquireAsync(variable, duration, null, onCompleted);
		}

		/// <summary>
		/// Acquire a variable for a given duration, allowing the acquisition to be triggered by a <see cref="ITrigger" />.
		/// The variable to acquire cannot handle multiple dimensions.
		/// </summary>
		/// <param name="variable"> The variable. </param>
		/// <param name="duration">Note: Acquisition duration will be rounded considering the station control speed.</param>
		/// <param name="trigger"> If defined acquisition will be triggered by this trigger.
		///		Note: using <see cref="ITrigger"/> instead of <see cref="ITamTrigger"/> however if the trigger is not of <see cref="ITamTrigger"/> an exception will be thrown at runtime.</param>
		/// <param name="onCompleted">Called when the acquisition is completed.</param>
		/// <exception cref="ArgumentNullException"> .<paramref name="variable" /> is null. </exception>
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger, AcquireFuture onCompleted) {
			if(variable == null) {
				throw new ArgumentNullException(nameof(variable));
			}
			Func<TimeSpan, ITamTrigger, bool> acquirer = (d, t) => variable.Acquire(d, t);
			var op = AsyncOperationManager.CreateOperation(null);
			void OnAcquisitionCompleted(IAsyncResult asyncResult) {
				try {
					var hasMore = acquirer.EndInvoke(asyncResult);
					op.PostOperationCompleted(unused => onCompleted(hasMore, null), null);
				} catch(Exception exception) {
					var ex = exception as AcquisitionException ?? new AcquisitionException(exception.Message, exception);
					op.PostOperationCompleted(unused => onCompleted(ex.Succeeded, ex), null);
				}
			}
			acquirer.BeginInvoke(duration, trigger, OnAcquisitionCompleted, null);
		}

		/// <summary>
		/// Acquire a variable for a given duration with a trigger asynchronously.
		/// The variable to acquire cannot handle multiple dimensions.
		/// A modification of the variable on the device during the upload might lead to corrupted data.
		/// </summary>
		/// <param name="acquisition"> The variable. </param>
		/// <param name="duration">Acquisition duration, rounded considering the station control speed.</param>
		/// <param name="trigger"> If defined acquisition will be triggered by this trigger.
		///		Note: using<see cref = "ITrigger" /> instead of<see cref = "ITamTrigger" /> however if the trigger is not of<see cref = "ITamTrigger" /> an exception will be thrown at runtime.</param>
		/// <exception cref="ArgumentNullException"> .<paramref name="acquisition" /> is null. </exception>
		public static async Task<bool> AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger) {
			if(acquisition == null) {
				throw new ArgumentNullException(nameof(acquisition));
			}
			var tcs = new TaskCompletionSource<bool>();

			Func<TimeSpan, ITamTrigger, bool> acquirer = (d, t) => acquisition.Acquire(d, t);
			// Every exception is forwarded to the task as it is, so awaiting always either
			// completes or faults.
			void OnAcquisitionCompleted(IAsyncResult asyncResult) {
				try {
					tcs.SetResult(acquirer.EndInvoke(asyncResult));
				} catch(Exception ex) {
					tcs.SetException(ex);
				}
			}
			acquirer.BeginInvoke(duration, trigger, OnAcquisitionCompleted, null);
			return await tcs.Task;
		}

		/// <summary>
		/// Gets the value of a specified register, using periodic results to upload the data.
		/// </summary>
		/// <typeparam name="T"> Data type of <see cref="ITamReadonlyRegister{T}"/>. </typeparam>
		/// <param name="register"> The register to read. </param>
		/// <param name="duration"> Total time during which the register is acquired. </param>
		/// <returns> Register data uploaded from the acquisition. </returns>
		/// <exception cref="ArgumentNullException"> .<paramref name="register" /> is null. </exception>
		/// <exception cref="ArgumentOutOfRangeException"> .<paramref name="duration" /> is not strictly positive. </exception>
		public static T[] Acquire<T>(this ITamReadonlyRegister<T> register, TimeSpan duration)
		where T : struct, IConvertible {
			// The variable is disposed after its data has been read, so the returned array must
			// not depend on the variable staying alive.
			using(var variable = register.CreateVariable()) {
				variable.Acquire(duration);
				return variable.Data;
			}
		}

		/// <summary>
		/// Gets the value of a specified register, using periodic results to upload the data.
		/// </summary>
		/// <typeparam name="T"> Data type of <see cref="ITamReadonlyRegister{T}"/>. </typeparam>
		/// <param name="register"> The register to read. </param>
		/// <param name="desiredSamplingTime">The sampling time desired, discretized by the framework according to control speed or 1 MHz Ethernet rate.</param>
		/// <param name="duration"> Total time during which the register is acquired. </param>
		/// <returns> Register data uploaded from the acquisition. </returns>
		/// <exception cref="ArgumentNullException"> .<paramref name="register" /> is null. </exception>
		/// <exception cref="ArgumentOutOfRangeException"> .<paramref name="duration" /> is not strictly positive. </exception>
		public static T[] Acquire<T>(this ITamReadonlyRegister<T> register, TimeSpan desiredSamplingTime, TimeSpan duration)
		where T : struct, IConvertible {
			using(var variable = register.CreateVariable(desiredSamplingTime)) {
				variable.Acquire(duration);
				return variable.Data;
			}
		}

		/// <summary>
		/// Acquire a variable with no time limit.
		/// </summary>
		/// <param name="variable"> The variable. </param>
		/// <returns> A session object, used to stop the acquisition and retrieve the variable. </returns>
		public static IProlongingTamAcquisition StartAcquiring(this ITamVariable variable, TimeSpan timeLimit) {
			if(variable == null) {
				throw new ArgumentNullException(nameof(variable));
			}
			// Prolonging acquisition needs exactly one dimension. A variable with a Count of 0 or
			// more than 1 is rejected.
			if(variable.Count != 1) {
				throw new InvalidOperationException(
					string.Format(
						CultureInfo.InvariantCulture,
						"Can only start acquiring unambiguously without trigger for variables with only one dimension found {0} for variable '{1}'",
						variable.Count,
						variable.Name
					)
				);
			}
			// The ProlongingTamAcquisition is built for the T of ITamVariable<T> that the runtime
			// type implements, because the static type here is not generic.
			return (IProlongingTamAcquisition)Activator.CreateInstance(typeof(ProlongingTamAcquisition<>).MakeGenericType(variable.GetType().GenericTypeOf(typeof(ITamVariable<>)).GetGenericArguments()), variable, timeLimit);
		}

		/// <summary>
		/// Round <paramref name="value"/> to closest sampling time to match the control speed of the station.
		/// </summary>
		/// <param name="station"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static TimeSpan Discretize(this TamStation station, TimeSpan value) {
			// Rounds to the nearest whole number of control cycles, with at least one cycle.
			// Example: 0.00012 s at 10000 Hz gives Round(1.2) = 1, which is 0.0001 s. Math.Round
			// uses banker's rounding, so 2.5 cycles becomes 2.
			return TimeSpan.FromSeconds(Math.Max(1, Math.Round(value.TotalSeconds * station.ControlSpeed)) / station.ControlSpeed);
		}

		/// <summary>
		/// These overloads fail at compile time through the error flag and throw at run time if
		/// reached by reflection.
		/// </summary>
		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamAcquisition acquisition, TimeSpan duration, ITamTrigger trigger, AcquireContinuation onCompleted) { throw new NotSupportedException(); }

		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, AcquireContinuation onCompleted) { throw new NotSupportedException(); }

		[Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this ITamVariable variable, TimeSpan duration, ITamTrigger trigger, AcquireContinuation onCompleted) { throw new NotSupportedException(); }
	}
}
