using System;
using System.ComponentModel;
using System.Reflection;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides static information for a parameter of a TAM module.
    /// </summary>
    public class TamParameterInfo
    {
        /// <summary>
        /// Initializes a new instance of <see cref="TamParameterInfo" />.
        /// </summary>
        /// <param name="owner">Owner of the property.</param>
        /// <param name="owningProperty">The proxy property represented by the parameter.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="owner"/> or <paramref name="owningProperty"/> is <see langword="null" />.
        /// </exception>
        /// <exception cref="ArgumentException"><paramref name="owningProperty"/> has no <see cref="TamParameterAttribute"/>.</exception>
        public TamParameterInfo(ModuleComponentInfo owner, PropertyInfo owningProperty)
        {
            // Repeats the checks and defaults of TamComponentParameter, so static information
            // agrees with live parameters built from the same property.
            Owner = owner ?? throw new ArgumentNullException("owner");
            PropertyInfo = owningProperty ?? throw new ArgumentNullException("owningProperty");
            var attributes = owningProperty.GetCustomAttributes(typeof(TamParameterAttribute), true);
            if (attributes.Length != 1)
                throw new ArgumentException("Property must have a TamParameterAttribute", "owningProperty");
            TamParameterAttribute = attributes[0] as TamParameterAttribute;
            if (TamParameterAttribute == null)
                throw new ArgumentException("Could not get the TamParameterAttribute of the property", nameof(owningProperty));
            // The attribute instance is shared, so filling in the name and description here
            // changes them for every later reader.
            if (TamParameterAttribute.Name == null)
                TamParameterAttribute.Name = owningProperty.Name;
            if (TamParameterAttribute.Description == null)
            {
                var descriptionAttributes = owningProperty.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (descriptionAttributes.Length == 1)
                {
                    var descriptionAttribute = descriptionAttributes[0] as DescriptionAttribute;
                    if (descriptionAttribute != null)
                        TamParameterAttribute.Description = descriptionAttribute.Description;
                }
            }
            // Only hidden parameters may go without a description.
            if (Description == null && !Hide)
            {
                throw new ArgumentException("A TAM parameter must either have a DescriptionAttribute or specify a description in the TamParameterAttribute", "owningProperty");
            }
        }

        /// <summary>
        /// Owner of the property.
        /// </summary>
        public ModuleComponentInfo Owner { get; }
        /// <summary>
        /// The proxy property represented by the parameter.
        /// </summary>
        public PropertyInfo PropertyInfo { get; }

        /// <summary>
        /// The <see cref="TamParameterAttribute" /> of <see cref="PropertyInfo" />.
        /// </summary>
        public TamParameterAttribute TamParameterAttribute { get; }

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        public string Name { get { return TamParameterAttribute.Name; } }

        /// <summary>
        /// Gets the category of the parameter.
        /// </summary>
        public string Category { get { return TamParameterAttribute.Category; } }

        /// <summary>
        /// Gets the unit of the parameter.
        /// </summary>
        public string Unit { get { return TamParameterAttribute.Unit; } }

        /// <summary>
        /// Gets the description of the parameter.
        /// </summary>
        public string Description { get { return TamParameterAttribute.Description; } }

        /// <summary>
        /// Gets the minimum hierarchy level where the parameter is applied.
        /// </summary>
        public int MinLevel { get { return TamParameterAttribute.MinLevel; } }

        /// <summary>
        /// Gets the maximum hierarchy level where the parameter is applied.
        /// </summary>
        /// <remarks>
        /// The parameter might be not applied if the hierarchy level provided by the firmware exceeds this limit.
        /// </remarks>
        public int MaxLevel { get { return TamParameterAttribute.MaxLevel; } }

        /// <summary>
        /// Gets the type of the value of the parameter.
        /// </summary>
        public Type ValueType { get { return PropertyInfo.PropertyType; } }

        /// <summary>
        /// Gets whether the value of the parameter can be read.
        /// </summary>
        public bool CanRead { get { return PropertyInfo.CanRead; } }

        /// <summary>
        /// Gets whether the value of the parameter can be set.
        /// </summary>
        /// <remarks>
        /// The parameter might be read-only if the hierarchy level provided by the firmware exceeds <see cref="MaxLevel" />.
        /// </remarks>
        public bool CanWrite { get { return PropertyInfo.CanWrite && !TamParameterAttribute.ForceReadonly; } }

        /// <summary>
        /// Gets whether this parameter is irrelevant to the user.
        /// </summary>
        public bool Hide { get { return TamParameterAttribute.Hide; } }
    }
}
