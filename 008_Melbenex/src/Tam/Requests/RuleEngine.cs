/*
 * Holds one rule set per state type and finds a rule by its selector. Instance is built lazily by
 * the static constructor of InstanceHolder, once per T.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Collections;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    partial class RuleEngine<T>
    {
        public static RuleEngine<T> Instance => InstanceHolder.Instance;

        static class InstanceHolder
        {
            [SuppressMessage("Microsoft.Usage", "CA2207:InitializeValueTypeStaticFieldsInline", Justification = "Shamanic...")]
            public static RuleEngine<T> Instance;

            static InstanceHolder()
            {
                // Only DeviceState and AxisState get an engine; for any other T, Instance stays
                // null.
                if (typeof(T) == typeof(DeviceState))
                {
                    Instance = (RuleEngine<T>)(object)DeviceRuleEngine.Create();
                }
                else if (typeof(T) == typeof(AxisState))
                {
                    Instance = (RuleEngine<T>)(object)AxisRuleEngine.Create();
                }
            }
        }

        protected void Add(Rule<T> rule) => _rules.Add(rule);

        /// <summary>
        /// Compares each rule's Selector with the given object through Equals.
        /// </summary>
        public Rule<T> GetRule(object selector) => _rules.Find(r => r.Selector.Equals(selector));
    }
}
