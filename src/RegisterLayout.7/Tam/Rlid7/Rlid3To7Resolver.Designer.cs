#pragma warning disable 1591

namespace Melbenex.Tam.Rlid7 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers.Configuration.Resolving;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    internal class Rlid3To7Resolver : RegisterResolver {

        private static Rlid3To7Resolver instance;

        /// <summary>Gets the singleton instance of the register layout.</summary>
        internal static Rlid3To7Resolver Instance {
            get {
                // As this property is just a single read, one could rely on atomarity of that operation.
                // But for the sake of best practice we lock neverthelless to be failsafe in concurrency.
                lock (typeof(Rlid3To7Resolver)) {
                    if (instance == null)
                        instance = new Rlid3To7Resolver();
                    return instance;
                }
            }
        }

        
        internal Rlid3To7Resolver()
            : base("More Tama memory.", 3U, 7U, new RegisterUpdateGroup[] {
            new RegisterUpdateGroup("Regression tests which will not hurt your configuration.", "", 
            new RegisterUpdate[] {
                new RegisterReplacement("Axes[0]/Parameters/Environment/MotorNumberOfPolePairs", typeof(int), @"1", "Number of pole pairs of the motor", "Axes[0]/Parameters/Environment/MotorNumberOfPolePairs", 1	,0	,"", true, "System", string.Empty, false), 
                new RegisterReplacement("Axes[0]/Parameters/Environment/EncoderType", typeof(Rlid7.EncoderType), @"-", "Connected encoder type", "Axes[0]/Parameters/Environment/EncoderType", 1	,0	,"", true, "Melbenex.TriaLink", string.Empty, false), 
                new RegisterReplacement("Axes[0]/Parameters/PathPlanner/ModuloPositionMinimum", typeof(float), @"m or rad", "Minimal position used for modulo position", "Axes[0]/Parameters/PathPlanner/ModuloPositionMinimum", 1	,0	,"", true, "System", string.Empty, false), 
                new RegisterReplacement("Axes[0]/Parameters/Environment/DoIndexLatchHoming", typeof(bool), @"-", "This switch controls the usage if index latching mechanism during homing", "Axes[0]/Parameters/Environment/DoIndexLatchHoming", 1	,0	,"", true, "System", string.Empty, false), 
            })})
        {}
    }
}
#pragma warning restore 1591
