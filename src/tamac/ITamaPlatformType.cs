/*
 * Extends the CCI platform type set with references to the Tama attribute types. Code can then
 * find tasks, register layouts, accessors, composites, loads, stores, element loads and stores,
 * and built-in methods by comparing type references.
 */
namespace Melbenex.Tama.Compiler {
    using Microsoft.Cci;

    interface ITamaPlatformType : IPlatformType {
        INamespaceTypeReference TamaAttribute { get; }

        INamespaceTypeReference TamaTaskAttribute { get; }

        INamespaceTypeReference TamaRegisterLayoutAttribute { get; }

        INamespaceTypeReference TamaRegisterAccessorAttribute { get; }

        INamespaceTypeReference TamaRegisterCompositeAttribute { get; }

        INamespaceTypeReference TamaRegisterLoadAttribute { get; }

        INamespaceTypeReference TamaRegisterStoreAttribute { get; }

        INamespaceTypeReference TamaRegisterLoadElementAttribute { get; }

        INamespaceTypeReference TamaRegisterStoreElementAttribute { get; }

        INamespaceTypeReference TamaBuiltInMethodAttribute { get; }
    }
}
