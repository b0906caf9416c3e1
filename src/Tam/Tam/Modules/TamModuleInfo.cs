using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Provides information on a TAM module type.
    /// </summary>
    public sealed class TamModuleInfo : ModuleComponentInfo
    {
        /// <summary>
        /// One instance per module type, kept for the process lifetime.
        /// </summary>
        private static readonly IDictionary<Type, TamModuleInfo> Instances = new ConcurrentDictionary<Type, TamModuleInfo>();

        private readonly MethodInfo _isApplicableMethod;
        private readonly MethodInfo _isCompatibleMethod;
        private readonly ConstructorInfo _constructor;

        private TamModuleInfo(Type tamModuleType)
            : base(tamModuleType, null, null)
        {
            if (tamModuleType == null)
            {
                throw new ArgumentNullException("tamModuleType");
            }
            if (!tamModuleType.IsSubclassOf(typeof(TamModule)))
            {
                throw new ArgumentException("Type must be derived from TamModule", "tamModuleType");
            }
            _isApplicableMethod = GetMethodByConvention(tamModuleType, nameof(IsApplicableTo));
            if (_isApplicableMethod == null)
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Type \"{0}\" in assembly \"{1}\" does not provide a static method {2}(ITamDevice) : bool", tamModuleType.FullName, tamModuleType.Assembly.FullName, nameof(IsApplicableTo)),
                    "tamModuleType");
            }
            // Without an IsCompatibleWith method, compatibility falls back to IsApplicableTo.
            _isCompatibleMethod = GetMethodByConvention(tamModuleType, nameof(IsCompatibleWith)) ?? _isApplicableMethod;

            // Module types are created through reflection, so they must expose a public
            // constructor taking exactly an ITamDevice.
            _constructor = tamModuleType.GetConstructor(new[] { typeof(ITamDevice) });
            if (_constructor == null)
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Type \"{0}\" in assembly \"{1}\" does not provide a public instance constructor {2}(TamDevice)", tamModuleType.FullName, tamModuleType.Assembly.FullName, tamModuleType.Name),
                    "tamModuleType");
            }
        }

        /// <summary>
        /// Gets a singleton instance of <see cref="TamModuleInfo" /> of a spcific type.
        /// </summary>
        /// <param name="tamModuleType">Derived type of <see cref="TamModule" />.</param>
        /// <returns>A singleton instance of <see cref="TamModuleInfo" /> of a spcific type</returns>
        public static TamModuleInfo GetInstance(Type tamModuleType)
        {
            // Checks once without the lock and once with it, so each type is built only once while
            // the common lookup stays fast. The concurrent dictionary keeps reads outside the lock
            // safe while another thread writes inside it.
            if (!Instances.ContainsKey(tamModuleType))
            {
                lock (Instances)
                {
                    if (!Instances.ContainsKey(tamModuleType))
                    {
                        Instances[tamModuleType] = new TamModuleInfo(tamModuleType);
                    }
                }
            }
            return Instances[tamModuleType];
        }

        private static MethodInfo GetMethodByConvention(Type tamModuleType, string name)
        {
            MethodInfo methodInfo = null;
            if (tamModuleType != null && tamModuleType.IsSubclassOf(typeof(TamModule)))
            {
                var types = new[] { typeof(ITamDevice) };
                // The convention method must be public and static, take exactly one ITamDevice,
                // and may be declared on a base type; a method with the right name but a non-bool
                // return type counts as missing.
                methodInfo = tamModuleType.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy, null, types, null);
                if (methodInfo != null && methodInfo.ReturnType != typeof(bool))
                {
                    methodInfo = null;
                }
            }
            return methodInfo;
        }

        internal bool IsCompatibleWith(ITamDevice device)
        {
            // Exceptions thrown by the module's method arrive wrapped in
            // TargetInvocationException.
            return (bool)_isCompatibleMethod.Invoke(null, new object[] { device });
        }

        /// <summary>
        /// Checks whether the TAM module is applicable to a particular <see cref="ITamDevice" />.
        /// </summary>
        /// <param name="tamDevice">The Tam device to check applicability with.</param>
        /// <returns>Whether the TAM module is applicable to a particular <see cref="ITamDevice" />.</returns>
        /// <exception cref="TamException">TAM communication failed.</exception>
        public bool IsApplicableTo(ITamDevice tamDevice)
        {
            if (tamDevice == null)
            {
                throw new ArgumentNullException("tamDevice");
            }
            return (bool)_isApplicableMethod.Invoke(null, new object[] { tamDevice });
        }

        /// <summary>
        /// Creates a new instance of <see cref="TamModule" /> referring to a particular <see cref="ITamDevice" />.
        /// </summary>
        /// <param name="tamDevice">The <see cref="TamDevice" />  the new <see cref="TamModule" /> refers to.</param>
        /// <returns>A new instance of <see cref="TamModule" /> referring to a particular <see cref="ITamDevice" />.</returns>
        public TamModule CreateInstance(ITamDevice tamDevice)
        {
            if (tamDevice == null)
            {
                throw new ArgumentNullException("tamDevice");
            }
            // Exceptions thrown by the module constructor arrive wrapped in
            // TargetInvocationException.
            return _constructor.Invoke(new object[] { tamDevice }) as TamModule;
        }
    }
}
