/*
 * Loads register layout factories on demand and caches one per layout id behind a process-wide
 * singleton. GetRegisterLayoutFactory looks the id up under a lock and, on a miss, LoadFactory
 * resolves an assembly named after the id. If that assembly isn't found, UnknownLayout subscribers
 * get a chance to confirm its name before a second load. The single factory attribute on the
 * assembly names the type that is then instantiated. Every failure on that path surfaces as a
 * TamException, and nothing is cached for an id whose load threw, so a later call tries again.
 */
namespace Melbenex.Tam
{
    using Resources = TamResources;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

    /// <summary>
    ///   Manages and caches TAM layouts.
    /// </summary>
    public sealed class LayoutManager
    {
        /// <summary>
        /// The name of the register layout base name.
        /// </summary>
        public const string REGISTER_LAYOUT_NAME = "RegisterLayout";

        /// <summary>
        /// Created lazily by Instance and null until the first access.
        /// </summary>
        private static LayoutManager _instance;
        /// <summary>
        /// Keyed by layout id and guarded by locking the dictionary itself in
        /// GetRegisterLayoutFactory.
        /// </summary>
        private readonly IDictionary<uint, IRegisterLayoutFactory> _registerLayoutFactories =
            new Dictionary<uint, IRegisterLayoutFactory>();

        /// <summary>
        ///   Occurs when an unknown layout is requested.
        /// </summary>
        /// <remarks>Return the complete assembly name (e.g. <see cref="REGISTER_LAYOUT_NAME"/>.00130A00) if available.</remarks>
        public event UnknownLayoutEventHandler UnknownLayout;

        /// <summary>
        /// Private, so the only instance comes from Instance.
        /// </summary>
        LayoutManager()
        { }

        /// <summary> Returns the singleton instance of a <see cref="LayoutManager" />.
        /// </summary>
        public static LayoutManager Instance
        { get
            { lock (typeof(LayoutManager))
                if (_instance == null)
                    _instance = new LayoutManager();

            // The null check and the creation run under the type lock, so two threads making the
            // first access still share one instance.
            return _instance;
            }
        }

        /// <summary>
        /// Only a missing file can yield null, and only when throwOnFileNotFound is false. A file
        /// that exists but can't be loaded, or isn't a valid assembly, becomes a TamException, and
        /// any other exception passes through unwrapped.
        /// </summary>
        private static Assembly LoadAssembly(string assemblyName, bool throwOnFileNotFound, string layoutKind, uint id)
        {
            try
            {
                return Assembly.Load(assemblyName);
            }
            catch (System.IO.FileNotFoundException e)
            {
                if (throwOnFileNotFound)
                    throw new TamException(
                        string.Format(Culture.Invariant, Resources.NoLayoutAssembly, layoutKind, id, assemblyName),
                        e);

                return null;
            }
            catch (Exception e)
                when (e is System.IO.FileLoadException || e is BadImageFormatException)
            { throw new TamException(
                    string.Format(Culture.Invariant, Resources.InvalidLayoutAssembly, layoutKind, id, assemblyName),
                    e);
            }
        }

        object LoadFactory(uint id, LayoutType layoutType)
        {
            // Lower-cased layout type text, used only in error messages.
            var layoutKind = layoutType.ToString().ToLower(Culture.Invariant);

            string assemblyBaseName;
            // Only a default branch exists, so every layout type maps to the register layout base
            // name.
            switch (layoutType)
            {
                default:

                    assemblyBaseName = REGISTER_LAYOUT_NAME;
                    break;
            }

            // The id is appended in decimal, so id 5 gives RegisterLayout.5.
            var assemblyName = assemblyBaseName + '.' + id;
            var factoryAttributeType = typeof(RegisterLayoutFactoryAttribute);

            // The first try tolerates a missing file so the UnknownLayout handler gets a chance to
            // supply the assembly.
            // Layout 1 is built into Tam, whose assembly carries its factory attribute.
            var assembly = id == 1 ? typeof(LayoutManager).Assembly : LoadAssembly(assemblyName, false, layoutKind, id);
            if (assembly == null)
            {
                // Copied to a local so the null check and the call see the same delegate list.
                var handler = UnknownLayout;
                if (handler != null)
                {
                    // With several subscribers, the value returned is the one from the last
                    // handler invoked.
                    var actualAssemblyName = handler(this, new UnknownLayoutEventArgs(layoutType,  id));
                    if (!string.IsNullOrEmpty(actualAssemblyName))
                    {
                        // The handler may only confirm the expected name, such as RegisterLayout.5
                        // for id 5, and any other name is rejected. A null or empty answer leaves
                        // assembly null, so the unknown-layout error below is thrown.
                        if (actualAssemblyName != assemblyName)
                        {
                            throw new TamException(string.Format(Culture.Invariant,
                                @"Expected {0} layout assembly name {1}, not {2} from unknown layout event handler.", 
                                layoutKind, assemblyName, actualAssemblyName));
                        }

                        // This second attempt treats a missing file as an error instead of
                        // returning null.
                        assembly = LoadAssembly(actualAssemblyName, true, layoutKind, id);
                    }
                }

                if (assembly == null)
                {
                    throw new TamException(string.Format(Culture.Invariant, Resources.UnknownLayout, layoutKind, id));
                }
            }

            object[] attributes;
            try
            {
                // Only RegisterLayoutFactoryAttribute instances declared on the assembly itself
                // are returned.
                attributes = assembly.GetCustomAttributes(factoryAttributeType, false);
            }
            catch (System.IO.FileLoadException e)
                { throw new TamException(string.Format(Culture.Invariant,
                    @"Assembly {0}.dll which should have provided a factory for {1} layout {2} is out of date.",
                    assemblyName,
                    layoutKind,
                    id), e);
                }
            // Both zero and several matching attributes land here.
            if (attributes.Length != 1)
            {
                // If a partially trusted application loads this library from its directory, System.Reflection 
                // won't load this assembly's (which is the loaded one) factory because its security transparency 
                // is not declared and thus defaults to fully transparent.
                if (CustomAttributeData.GetCustomAttributes(assembly).Any(attr => typeof(ILayoutFactoryAttribute).IsAssignableFrom(attr.Constructor.DeclaringType)))
                {
                    throw new TamException(FormattableString.Invariant(
                        $"The application is started from a location with partial trust, so {assemblyName}.dll must be in the same directory as the application."));
                }

                throw new TamException(
                    FormattableString.Invariant(
                        $"Assembly {assemblyName}.dll must specify a {layoutKind} layout factory."));
            }

            // Exactly one attribute exists at this point, and its FactoryType names the class to
            // instantiate.
            var factory = attributes[0] as ILayoutFactoryAttribute;
            var factoryType = factory.FactoryType;

            object instance;
            try
            {
                // Passing true lets a non-public parameterless constructor be used.
                instance = Activator.CreateInstance(factoryType, true);
            }
            catch (TargetInvocationException e)
            { throw new TamException(string.Format(Culture.Invariant,
                Resources.InvalidLayoutAssemblyFactory, layoutKind, factoryType.AssemblyQualifiedName), e);
            }
            catch (TypeLoadException e)
            { throw new TamException(string.Format(Culture.Invariant,
                Resources.InvalidLayoutAssemblyFactory, layoutKind, factoryType.AssemblyQualifiedName), e);
            }
            catch (MemberAccessException e)
            { throw new TamException(string.Format(Culture.Invariant,
                Resources.InvalidLayoutAssemblyFactory, layoutKind, factoryType.AssemblyQualifiedName), e);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException e)
            { throw new TamException(string.Format(Culture.Invariant,
                Resources.InvalidLayoutAssemblyFactory, layoutKind, factoryType.AssemblyQualifiedName), e);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            { throw new TamException(string.Format(Culture.Invariant,
                Resources.InvalidLayoutAssemblyFactory, layoutKind, factoryType.AssemblyQualifiedName), e);
            }

            // Returned as object, and the caller casts it to the factory interface it needs.
            return instance;
        }

        void LoadRegisterLayout(uint rlid)
        {
            var factory = LoadFactory(rlid, LayoutType.Register) as IRegisterLayoutFactory;
            _registerLayoutFactories[rlid] = factory;
        }


        /// <summary>
        /// Gets the <see cref="IRegisterLayoutFactory"/> for a RLID.
        /// </summary>
        /// <param name="rlid">The rlid.</param>
        /// <returns>The <see cref="IRegisterLayoutFactory"/> instance.</returns>
        /// <exception cref="TamException">Expected {0} layout assembly name {1}, not {2} from unknown layout event handler.</exception>
        public IRegisterLayoutFactory GetRegisterLayoutFactory(uint rlid)
        {
            // The lock makes lookup and load one step, so concurrent callers for the same id load
            // it only once; it also serializes loads of different ids.
            lock (_registerLayoutFactories)
            {
                if (!_registerLayoutFactories.ContainsKey(rlid))
                {
                    // If loading throws, nothing is stored and the exception reaches the caller.
                    LoadRegisterLayout(rlid);
                }

                return _registerLayoutFactories[rlid];
            }
        }
    }
}
