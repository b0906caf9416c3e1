using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Collection of all loaded Parameters of the application
	/// </summary>
	/// <remarks>
	/// Plato path: Application.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface Application {

		/// <summary>
		/// Collection of all modules of a TAMA control with their corresponding object definitions.
		/// </summary>
		/// <remarks>
		/// Plato path: Application:TamaControl at 0
		/// </remarks>
		Tama TamaControl {
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U)]
			get;
		}

		/// <summary>
		/// Collection of all loaded Parameters of the application
		/// </summary>
		/// <remarks>
		/// Plato path: Application:Parameters at 40032
		/// </remarks>
		ApplicationParameters Parameters {
			// Parameters takes 1184 bytes: 40032 + 1184 = 41216, where Variables starts.
			// ShadowOffset equals Offset for every member here.
			[TamaRegisterComposite(Offset = 40032U, ShadowOffset = 40032U)]
			get;
		}

		/// <summary>
		/// Collection of all loaded variables of the application
		/// </summary>
		/// <remarks>
		/// Plato path: Application:Variables at 41216
		/// </remarks>
		ApplicationVariables Variables {
			[TamaRegisterComposite(Offset = 41216U, ShadowOffset = 41216U)]
			get;
		}

		/// <summary>
		/// Collection of all Tables loaded with the application
		/// </summary>
		/// <remarks>
		/// Plato path: Application:Tables at 41472
		/// </remarks>
		Tables Tables {
			[TamaRegisterComposite(Offset = 41472U, ShadowOffset = 41472U)]
			get;
		}

		/// <summary>
		/// Collection of all axis related Data of an application 
		/// </summary>
		/// <remarks>
		/// Plato path: Application:Axes at 43872
		/// </remarks>
		ApplicationAxes Axes_0 {
			[TamaRegisterComposite(Offset = 43872U, ShadowOffset = 43872U)]
			get;
		}

		/// <summary>
		/// Collection of all axis related Data of an application 
		/// </summary>
		/// <remarks>
		/// Plato path: Application:Axes_1 at 43904
		/// </remarks>
		ApplicationAxes Axes_1 {
			// The two axes are 32 bytes apart (43904 - 43872), which is the size of one
			// ApplicationAxes block.
			[TamaRegisterComposite(Offset = 43904U, ShadowOffset = 43904U)]
			get;
		}

	}
}
