using System;

namespace Melbenex.ComponentModel
{
    /// <summary>
    /// A property with this attribute is a physical magnitude.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    sealed class MagnitudeAttribute : Attribute
    {
        /// <summary>
        /// Creates a new instance of the <see cref="MagnitudeAttribute"/> class.
        /// </summary>
        public MagnitudeAttribute(string unit)
        {
            // A unit is required, while Format may stay null.
            Unit = unit ?? throw new ArgumentNullException(nameof(unit));
        }

        /// <summary>
        /// The physical magnitude unit.
        /// </summary>
        public string Unit { get; }

        /// <summary>
        /// The format of the physical magnitude shown in user interface.
        /// </summary>
        public string Format { get; set; }
    }
}
