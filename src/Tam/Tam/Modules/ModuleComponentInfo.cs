using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Melbenex.Properties;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides static information for a component of a TAM module.
    /// </summary>
    public class ModuleComponentInfo
    {
        /// <summary>
        /// see <see cref="TamModuleInfo"/>
        /// </summary>
        /// <param name="moduleComponentType"><see cref="TamModuleInfo.ModuleComponentType" />.</param>
        /// <param name="parent"><see cref="TamModuleInfo.Parent" />.</param>
        /// <param name="parentProperty"><see cref="TamModuleInfo.ParentProperty" />.</param>
        protected ModuleComponentInfo(Type moduleComponentType, ModuleComponentInfo parent, PropertyInfo parentProperty)
        {
            // The type must strictly derive from ModuleComponent; ModuleComponent itself is
            // rejected.
            if (moduleComponentType == null)
            {
                throw new ArgumentNullException("moduleComponentType");
            }
            if (!moduleComponentType.IsSubclassOf(typeof(ModuleComponent)))
            {
                throw new ArgumentException("Type must be derived from ModuleComponent.", "moduleComponentType");
            }
            // A root has neither a parent nor a property; a child has both.
            if (parent == null && parentProperty != null)
            {
                throw new ArgumentNullException("parent", "Owner and property info must be both defined or both undefined.");
            }
            if (parent != null && parentProperty == null)
            {
                throw new ArgumentNullException("parentProperty", "Owner and property info must be both defined or both undefined.");
            }
            ModuleComponentType = moduleComponentType;
            Parent = parent;
            ParentProperty = parentProperty;
            var attributes = TypeDescriptor.GetAttributes(moduleComponentType);
            var descriptionAttribute = (DescriptionAttribute)attributes[typeof(DescriptionAttribute)];
            Description = descriptionAttribute == null ? string.Empty : descriptionAttribute.Description;
            var toolboxBitmapAttribute = (ToolboxBitmapAttribute)attributes[typeof(ToolboxBitmapAttribute)];
            // Types without a ToolboxBitmapAttribute get the shared default image.
            TamModuleImage = toolboxBitmapAttribute == null ? Resources.ModuleComponent : toolboxBitmapAttribute.GetImage(moduleComponentType) ?? Resources.ModuleComponent;
            var parameterInfo = new List<TamParameterInfo>();
            var childComponentInfo = new List<ModuleComponentInfo>();
            ParameterInfo = parameterInfo;
            ChildComponentInfo = childComponentInfo;
            // Only public instance properties are scanned. A property can be both a parameter and
            // a child component; properties with no TamParameterAttribute are ignored.
            foreach (PropertyInfo propertyInfo in moduleComponentType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var parameterAttributes = propertyInfo.GetCustomAttributes(typeof(TamParameterAttribute), true);
                if (parameterAttributes.Length == 1)
                {
                    parameterInfo.Add(new TamParameterInfo(this, propertyInfo));
                }
                if (propertyInfo.PropertyType.IsSubclassOf(typeof(ModuleComponent)) && !IsInChain(propertyInfo.PropertyType))
                {
                    // Child information is built recursively; a component type that contains its
                    // own type, directly or through other types, is not expanded again.
                    childComponentInfo.Add(new ModuleComponentInfo(propertyInfo.PropertyType, this, propertyInfo));
                }
            }
        }

        /// <summary>Gets the type of the TAM module component.</summary>
        public Type ModuleComponentType { get; }

        /// <summary>Gets the TAM module component owning the property holding this component.</summary>
        /// <remarks>
        /// This can be <see langword="null"/>.
        /// </remarks>
        public ModuleComponentInfo Parent { get; }

        /// <summary>Gets the the property holding this component.</summary>
        /// <remarks>
        /// This can be <see langword="null"/>.
        /// </remarks>
        public PropertyInfo ParentProperty { get; }

        /// <summary>Gets the description of the TAM module.</summary>
        /// <remarks><see cref="DescriptionAttribute"/></remarks>
        public string Description { get; }

        /// <summary>Gets the TAM module icon.</summary>
        /// <remarks><see cref="Image"/></remarks>
        public Image TamModuleImage { get; }

        /// <summary>Gets information about the parameters defined by this component.</summary>
        public IEnumerable<TamParameterInfo> ParameterInfo { get; }

        /// <summary>Gets information about the components this component is composed of.</summary>
        public IEnumerable<ModuleComponentInfo> ChildComponentInfo { get; }

        private bool IsInChain(Type type)
        {
            for (var info = this; info != null; info = info.Parent)
            {
                if (info.ModuleComponentType == type)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
