using System;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Indicates that the assembly contains TAM modules.
    /// </summary>
    /// <remarks>
    /// Defining this attribute enables dependency injection of TAM modules.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public sealed class TamModuleCatalogAttribute : Attribute
    {
    }
}
