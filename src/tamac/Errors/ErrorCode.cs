/*
 * Enumerates the diagnostics of the Tama compiler and of its MSBuild task. Each member carries an
 * Error attribute with a source label, the TAMAC prefix, a number and a flag. Compiler entries are
 * numbered from 1 upward and MSBuild task entries from 1000. The enum's own integer values follow
 * declaration order, not these numbers.
 */
namespace Melbenex.Tama.Compiler.Errors {

    /// <summary>
    /// Defines tama errors using attributes.
    /// </summary>
    enum ErrorCode {
        /// <summary>
        /// The flag is true here and on RegisterNotReferenced and UnsafeConversion; every other
        /// member passes false.
        /// </summary>
        [Error("Tama Compiler", "TAMAC", 1, true)]
        NoTamaTasks,

        [Error("Tama Compiler", "TAMAC", 2, false)]
        RegisterIsHomed,

        [Error("Tama Compiler", "TAMAC", 3, false)]
        OverflowChecked,

        [Error("Tama Compiler", "TAMAC", 4, false)]
        VirtualCall,

        [Error("Tama Compiler", "TAMAC", 5, false)]
        UnresolvedCall,

        [Error("Tama Compiler", "TAMAC", 6, false)]
        ReEntrantCodeNotSupported,

        [Error("Tama Compiler", "TAMAC", 7, false)]
        MultipleRegisterLayouts,

        [Error("Tama Compiler", "TAMAC", 8, false)]
        InternalError,

        [Error("Tama Compiler", "TAMAC", 9, false)]
        TaskWithParameters,

        [Error("Tama Compiler", "TAMAC", 10, false)]
        TaskNotStatic,

        [Error("Tama Compiler", "TAMAC", 11, false)]
        IllegalMsil,

        [Error("Tama Compiler", "TAMAC", 12, false)]
        UnsupportedOperationCode,

        [Error("Tama Compiler", "TAMAC", 13, false)]
        UnsupportedWidth,

        [Error("Tama Compiler", "TAMAC", 14, false)]
        WritingFailed,

        [Error("Tama Compiler", "TAMAC", 15, false)]
        NoExceptions,

        [Error("Tama Compiler", "TAMAC", 16, false)]
        NoAbstractMethods,

        [Error("Tama Compiler", "TAMAC", 17, false)]
        SatelliteTypeHasStaticConstructor,

        [Error("Tama Compiler", "TAMAC", 18, false)]
        TaskDefinedMultipleTimes,

        [Error("Tama Compiler", "TAMAC", 19, true)]
        RegisterNotReferenced,

        [Error("Tama Compiler", "TAMAC", 21, true)]
        UnsafeConversion,

        /// <summary>
        /// From here the source label switches to the MSBuild task, with numbers 1000 to 1002 and
        /// then 1101.
        /// </summary>
        [Error("Tamac MSBuild Task", "TAMAC", 1000, false)]
        MSBuildTaskWrongImportOrder,

        [Error("Tamac MSBuild Task", "TAMAC", 1001, false)]
        MSBuildTaskCompilerDirectoryNotFound,

        [Error("Tamac MSBuild Task", "TAMAC", 1002, false)]
        MSBuildTaskCompilerNotFound,

        /// <summary>
        /// Inserting a member before this one shifts the implicit values of all later members,
        /// while their attribute numbers stay the same.
        /// </summary>
        [Error("Tamac MSBuild Task", "TAMAC", 1101, false)]
        MSBuildTaskIllegalAssembly,
    }
}
