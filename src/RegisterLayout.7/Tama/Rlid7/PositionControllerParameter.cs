namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Position Controller Parameter.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PositionControllerParameter {
        
        /// <summary>
        /// P factor of PID controller.
        /// </summary>
        float Kr {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Nominator of PD state; 'I part' of PID controller.
        /// </summary>
        float Tn {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Nominator of PD stage; 'D part' of PID controller.
        /// </summary>
        float Tv {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Denominator of PID controller.
        /// </summary>
        float T1 {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// Value above which limitation of the error signal should become active.
        /// </summary>
        float PositionErrorLimit {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }

        /// <summary>
        /// Amplitude limit of the 'I part' of the PID controller.
        /// </summary>
        float IntegratorOutputLimit {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }

        /// <summary>
        /// Compensation delay time. Moves the acceleration feedf forward output by n control cycle times.
        /// </summary>
        float Tdelay {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }

        /// <summary>
        /// Gain of the position feedforward.
        /// </summary>
        float Ffx {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }

        /// <summary>
        /// Gain of the velocity feedforward.
        /// </summary>
        float Ffv {
            [TamaRegisterLoad(Offset=32)]
            get;
            [TamaRegisterStore(Offset=32)]
            set;
        }

        /// <summary>
        /// Gain of the acceleration feedforward.
        /// </summary>
        float Ffa {
            [TamaRegisterLoad(Offset=36)]
            get;
            [TamaRegisterStore(Offset=36)]
            set;
        }

        /// <summary>
        /// Offset of the feedforward signal coupled into the position control output.
        /// </summary>
        float FfxOffset {
            [TamaRegisterLoad(Offset=40)]
            get;
            [TamaRegisterStore(Offset=40)]
            set;
        }

        /// <summary>
        /// Type of filter.
        /// </summary>
        FilterType FilterTypeA {
            [TamaRegisterLoad(Offset=44)]
            get;
            [TamaRegisterStore(Offset=44)]
            set;
        }

        /// <summary>
        /// Frequency of the first edge.
        /// </summary>
        float EdgeFrequency1A {
            [TamaRegisterLoad(Offset=48)]
            get;
            [TamaRegisterStore(Offset=48)]
            set;
        }

        /// <summary>
        /// Damping factor of the first edge.
        /// </summary>
        float DampingFactor1A {
            [TamaRegisterLoad(Offset=52)]
            get;
            [TamaRegisterStore(Offset=52)]
            set;
        }

        /// <summary>
        /// Frequency of the second edge.
        /// </summary>
        float EdgeFrequency2A {
            [TamaRegisterLoad(Offset=56)]
            get;
            [TamaRegisterStore(Offset=56)]
            set;
        }

        /// <summary>
        /// Damping factor of the second edge.
        /// </summary>
        float DampingFactor2A {
            [TamaRegisterLoad(Offset=60)]
            get;
            [TamaRegisterStore(Offset=60)]
            set;
        }

        /// <summary>
        /// Type of filter.
        /// </summary>
        FilterType FilterTypeB {
            [TamaRegisterLoad(Offset=64)]
            get;
            [TamaRegisterStore(Offset=64)]
            set;
        }

        /// <summary>
        /// Frequency of the first edge.
        /// </summary>
        float EdgeFrequency1B {
            [TamaRegisterLoad(Offset=68)]
            get;
            [TamaRegisterStore(Offset=68)]
            set;
        }

        /// <summary>
        /// Damping factor of the first edge.
        /// </summary>
        float DampingFactor1B {
            [TamaRegisterLoad(Offset=72)]
            get;
            [TamaRegisterStore(Offset=72)]
            set;
        }

        /// <summary>
        /// Frequency of the second edge.
        /// </summary>
        float EdgeFrequency2B {
            [TamaRegisterLoad(Offset=76)]
            get;
            [TamaRegisterStore(Offset=76)]
            set;
        }

        /// <summary>
        /// Damping factor of the second edge.
        /// </summary>
        float DampingFactor2B {
            [TamaRegisterLoad(Offset=80)]
            get;
            [TamaRegisterStore(Offset=80)]
            set;
        }

        /// <summary>
        /// Type of filter.
        /// </summary>
        FilterType FilterTypeC {
            [TamaRegisterLoad(Offset=84)]
            get;
            [TamaRegisterStore(Offset=84)]
            set;
        }

        /// <summary>
        /// Frequency of the first edge.
        /// </summary>
        float EdgeFrequency1C {
            [TamaRegisterLoad(Offset=88)]
            get;
            [TamaRegisterStore(Offset=88)]
            set;
        }

        /// <summary>
        /// Damping factor of the first edge.
        /// </summary>
        float DampingFactor1C {
            [TamaRegisterLoad(Offset=92)]
            get;
            [TamaRegisterStore(Offset=92)]
            set;
        }

        /// <summary>
        /// Frequency of the second edge.
        /// </summary>
        float EdgeFrequency2C {
            [TamaRegisterLoad(Offset=96)]
            get;
            [TamaRegisterStore(Offset=96)]
            set;
        }

        /// <summary>
        /// Damping factor of the second edge.
        /// </summary>
        float DampingFactor2C {
            [TamaRegisterLoad(Offset=100)]
            get;
            [TamaRegisterStore(Offset=100)]
            set;
        }

        /// <summary>
        /// Limit of controller output amplitude.
        /// </summary>
        float OutputLimit {
            [TamaRegisterLoad(Offset=104)]
            get;
            [TamaRegisterStore(Offset=104)]
            set;
        }
    }
}
