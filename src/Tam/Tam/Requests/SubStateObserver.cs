/*
 * Follows the states reported for a request along a path of the rule that its session's
 * RuleSelector picks, and drives the request to executing and to termination through
 * DeviceStateObserver. It is also the owner's dictionary of trackers keyed by identification. On
 * the first transition the first path whose first state matches is chosen and the request is
 * marked executing. Each matching state then advances _stateIndex. On a mismatch the code tries a
 * later path with the same prefix, tolerates one step back, or terminates with an error.
 */
using System;
using System.Collections.Generic;
using Melbenex.Collections;

namespace Melbenex.Tam.Requests {

	internal class SubStateObserver<T> : Dictionary<TamRequestIdentification, RequestTracker>, ISubStateObserver
		where T : IComparable {

		#region debug
		const string DebugCategory = "Request tracker rule: ";
		#endregion

		private readonly DeviceStateObserver _observer;

		private readonly RuleEngine<T> _ruleEngine;

		private Rule<T> _appliedRule;

		private Path<T> _appliedRulePath;

		private int _stateIndex;

		public SubStateObserver(DeviceStateObserver observer) {
			_observer = observer ?? throw new ArgumentNullException(nameof(observer));
			_ruleEngine = RuleEngine<T>.Instance;
		}

		private void DoTransition(TamRequest request) {
			_stateIndex++;
			// Example: closed path [A,B,C]. A selects the path and advances to 1, B to 2, C to 3,
			// which equals Count, so the request completes. An open path instead waits at its end.
			if (_stateIndex == _appliedRulePath.Count && !_appliedRulePath.IsOpen) {
				_observer.Terminate(request, TamRequestResolution.Completed, null);
			}
		}

		public void OnTransition(object state, TamRequest request, TamRequestResolution error) {
			// Nothing happens when there is no engine for T or the request is already terminated.
			if (_ruleEngine != null && request.CurrentState != TamRequestState.Terminated) {
				if (_appliedRulePath == null) {
					var session = request.Identification.Session;
					if (session != null) {
						var timedResponse = session.TimedResponse;
						if (timedResponse != null) {
							var ruleSelector = session.RuleSelector;
							_appliedRule = _ruleEngine.GetRule(ruleSelector);
							if (_appliedRule != null) {
								foreach (Path<T> path in _appliedRule) {
									if (path.Count > 0) {
										// The path's state is compared to the reported one, so
										// CompareTo of T must accept that object.
										if (path[0].CompareTo(state) == 0) {
											_appliedRulePath = path;
											_stateIndex = 0;
											_observer.SetExecuting(request);
											break;
										}
									}
								}
							}
						} else {
							throw new InvalidOperationException("Internal error: no session response");
						}
					}
				}
				if (_appliedRulePath != null) {
					// With TreatErrorsAsTermination, any reported error ends the request with that
					// error, whatever the state.
					if (error != TamRequestResolution.None && _appliedRule.TreatErrorsAsTermination) {
						_observer.Terminate(request, error, null);
					} else if (_stateIndex < _appliedRulePath.Count) {
						if (_appliedRulePath[_stateIndex].CompareTo(state) == 0) {
							DoTransition(request);
						} else {
							// try to find another path

							var previousAppliedRulePath = _appliedRulePath;
							_appliedRulePath = null;

							// Only paths after the current one are tried, and each must repeat
							// every state consumed so far before it can match the new state.
							for (var rulePathIndex = _appliedRule.IndexOf(previousAppliedRulePath) + 1; rulePathIndex < _appliedRule.Count; rulePathIndex++) {
								var rulePath = _appliedRule[rulePathIndex];
								for (var checkIndex = 0; checkIndex < _stateIndex && checkIndex < rulePath.Count; checkIndex++) {
									if (rulePath[checkIndex].CompareTo(previousAppliedRulePath[checkIndex]) != 0) {
										rulePath = null;
										break;
									}
								}

								if (rulePath != null && rulePath.Count > _stateIndex) {
									if (rulePath[_stateIndex].CompareTo(state) == 0) {
										_appliedRulePath = rulePath;
										DoTransition(request);
										break;
									}
								}
							}
							if (_appliedRulePath == null) {
								if (_stateIndex > 0) {
									// Repeating the state just consumed keeps the old path and
									// index. Example: [A,B,C] after A,B, a second B is ignored.
									if (previousAppliedRulePath[_stateIndex - 1].CompareTo(state) == 0) {
										// allow to go back one step
										_appliedRulePath = previousAppliedRulePath;
										return;
									}
								}
								_observer.Terminate(request, DeviceStateObserver.UseThisOrDefault(error, TamRequestResolution.Error), null);
							}
						}
					} else if (_stateIndex == _appliedRulePath.Count && _appliedRulePath.IsOpen) {
						// At the end of an open path, repeats of its last state are ignored and
						// any other state completes the request.
						if (!_appliedRulePath[_stateIndex - 1].Equals(state)) {
							_observer.Terminate(request, DeviceStateObserver.UseThisOrDefault(error, TamRequestResolution.Completed), null);
						}
					} else {
						// Reached when the index is past the path's end, or when a closed path is
						// fully consumed.
						_observer.Terminate(request, DeviceStateObserver.UseThisOrDefault(error, TamRequestResolution.Error), null);
					}
				} else {
					// No path began with the first reported state, or the session had no matching
					// rule.
					_observer.Terminate(request, DeviceStateObserver.UseThisOrDefault(error, TamRequestResolution.Error), null);
				}
			}
		}

		public void Reset() {
			// _stateIndex is not cleared here; it is set to 0 when the next path is chosen.
			_appliedRule = null;
			_appliedRulePath = null;
		}
	}
}
