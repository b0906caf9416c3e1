using System;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Tags a register component. The tag name and value are used to select 
    /// components to compile a register configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public sealed class RegisterTagAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance of <see cref="RegisterTagAttribute"/>.
        /// </summary>
        /// <param name="tagName">The tag name.</param>
        public RegisterTagAttribute(string tagName)
            : this(tagName, null, DEFAULT_INHERITANCE) { }

        /// <summary>
        /// Creates an instance of <see cref="RegisterTagAttribute"/>.
        /// </summary>
        /// <param name="tagName">The tag name.</param>
        /// <param name="tagValue">The tag value.</param>
        public RegisterTagAttribute(string tagName, string tagValue)
            : this(tagName, tagValue, DEFAULT_INHERITANCE) { }

        /// <summary>
        /// Creates an instance of <see cref="RegisterTagAttribute"/>.
        /// </summary>
        /// <param name="tagName">The tag name.</param>
        /// <param name="inheritance">Defines whether the tag is inherited to all containing register groups.</param>
        public RegisterTagAttribute(string tagName, RegisterTagInheritance inheritance)
            : this(tagName, null, inheritance) { }

        /// <summary>
        /// Creates an instance of <see cref="RegisterTagAttribute"/>.
        /// </summary>
        /// <param name="tagName">The tag name.</param>
        /// <param name="tagValue">The tag value.</param>
        /// <param name="inheritance">Defines whether the tag is inherited to all containing register groups.</param>
        public RegisterTagAttribute(string tagName, string tagValue, RegisterTagInheritance inheritance)
        {
            // Stored without validation. TagName may be null, and TagValue is null when a
            // constructor without a value is used, which is distinct from an empty string for
            // matching. Multiple tags per property are allowed, so duplicates of the same name are
            // possible.
            TagName = tagName;
            TagValue = tagValue;
            // Defaults to RegisterTagInheritance.Inherit through DEFAULT_INHERITANCE when a
            // constructor without an inheritance argument is used, so a tag spreads to the
            // containing register groups unless stated otherwise.
            Inheritance = inheritance;
        }

        /// <summary>
        /// Represents default register tag inheritance.
        /// </summary>
        public const RegisterTagInheritance DEFAULT_INHERITANCE = RegisterTagInheritance.Inherit;

        /// <summary>
        /// Gets the tag name.
        /// </summary>
        /// <value>The tag name.</value>
        public string TagName { get; }

        /// <summary>
        /// Gets the tag value.
        /// </summary>
        /// <value>The tag value.</value>
        public string TagValue { get; }

        /// <summary>
        /// Gets the tag inheritance.
        /// </summary>
        /// <value>The tag inheritance.</value>
        public RegisterTagInheritance Inheritance { get; }
    }
}
