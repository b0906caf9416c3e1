/*
 * Declares two parameterless operations for implementers to provide.
 */
namespace Melbenex.Acquisitions
{
    interface ISyncVariable
    {
        void EnsureValuesEnumerated();
        void ResetValuesEnumerated();
    }
}
