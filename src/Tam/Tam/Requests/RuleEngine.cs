/*
 * Holds one lazily built registry per state type that maps a selector to a Rule; only DeviceState
 * and AxisState get an engine, any other T gets null.
 */
using System.Collections.Generic;

using Melbenex.Collections;

using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests {
	internal class RuleEngine<T> {

		private static RuleEngine<T> _instance;

		protected RuleEngine() { }

		public static RuleEngine<T> Instance {
			get {
				if (_instance == null) {
					if (typeof(T) == typeof(DeviceState)) {
						// The cast through object is needed for the cast to compile; as yields
						// null if the result is not a RuleEngine<T>.
						_instance = (object)DeviceRuleEngine.Create() as RuleEngine<T>;
					} else if (typeof(T) == typeof(AxisState)) {
						_instance = (object)AxisRuleEngine.Create() as RuleEngine<T>;
					} else {
						return null;
					}
				}

				return _instance;
			}
		}

		protected void Add(Rule<T> rule) {
			// Dictionary.Add throws on a second rule with the same selector.
			this._rules.Add(rule.Selector, rule);
		}

		public Rule<T> GetRule(object selector) {
			if (_rules.ContainsKey(selector)) {
				return _rules[selector];
			} else {
				return null;
			}
		}

		private readonly IDictionary<object, Rule<T>> _rules = new Dictionary<object, Rule<T>>();
	}

}
