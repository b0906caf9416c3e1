using Melbenex.Tama;
using Melbenex.Tama.Registers;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Melbenex.Tama.Rlid3 {
	using System.Diagnostics.CodeAnalysis;
	#region Register layout definition
	/// <summary>
	/// <para>The Tama register layout.</para>
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974"), TamaRegisterLayout(3U)]
	public static class Register {

        /// <summary>Convenient length for buffers, see <see cref="Axis.SubscriptionParameters"/>.</summary>
        public const int MaximumNumberOfAxesOnThisDriveType = 2;

        /// <summary>Maximum supported switch states.</summary>
        public const int MaximumSwitchStates = 7;
        /// <summary>Maximum number of axis value subscriptions (on one clock).</summary>
        public const int MaximumNumberOfSubscriptions = 4;

        /// <summary>Maximum number of values per axis value subscription.</summary>
        public const int MaximumValuesPerSubscription = 5;

        /// <summary>Size of a buffer necessary for high speed subscription registers.</summary>
        public const int HighSpeedSubscriptionBufferSize = 20;
        /// <summary>
        /// Gets the registers as a whole.
        /// </summary>
        /// <value>
        /// The registers of the layout.
        /// </value>
        /// <seealso cref="RegisterComposite"/>
        public static General General {
            [TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
            get { throw _invalidOperationException; }
        }

        /// <summary>
        /// Gets the registers as a whole.
        /// </summary>
        /// <value>
        /// The registers of the layout.
        /// </value>
        /// <seealso cref="RegisterComposite"/>
        public static Axis Axes_0 {
            [TamaRegisterComposite(Offset = 1016U, ShadowOffset = 1016U)]
            get { throw _invalidOperationException; }
        }

        /// <summary>
        /// Gets the registers as a whole.
        /// </summary>
        /// <value>
        /// The registers of the layout.
        /// </value>
        /// <seealso cref="RegisterComposite"/>
        public static Axis Axes_1 {
            [TamaRegisterComposite(Offset = 2136U, ShadowOffset = 2136U)]
            get { throw _invalidOperationException; }
        }

        /// <summary>
        /// Gets the registers as a whole.
        /// </summary>
        /// <value>
        /// The registers of the layout.
        /// </value>
        /// <seealso cref="RegisterComposite"/>
        public static Tama Tama {
            [TamaRegisterComposite(Offset = 3256U, ShadowOffset = 3256U)]
            get { throw _invalidOperationException; }
        }
        /// <summary>A cross check value.</summary>
        /// <seealso cref="TamaRegisterLoadAttribute"/>
        public static int Sentinel {
            [TamaRegisterLoad(Offset = 11400U)]
            get { throw _invalidOperationException; }
        }

        /// <summary>Length of the firmware image in bytes.</summary>
        public const int CODE_SIZE = 2000;

        /// <summary>The Register Layout ID: 3.</summary>
        public const uint RegisterLayoutId = 3U;

        private static InvalidOperationException _invalidOperationException = new InvalidOperationException();
	}
	#endregion
}
