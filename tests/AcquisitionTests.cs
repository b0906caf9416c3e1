using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Melbenex.Tam;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>Acquisitions of registers of the shipped simulated drive, recorded as the scope records live signals.</summary>
	public class AcquisitionTests {
		/// <summary>Writes and commits a parameter, and waits until the drive has taken it over.</summary>
		static void Set<T>(ITamRegister<T> register, T value) where T : struct, IConvertible {
			register.Write(value);
			((IRegisterComponent)register).Commit();
			for (var i = 0; i < 50 && !register.Read().Equals(value); i++) {
				Thread.Sleep(20);
			}
			Assert.Equal(value, register.Read());
		}

		/// <summary>Boots the system with axis 0's maximum velocity at 1; the trigger's stimulus writes 3 to it, the trigger level is 2.</summary>
		static TamTrigger TriggerOnVelocityWrite(TamTopology topology, PublicationCommand command, TimeSpan timeout, out ITamVariable<float> variable) {
			var velocity = Find<ITamRegister<float>>(Boot(topology).Axes[0].Register, "AxisParameters.PathPlannerVelocityMaximum");
			Set(velocity, 1f);
			variable = velocity.CreateVariable();
			return new TamTrigger(velocity, command, (TamValue32)2f, () => {
				velocity.Write(3f);
				((IRegisterComponent)velocity).Commit();
			}, timeout);
		}

		/// <summary>The drive's time register counts one up each link tick, so a record of it shows each sample's distance.</summary>
		static void AssertSteps(uint step, uint[] values) =>
			Assert.Equal(Enumerable.Range(0, values.Length).Select(i => values[0] + (uint)i * step), values);

		[Fact]
		public void RecordsTheDriveTimeAtTheBasePeriod() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var variable = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp").CreateVariable();
				using (var acquisition = TamAcquisition.Create(variable)) {
					acquisition.Acquire(TimeSpan.FromMilliseconds(50), null);

					Assert.Equal(drive.IsochronousBasePeriod, variable.SamplingTime);
					Assert.Equal(TimeSpan.FromMilliseconds(50).Ticks / drive.IsochronousBasePeriod.Ticks, variable.Count);
					AssertSteps(1, variable.ToArray());
				}
			}
		}

		/// <summary>The short form disposes its acquisition before it reads the samples out.</summary>
		[Fact]
		public void RegisterAcquireReturnsTheRecordedSamples() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var values = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp").Acquire(TimeSpan.FromMilliseconds(20));

				Assert.Equal(TimeSpan.FromMilliseconds(20).Ticks / drive.IsochronousBasePeriod.Ticks, values.Length);
				AssertSteps(1, values);
			}
		}

		[Fact]
		public void LongerSamplingTimeDownsamplesTheRecord() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var sampling = TimeSpan.FromMilliseconds(2);
				var variable = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp").CreateVariable(sampling);
				using (var acquisition = TamAcquisition.Create(variable)) {
					acquisition.Acquire(TimeSpan.FromMilliseconds(40), null);

					Assert.Equal(sampling, variable.SamplingTime);
					Assert.Equal(20, variable.Count);
					AssertSteps((uint)(sampling.Ticks / drive.Station.Link.TickPeriod.Ticks), variable.ToArray());
				}
			}
		}

		/// <summary>The stimulus writes the trigger register after the acquisition is armed; the record begins once it is above the level.</summary>
		[Fact]
		public void TriggeredRecordStartsWhenTheWrittenRegisterRisesAboveTheLevel() {
			using (var topology = new TamTopology(null)) {
				var trigger = TriggerOnVelocityWrite(topology, PublicationCommand.AboveLevel, TimeSpan.FromSeconds(5), out var variable);
				using (var acquisition = TamAcquisition.Create(variable)) {
					acquisition.Acquire(TimeSpan.FromMilliseconds(10), trigger);

					Assert.Equal(Enumerable.Repeat(3f, 20), variable);
				}
			}
		}

		/// <summary>Each call of a triggered acquisition waits for its own edge: a second call whose stimulus writes the same value records nothing.</summary>
		[Fact]
		public void RepeatedEdgeTriggeredAcquireWaitsForANewEdge() {
			using (var topology = new TamTopology(null)) {
				var trigger = TriggerOnVelocityWrite(topology, PublicationCommand.RaisingEdge, TimeSpan.FromMilliseconds(100), out var variable);
				using (var acquisition = TamAcquisition.Create(variable)) {
					acquisition.Acquire(TimeSpan.FromMilliseconds(10), trigger);
					Assert.Equal(Enumerable.Repeat(3f, 20), variable);

					acquisition.Acquire(TimeSpan.FromMilliseconds(10), trigger);
					Assert.Empty(variable);
				}
			}
		}

		/// <summary>A double is published in two words; the record joins them again.</summary>
		[Fact]
		public void DoubleRegisterIsRecordedFromBothWords() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var modulo = Find<ITamRegister<double>>(drive.Axes[0].Register, "AxisParameters.PathPlannerModuloPositionMaximum");
				Set(modulo, 1234.5678);
				var variable = modulo.CreateVariable();
				using (var acquisition = TamAcquisition.Create(variable)) {
					acquisition.Acquire(TimeSpan.FromMilliseconds(10), null);

					Assert.Equal(Enumerable.Repeat(1234.5678, 20), variable);
				}
			}
		}

		/// <summary>
		/// A prolonging acquisition (the scope's rolling capture) hands on, at each call, the samples that followed the last.
		/// The simulated link runs its ticks in bursts of 100 ms, so a call may find no new samples yet.
		/// </summary>
		[Fact]
		public void ProlongingAcquisitionContinuesWhereTheLastCallEnded() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var variable = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp").CreateVariable();
				using (var acquisition = variable.StartAcquiring(TimeSpan.FromSeconds(1))) {
					uint[] Next() {
						var values = new uint[0];
						for (var i = 0; i < 100 && values.Length == 0; i++) {
							Thread.Sleep(20);
							acquisition.Acquire(TimeSpan.Zero);
							values = variable.ToArray();
						}
						Assert.NotEmpty(values);
						return values;
					}
					var first = Next();
					var second = Next();

					AssertSteps(1, first.Concat(second).ToArray());
				}
			}
		}

		/// <summary>An asynchronous acquire whose acquisition refuses the duration with another exception than an AcquisitionException reports it to the callback as one.</summary>
		[Fact]
		public void AsyncAcquireReportsAFailureOfAnotherType() {
			using (var topology = new TamTopology(null)) {
				var variable = Find<ITamReadonlyRegister<uint>>(Boot(topology).Register, "Timestamp").CreateVariable();
				using (var acquisition = TamAcquisition.Create(variable))
				using (var completed = new ManualResetEventSlim()) {
					Melbenex.Acquisitions.AcquisitionException failure = null;
					Melbenex.Acquisitions.AcquisitionExtensions.AcquireAsync(acquisition, TimeSpan.Zero, (hasMore, ex) => { failure = ex; completed.Set(); });

					Assert.True(completed.Wait(TimeSpan.FromSeconds(5)));
					Assert.IsType<ArgumentOutOfRangeException>(failure.InnerException);
				}
			}
		}

		/// <summary>An asynchronous disable whose acquisition fails with another exception than an AcquisitionException (here: it is disposed) reports it to the callback as one.</summary>
		[Fact]
		public void AsyncDisableReportsAFailureOfAnotherType() {
			using (var topology = new TamTopology(null))
			using (var completed = new ManualResetEventSlim()) {
				var variable = Find<ITamReadonlyRegister<uint>>(Boot(topology).Register, "Timestamp").CreateVariable();
				var acquisition = TamAcquisition.Create(variable);
				acquisition.Dispose();
				Melbenex.Acquisitions.AcquisitionException failure = null;
				Melbenex.Acquisitions.AcquisitionExtensions.DisableAsync(acquisition, ex => { failure = ex; completed.Set(); });

				Assert.True(completed.Wait(TimeSpan.FromSeconds(5)));
				Assert.IsType<ObjectDisposedException>(failure.InnerException);
			}
		}

		/// <summary>Synchronized variables keep each sample at its time, also where the first one starts between another's samples.</summary>
		[Fact]
		public void SynchronizedSamplesKeepTheirTimeWhenTheFirstVariableStartsLater() {
			var start = new DateTime(2024, 1, 1);
			var later = new Melbenex.Acquisitions.BufferVariable<double>(null, TimeSpan.FromMilliseconds(2));
			later.Append(start.AddMilliseconds(1), new[] { 1.0, 2.0 });
			var earlier = new Melbenex.Acquisitions.BufferVariable<double>(null, TimeSpan.FromMilliseconds(2));
			earlier.Append(start, new[] { 10.0, 20.0 });

			var sync = Melbenex.Acquisitions.SyncData.Create(new[] { later, earlier });

			// The later variable's second sample comes 1 ms after the earlier one's.
			Assert.Equal(sync[1].ToList().IndexOf(20) + 1, sync[0].ToList().IndexOf(2));
		}
	}
}
