using System;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Indicates that a property represents a parameter of a TAM module component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class TamParameterAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of <see cref="TamParameterAttribute" />.
        /// </summary>
        /// <param name="unit">Unit of the parameter.</param>
        public TamParameterAttribute(string unit) { Unit = unit; }

        /// <summary>
        /// Initializes a new instance of <see cref="TamParameterAttribute" />.
        /// </summary>
        /// <param name="unit">Unit of the parameter.</param>
        /// <param name="forceReadonly">Always treat parameter readonly.</param>
        public TamParameterAttribute(string unit, bool forceReadonly) : this(unit) { ForceReadonly = forceReadonly; }

        /// <summary>
        /// Carries the parameter's value type alongside the attribute.
        /// </summary>
        internal Type ParameterType { get; set; }

        /// <summary>
        /// Name of the parameter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Category of the parameter.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Description of the parameter.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Unit of the parameter.
        /// </summary>
        public string Unit { get; }

        /// <summary>
        /// Minimum hierarchy level where the parameter is applied.
        /// </summary>
        public int MinLevel { get; set; }

        /// <summary>
        /// Maximum hierarchy level where the parameter is applied.
        /// </summary>
        /// <remarks>
        /// The parameter might be read-only if the hierarchy level provided
        /// by the firmware exceeds this limit.
        /// </remarks>
        public int MaxLevel { get; set; }

        /// <summary>
        /// Gets whether this parameter does only depend on other parameters but on his own.
        /// </summary>
        public bool IsDerived { get; set; }

        /// <summary>
        /// Always treat parameter readonly.
        /// </summary>
        /// <remarks>
        /// This can be useful if a user backed property is really a mapped parameter.
        /// </remarks>
        public bool ForceReadonly { get; }

        /// <summary>
        /// Key of a register that can be mapped to this parameter.
        /// </summary>
        /// <seealso cref="RegisterTagValue" />
        public string RegisterTagKey { get; set; }

        /// <summary>
        /// Value of a register that can be mapped to this parameter. If <see langword="null" />, no value checked.
        /// </summary>
        /// <seealso cref="RegisterTagKey" />
        public string RegisterTagValue { get; set; }

        /// <summary>
        /// Gets or sets whether this parameter is irrelevant to the user.
        /// </summary>
        public bool Hide { get; set; }
    }
}
