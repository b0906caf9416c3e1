using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.Tama;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Interface for struct HomingCommands.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingCommands {
	
		/// <summary>
		/// Gets the <c>command</c> field.
		/// </summary>
		/// <seealso cref='HomingCommand'/>
		HomingCommand Command {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>testNotEnabled</c> field.
		/// </summary>
		bool TestNotEnabled {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	
		/// <summary>
		/// Gets the <c>referencePosition</c> field.
		/// </summary>
		double ReferencePosition {
			[TamaRegisterLoad(Offset = 8)] get;
			[TamaRegisterStore(Offset = 8)] set;
		}
	}

	/// <summary>Enumeration of type HomingEventSource</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum HomingEventSource {
		/// <summary>Skip</summary>
		Skip = 0,
		/// <summary>DigIn1</summary>
		DigIn1 = 2,
		/// <summary>DigIn2</summary>
		DigIn2 = 3,
		/// <summary>DigIn3</summary>
		DigIn3 = 4,
		/// <summary>DigIn4</summary>
		DigIn4 = 5,
		/// <summary>DigIn5</summary>
		DigIn5 = 6,
		/// <summary>DigIn6</summary>
		DigIn6 = 7,
		/// <summary>EncoderIndex</summary>
		EncoderIndex = 15,
		/// <summary>EncoderEncIn0</summary>
		EncoderEncIn0 = 16,
		/// <summary>EncoderEncIn1</summary>
		EncoderEncIn1 = 17,
		/// <summary>EncoderEncIn2</summary>
		EncoderEncIn2 = 18,
		/// <summary>EncoderEncIn3</summary>
		EncoderEncIn3 = 19,
		/// <summary>EncoderOptionIndex</summary>
		EncoderOptionIndex = 25,
		/// <summary>EncoderOptionEncIn0</summary>
		EncoderOptionEncIn0 = 26,
		/// <summary>EncoderOptionEncIn1</summary>
		EncoderOptionEncIn1 = 27,
		/// <summary>EncoderOptionEncIn2</summary>
		EncoderOptionEncIn2 = 28,
		/// <summary>EncoderOptionEncIn3</summary>
		EncoderOptionEncIn3 = 29,
		/// <summary>PositionError</summary>
		PositionError = 35,
		/// <summary>Current</summary>
		Current = 36,
	}

	/// <summary>Enumeration of type HomingMethod</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum HomingMethod {
		/// <summary>None</summary>
		None = 0,
		/// <summary>Immediate</summary>
		Immediate = 1,
		/// <summary>AtPosition</summary>
		AtPosition = 2,
		/// <summary>Standard</summary>
		Standard = 3,
		/// <summary>AbsoluteEncoder0OffsetEncoder</summary>
		AbsoluteEncoder0OffsetEncoder = 10,
		/// <summary>AbsoluteEncoder0</summary>
		AbsoluteEncoder0 = 10,
		/// <summary>AbsoluteEncoder1OffsetEncoder</summary>
		AbsoluteEncoder1OffsetEncoder = 11,
		/// <summary>AbsoluteEncoder1</summary>
		AbsoluteEncoder1 = 11,
		/// <summary>AbsoluteEncoder0OffsetDrive</summary>
		AbsoluteEncoder0OffsetDrive = 12,
		/// <summary>AbsoluteEncoder1OffsetDrive</summary>
		AbsoluteEncoder1OffsetDrive = 13,
	}

	/// <summary>
	/// Interface for struct HomingMoveHomeParameter.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingMoveHomeParameter {
	
		/// <summary>
		/// Gets the <c>position</c> field.
		/// </summary>
		float Position {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>dynamicReduction</c> field.
		/// </summary>
		float DynamicReduction {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	}

	/// <summary>
	/// Interface for struct HomingMoveParameter.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingMoveParameter {
	
		/// <summary>
		/// Gets the <c>distance</c> field.
		/// </summary>
		float Distance {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>dynamicReduction</c> field.
		/// </summary>
		float DynamicReduction {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	}

	/// <summary>
	/// Interface for struct HomingOutput.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingOutput {
	
		/// <summary>
		/// Gets the <c>state</c> field.
		/// </summary>
		/// <seealso cref='HomingState'/>
		HomingState State {
			[TamaRegisterLoad(Offset = 0)] get;
		}
	
		/// <summary>
		/// Gets the <c>distance</c> field.
		/// </summary>
		float Distance {
			[TamaRegisterLoad(Offset = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>persistentOffsetDrive</c> field.
		/// </summary>
		long PersistentOffsetDrive {
			[TamaRegisterLoad(Offset = 8)] get;
		}
	}

	/// <summary>
	/// Interface for struct HomingParameter.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingParameter {
	
		/// <summary>
		/// Gets the <c>method</c> field.
		/// </summary>
		HomingMethod Method {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>pad</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>firstSearchMove </c> field.
		/// </summary>
		HomingSearchParameter FirstSearchMove {
			[TamaRegisterComposite(Offset = 8, ShadowOffset = 8)] get;
		}
	
		/// <summary>
		/// Gets the <c>relocateMove </c> field.
		/// </summary>
		HomingMoveParameter RelocateMove {
			[TamaRegisterComposite(Offset = 32, ShadowOffset = 32)] get;
		}
	
		/// <summary>
		/// Gets the <c>secondSearchMove </c> field.
		/// </summary>
		HomingSearchParameter SecondSearchMove {
			[TamaRegisterComposite(Offset = 40, ShadowOffset = 40)] get;
		}
	
		/// <summary>
		/// Gets the <c>moveToHomePosition </c> field.
		/// </summary>
		HomingMoveHomeParameter MoveToHomePosition {
			[TamaRegisterComposite(Offset = 64, ShadowOffset = 64)] get;
		}
	
		/// <summary>
		/// Gets the <c>currentLimit</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float CurrentLimit {
			[TamaRegisterLoad(Offset = 72)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad2</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float Pad2 {
			[TamaRegisterLoad(Offset = 76)] get;
		}
	}

	/// <summary>
	/// Interface for struct HomingSearchParameter.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface HomingSearchParameter {
	
		/// <summary>
		/// Gets the <c>eventInput </c> field.
		/// </summary>
		/// <seealso cref='DigitalInputSource'/>
		DigitalInputSource EventInput {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>activeLow</c> field.
		/// </summary>
		bool ActiveLow {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	
		/// <summary>
		/// Gets the <c>signedMaxDistance</c> field.
		/// </summary>
		float SignedMaxDistance {
			[TamaRegisterLoad(Offset = 8)] get;
			[TamaRegisterStore(Offset = 8)] set;
		}
	
		/// <summary>
		/// Gets the <c>dynamicReduction</c> field.
		/// </summary>
		float DynamicReduction {
			[TamaRegisterLoad(Offset = 12)] get;
			[TamaRegisterStore(Offset = 12)] set;
		}
	
		/// <summary>
		/// Gets the <c>positionErrorThreshold</c> field.
		/// </summary>
		float PositionErrorThreshold {
			[TamaRegisterLoad(Offset = 16)] get;
			[TamaRegisterStore(Offset = 16)] set;
		}
	
		/// <summary>
		/// Gets the <c>currentThreshold</c> field.
		/// </summary>
		float CurrentThreshold {
			[TamaRegisterLoad(Offset = 20)] get;
			[TamaRegisterStore(Offset = 20)] set;
		}
	}

	/// <summary>Enumeration of type HomingState</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum HomingState {
		/// <summary>Idle</summary>
		Idle = 0,
		/// <summary>FirstSearchPrepare1</summary>
		FirstSearchPrepare1 = 1,
		/// <summary>FirstSearchPrepare2</summary>
		FirstSearchPrepare2 = 2,
		/// <summary>FirstSearch</summary>
		FirstSearch = 3,
		/// <summary>RelocationMove</summary>
		RelocationMove = 5,
		/// <summary>SecondSearchPrepare1</summary>
		SecondSearchPrepare1 = 10,
		/// <summary>SecondSearchPrepare2</summary>
		SecondSearchPrepare2 = 11,
		/// <summary>SecondSearch</summary>
		SecondSearch = 14,
		/// <summary>MoveToHome</summary>
		MoveToHome = 16,
		/// <summary>SetPosition</summary>
		SetPosition = 18,
		/// <summary>WaitForHomingDone</summary>
		WaitForHomingDone = 19,
		/// <summary>HomingDone</summary>
		HomingDone = 20,
		/// <summary>GantryMove1ToZero</summary>
		GantryMove1ToZero = 21,
		/// <summary>ErrorUnknownParameter</summary>
		ErrorUnknownParameter = 30,
		/// <summary>ErrorInitiallyNotReadyForMovement</summary>
		ErrorInitiallyNotReadyForMovement = 31,
		/// <summary>ErrorFirstSearchEarlyTrigger</summary>
		ErrorFirstSearchEarlyTrigger = 32,
		/// <summary>ErrorFirstSearchMotionError</summary>
		ErrorFirstSearchMotionError = 33,
		/// <summary>ErrorRelocationMoveMotionError</summary>
		ErrorRelocationMoveMotionError = 34,
		/// <summary>ErrorSecondSearchEarlyTrigger</summary>
		ErrorSecondSearchEarlyTrigger = 35,
		/// <summary>ErrorSecondSearchTriggerNotFound</summary>
		ErrorSecondSearchTriggerNotFound = 36,
		/// <summary>ErrorSecondSearchMotionError</summary>
		ErrorSecondSearchMotionError = 37,
		/// <summary>ErrorMoveHomeMotionError</summary>
		ErrorMoveHomeMotionError = 38,
		/// <summary>ErrorFirstSearchTriggerNotFound</summary>
		ErrorFirstSearchTriggerNotFound = 39,
	}

	/// <summary>
	/// Interface for struct Identifications.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Identifications {
	
		/// <summary>
		/// Gets the <c>product </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> Product {
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0, Length = 7)] get;
		}
	
		/// <summary>
		/// Gets the <c>productRevision </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> ProductRevision {
			[TamaRegisterComposite(Offset = 28, ShadowOffset = 28, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>serialNumber</c> field.
		/// </summary>
		int SerialNumber {
			[TamaRegisterLoad(Offset = 44)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareRelease </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> FirmwareRelease {
			[TamaRegisterComposite(Offset = 48, ShadowOffset = 48, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareReleaseFactory </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> FirmwareReleaseFactory {
			[TamaRegisterComposite(Offset = 64, ShadowOffset = 64, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>factoryImage</c> field.
		/// </summary>
		bool FactoryImage {
			[TamaRegisterLoad(Offset = 80)] get;
		}
	
		/// <summary>
		/// Gets the <c>notSupported</c> field.
		/// </summary>
		bool NotSupported {
			[TamaRegisterLoad(Offset = 84)] get;
		}
	}

	/// <summary>
	/// Interface for struct Information.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Information {
	
		/// <summary>
		/// Gets the <c>axisName </c> field.
		/// </summary>
		/// <seealso cref='ITamaArray{Int32}'/>
		ITamaArray<int> AxisName {
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad1</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad1 {
			[TamaRegisterLoad(Offset = 16)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad2</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad2 {
			[TamaRegisterLoad(Offset = 20)] get;
		}
	
		/// <summary>
		/// Gets the <c>motorName </c> field.
		/// </summary>
		/// <seealso cref='ITamaArray{Int32}'/>
		ITamaArray<int> MotorName {
			[TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>polePairs</c> field.
		/// </summary>
		int PolePairs {
			[TamaRegisterLoad(Offset = 40)] get;
			[TamaRegisterStore(Offset = 40)] set;
		}
	
		/// <summary>
		/// Gets the <c>resistance</c> field.
		/// </summary>
		float Resistance {
			[TamaRegisterLoad(Offset = 44)] get;
			[TamaRegisterStore(Offset = 44)] set;
		}
	
		/// <summary>
		/// Gets the <c>inductance</c> field.
		/// </summary>
		float Inductance {
			[TamaRegisterLoad(Offset = 48)] get;
			[TamaRegisterStore(Offset = 48)] set;
		}
	
		/// <summary>
		/// Gets the <c>voltageConstant</c> field.
		/// </summary>
		float VoltageConstant {
			[TamaRegisterLoad(Offset = 52)] get;
			[TamaRegisterStore(Offset = 52)] set;
		}
	
		/// <summary>
		/// Gets the <c>forceConstant</c> field.
		/// </summary>
		float ForceConstant {
			[TamaRegisterLoad(Offset = 56)] get;
			[TamaRegisterStore(Offset = 56)] set;
		}
	
		/// <summary>
		/// Gets the <c>velocityMax</c> field.
		/// </summary>
		float VelocityMax {
			[TamaRegisterLoad(Offset = 60)] get;
			[TamaRegisterStore(Offset = 60)] set;
		}
	
		/// <summary>
		/// Gets the <c>continuousCurrent</c> field.
		/// </summary>
		float ContinuousCurrent {
			[TamaRegisterLoad(Offset = 64)] get;
			[TamaRegisterStore(Offset = 64)] set;
		}
	
		/// <summary>
		/// Gets the <c>maximumCurrent</c> field.
		/// </summary>
		float MaximumCurrent {
			[TamaRegisterLoad(Offset = 68)] get;
			[TamaRegisterStore(Offset = 68)] set;
		}
	
		/// <summary>
		/// Gets the <c>encoders </c> field.
		/// </summary>
		InformationEncoder Encoders_0 {
			[TamaRegisterComposite(Offset = 72, ShadowOffset = 72)] get;
		}
	
		/// <summary>
		/// Gets the <c>encoders </c> field.
		/// </summary>
		InformationEncoder Encoders_1 {
			[TamaRegisterComposite(Offset = 104, ShadowOffset = 104)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad3</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float Pad3 {
			[TamaRegisterLoad(Offset = 136)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad4</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float Pad4 {
			[TamaRegisterLoad(Offset = 140)] get;
		}
	}

	/// <summary>
	/// Interface for struct InformationEncoder.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface InformationEncoder {
	
		/// <summary>
		/// Gets the <c>name </c> field.
		/// </summary>
		/// <seealso cref='ITamaArray{Int32}'/>
		ITamaArray<int> Name {
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0, Length = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>linearEncoder</c> field.
		/// </summary>
		bool LinearEncoder {
			[TamaRegisterLoad(Offset = 16)] get;
			[TamaRegisterStore(Offset = 16)] set;
		}
	
		/// <summary>
		/// Gets the <c>pitchOrCount</c> field.
		/// </summary>
		float PitchOrCount {
			[TamaRegisterLoad(Offset = 20)] get;
			[TamaRegisterStore(Offset = 20)] set;
		}
	
		/// <summary>
		/// Gets the <c>magneticPeriod</c> field.
		/// </summary>
		float MagneticPeriod {
			[TamaRegisterLoad(Offset = 24)] get;
			[TamaRegisterStore(Offset = 24)] set;
		}
	
		/// <summary>
		/// Gets the <c>gearFactor</c> field.
		/// </summary>
		float GearFactor {
			[TamaRegisterLoad(Offset = 28)] get;
			[TamaRegisterStore(Offset = 28)] set;
		}
	}

	/// <summary>
	/// Interface for struct InternalIdentifications.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface InternalIdentifications {
	
		/// <summary>
		/// Gets the <c>product</c> field.
		/// </summary>
		uint Product {
			[TamaRegisterLoad(Offset = 0)] get;
		}
	
		/// <summary>
		/// Gets the <c>productRevision</c> field.
		/// </summary>
		uint ProductRevision {
			[TamaRegisterLoad(Offset = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareRelease</c> field.
		/// </summary>
		uint FirmwareRelease {
			[TamaRegisterLoad(Offset = 8)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareReleaseFactory</c> field.
		/// </summary>
		uint FirmwareReleaseFactory {
			[TamaRegisterLoad(Offset = 12)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareTag </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> FirmwareTag {
			[TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 7)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareTagFactory </c> field.
		/// </summary>
		/// <seealso cref='ITamaReadOnlyArray{Int32}'/>
		ITamaReadOnlyArray<int> FirmwareTagFactory {
			[TamaRegisterComposite(Offset = 44, ShadowOffset = 44, Length = 7)] get;
		}
	}

	/// <summary>Enumeration of type IpSetting</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum IpSetting {
		/// <summary>DHCP</summary>
		DHCP = 0,
		/// <summary>Static</summary>
		Static = 1,
	}

	/// <summary>Enumeration of type LedColor</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum LedColor {
		/// <summary>Off</summary>
		Off = 0,
		/// <summary>Green</summary>
		Green = 1,
		/// <summary>Red</summary>
		Red = 2,
		/// <summary>RedGreen</summary>
		RedGreen = 3,
	}

	/// <summary>
	/// Interface for struct LimitSwitchParameter.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface LimitSwitchParameter {
	
		/// <summary>
		/// Gets the <c>sourceA </c> field.
		/// </summary>
		/// <seealso cref='DigitalInputSource'/>
		DigitalInputSource SourceA {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>sourceB </c> field.
		/// </summary>
		/// <seealso cref='DigitalInputSource'/>
		DigitalInputSource SourceB {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	
		/// <summary>
		/// Gets the <c>selectorPositive </c> field.
		/// </summary>
		/// <seealso cref='LimitSwitchSelector'/>
		LimitSwitchSelector SelectorPositive {
			[TamaRegisterLoad(Offset = 8)] get;
			[TamaRegisterStore(Offset = 8)] set;
		}
	
		/// <summary>
		/// Gets the <c>selectorNegative </c> field.
		/// </summary>
		/// <seealso cref='LimitSwitchSelector'/>
		LimitSwitchSelector SelectorNegative {
			[TamaRegisterLoad(Offset = 12)] get;
			[TamaRegisterStore(Offset = 12)] set;
		}
	}

	/// <summary>Enumeration of type LimitSwitchSelector</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum LimitSwitchSelector {
		/// <summary>None</summary>
		None = 0,
		/// <summary>A</summary>
		A = 1,
		/// <summary>notA</summary>
		notA = 2,
		/// <summary>NotA</summary>
		NotA = 2,
		/// <summary>B</summary>
		B = 3,
		/// <summary>notB</summary>
		notB = 4,
		/// <summary>NotB</summary>
		NotB = 4,
		/// <summary>A_and_B</summary>
		A_and_B = 5,
		/// <summary>A_and_notB</summary>
		A_and_notB = 6,
		/// <summary>notA_and_notB</summary>
		notA_and_notB = 7,
	}

	/// <summary>
	/// Interface for struct LinkPllStruct.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface LinkPllStruct {
	
		/// <summary>
		/// Gets the <c>state</c> field.
		/// </summary>
		/// <seealso cref='SynchronizationState'/>
		SynchronizationState State {
			[TamaRegisterLoad(Offset = 0)] get;
		}
	
		/// <summary>
		/// Gets the <c>sync0Phase</c> field.
		/// </summary>
		float Sync0Phase {
			[TamaRegisterLoad(Offset = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>sync0ToNow</c> field.
		/// </summary>
		float Sync0ToNow {
			[TamaRegisterLoad(Offset = 8)] get;
		}
	
		/// <summary>
		/// Gets the <c>phaseError</c> field.
		/// </summary>
		float PhaseError {
			[TamaRegisterLoad(Offset = 12)] get;
		}
	
		/// <summary>
		/// Gets the <c>integrator</c> field.
		/// </summary>
		float Integrator {
			[TamaRegisterLoad(Offset = 16)] get;
		}
	
		/// <summary>
		/// Gets the <c>output</c> field.
		/// </summary>
		int Output {
			[TamaRegisterLoad(Offset = 20)] get;
		}
	
		/// <summary>
		/// Gets the <c>pdiPhase</c> field.
		/// </summary>
		float PdiPhase {
			[TamaRegisterLoad(Offset = 24)] get;
		}
	
		/// <summary>
		/// Gets the <c>pdiToSync0</c> field.
		/// </summary>
		float PdiToSync0 {
			[TamaRegisterLoad(Offset = 28)] get;
		}
	
		/// <summary>
		/// Gets the <c>pdiMissingCount</c> field.
		/// </summary>
		int PdiMissingCount {
			[TamaRegisterLoad(Offset = 32)] get;
		}
	
		/// <summary>
		/// Gets the <c>sync0Count</c> field.
		/// </summary>
		int Sync0Count {
			[TamaRegisterLoad(Offset = 36)] get;
		}
	
		/// <summary>
		/// Gets the <c>pdiCnt</c> field.
		/// </summary>
		int PdiCnt {
			[TamaRegisterLoad(Offset = 40)] get;
		}
	
		/// <summary>
		/// Gets the <c>sync1Count</c> field.
		/// </summary>
		int Sync1Count {
			[TamaRegisterLoad(Offset = 44)] get;
		}
	
		/// <summary>
		/// Gets the <c>cycleTime</c> field.
		/// </summary>
		float CycleTime {
			[TamaRegisterLoad(Offset = 48)] get;
		}
	
		/// <summary>
		/// Gets the <c>watchdogTimeout</c> field.
		/// </summary>
		bool WatchdogTimeout {
			[TamaRegisterLoad(Offset = 52)] get;
		}
	
		/// <summary>
		/// Gets the <c>rawPhase</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int RawPhase {
			[TamaRegisterLoad(Offset = 56)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 60)] get;
		}
	}

	/// <summary>
	/// Interface for struct LocalbusAccess.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface LocalbusAccess {
	
		/// <summary>
		/// Gets the <c>device</c> field.
		/// </summary>
		/// <seealso cref='LocalbusDeviceType'/>
		LocalbusDeviceType Device {
			[TamaRegisterLoad(Offset = 0)] get;
			[TamaRegisterStore(Offset = 0)] set;
		}
	
		/// <summary>
		/// Gets the <c>address</c> field.
		/// </summary>
		int Address {
			[TamaRegisterLoad(Offset = 4)] get;
			[TamaRegisterStore(Offset = 4)] set;
		}
	
		/// <summary>
		/// Gets the <c>data</c> field.
		/// </summary>
		int Data {
			[TamaRegisterLoad(Offset = 8)] get;
			[TamaRegisterStore(Offset = 8)] set;
		}
	
		/// <summary>
		/// Gets the <c>formatType</c> field.
		/// </summary>
		/// <seealso cref='UniversalRegisterType'/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UniversalRegisterType FormatType {
			[TamaRegisterLoad(Offset = 12)] get;
			[TamaRegisterStore(Offset = 12)] set;
		}
	
		/// <summary>
		/// Gets the <c>comment </c> field.
		/// </summary>
		/// <seealso cref='ITamaArray{Int32}'/>
		ITamaArray<int> Comment {
			[TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 4)] get;
		}
	}

	/// <summary>Enumeration of type LocalbusDeviceType</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum LocalbusDeviceType {
		/// <summary>NoOperation</summary>
		NoOperation = 0,
		/// <summary>Service</summary>
		Service = 16777216,
		/// <summary>CurrentFilter</summary>
		CurrentFilter = 33554432,
		/// <summary>PositionFilter</summary>
		PositionFilter = 50331648,
		/// <summary>PositionFilterA</summary>
		PositionFilterA = -2097152000,
		/// <summary>PositionFilterB</summary>
		PositionFilterB = -1560281088,
		/// <summary>Encoder0</summary>
		Encoder0 = 67108864,
		/// <summary>Encoder1</summary>
		Encoder1 = 67371008,
		/// <summary>EncoderAOrFft</summary>
		EncoderAOrFft = -2080374784,
		/// <summary>EncoderBOrFft</summary>
		EncoderBOrFft = -1543503872,
		/// <summary>AnalogEncoder0</summary>
		AnalogEncoder0 = 83886080,
		/// <summary>AnalogEncoder1</summary>
		AnalogEncoder1 = 84148224,
		/// <summary>AnalogEncoderA</summary>
		AnalogEncoderA = -2063597568,
		/// <summary>AnalogEncoderB</summary>
		AnalogEncoderB = -1526726656,
		/// <summary>SerialEncoder0</summary>
		SerialEncoder0 = 201326592,
		/// <summary>SerialEncoder1</summary>
		SerialEncoder1 = 201588736,
		/// <summary>SerialEncoderA</summary>
		SerialEncoderA = -1946157056,
		/// <summary>SerialEncoderB</summary>
		SerialEncoderB = -1409286144,
		/// <summary>EncoderDigitalInput0</summary>
		EncoderDigitalInput0 = 234881024,
		/// <summary>EncoderDigitalInput1</summary>
		EncoderDigitalInput1 = 235143168,
		/// <summary>EncoderDigitalInputA</summary>
		EncoderDigitalInputA = -1912602624,
		/// <summary>EncoderDigitalInputB</summary>
		EncoderDigitalInputB = -1375731712,
		/// <summary>PhysicalLink</summary>
		PhysicalLink = 117440512,
		/// <summary>Management</summary>
		Management = 218103808,
		/// <summary>Pwm0</summary>
		Pwm0 = 251658240,
		/// <summary>Pwm1</summary>
		Pwm1 = 251920384,
		/// <summary>MonitorTc</summary>
		MonitorTc = 352321536,
		/// <summary>MonitorBridge</summary>
		MonitorBridge = 352583680,
		/// <summary>MonitorDigIo</summary>
		MonitorDigIo = 352845824,
		/// <summary>MonitorSafetyA</summary>
		MonitorSafetyA = 353107968,
		/// <summary>MonitorSafetyB</summary>
		MonitorSafetyB = 353370112,
		/// <summary>MonitorOptionA</summary>
		MonitorOptionA = 353632256,
		/// <summary>MonitorOptionB</summary>
		MonitorOptionB = 353894400,
		/// <summary>MonitorMotorTemp</summary>
		MonitorMotorTemp = 354156544,
		/// <summary>MonitorBridgeB</summary>
		MonitorBridgeB = 354418688,
		/// <summary>MonitorBridgeC</summary>
		MonitorBridgeC = 354680832,
		/// <summary>PulseTrainOptA</summary>
		PulseTrainOptA = -1862270976,
		/// <summary>PulseTrainOptB</summary>
		PulseTrainOptB = -1325400064,
		/// <summary>AnalogInputA</summary>
		AnalogInputA = -2113929216,
		/// <summary>AnalogInputB</summary>
		AnalogInputB = -1577058304,
		/// <summary>Ethercat16</summary>
		Ethercat16 = 369360896,
		/// <summary>Ethercat32</summary>
		Ethercat32 = 369623040,
		/// <summary>EthercatDma</summary>
		EthercatDma = 369885184,
	}

	/// <summary>Enumeration of type LogSeverityLevel</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum LogSeverityLevel {
		/// <summary>None</summary>
		None = 0,
		/// <summary>Critical</summary>
		Critical = 2,
		/// <summary>Error</summary>
		Error = 3,
		/// <summary>Warning</summary>
		Warning = 4,
		/// <summary>Notice</summary>
		Notice = 5,
		/// <summary>Debug</summary>
		Debug = 7,
	}

	/// <summary>Enumeration of type MasterEncoder</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum MasterEncoder {
		/// <summary>Encoder0</summary>
		Encoder0 = 0,
		/// <summary>Encoder1</summary>
		Encoder1 = 1,
		/// <summary>Ignore</summary>
		Ignore = 2,
		/// <summary>Transformation</summary>
		Transformation = 3,
	}

	/// <summary>Enumeration of type MasterState</summary> 
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum MasterState {
		/// <summary>Init</summary>
		Init = 0,
		/// <summary>Idle</summary>
		Idle = 5,
		/// <summary>ForcePhasing</summary>
		ForcePhasing = 6,
		/// <summary>StandardEvent</summary>
		StandardEvent = 7,
		/// <summary>GantryDisabled</summary>
		GantryDisabled = 20,
		/// <summary>GantryEvent</summary>
		GantryEvent = 21,
		/// <summary>GantryCheckPhasing0</summary>
		GantryCheckPhasing0 = 26,
		/// <summary>GantryCheckPhasing1</summary>
		GantryCheckPhasing1 = 27,
		/// <summary>GantryForcePhasing0</summary>
		GantryForcePhasing0 = 28,
		/// <summary>GantryPhasing0Prepare</summary>
		GantryPhasing0Prepare = 29,
		/// <summary>GantryPhasing0</summary>
		GantryPhasing0 = 30,
		/// <summary>GantryPhasing0End</summary>
		GantryPhasing0End = 31,
		/// <summary>GantryForcePhasing1</summary>
		GantryForcePhasing1 = 35,
		/// <summary>GantryPhasing1Prepare</summary>
		GantryPhasing1Prepare = 36,
		/// <summary>GantryPhasing1</summary>
		GantryPhasing1 = 37,
		/// <summary>GantryPhasing1End</summary>
		GantryPhasing1End = 38,
		/// <summary>GantryPhasingP</summary>
		GantryPhasingP = 42,
		/// <summary>GantryEnablePrepareA</summary>
		GantryEnablePrepareA = 45,
		/// <summary>GantryEnablePrepareB</summary>
		GantryEnablePrepareB = 46,
		/// <summary>GantryEnablePrepareC</summary>
		GantryEnablePrepareC = 47,
		/// <summary>GantryEnabled</summary>
		GantryEnabled = 50,
		/// <summary>GantryEnabledEvent</summary>
		GantryEnabledEvent = 51,
		/// <summary>GantryDisableA</summary>
		GantryDisableA = 52,
		/// <summary>GantryDisableB</summary>
		GantryDisableB = 53,
		/// <summary>GantryDisableC</summary>
		GantryDisableC = 54,
	}

	/// <summary>
	/// Interface for struct ModuloSignals.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ModuloSignals {
	
		/// <summary>
		/// Gets the <c>range</c> field.
		/// </summary>
		double Range {
			[TamaRegisterLoad(Offset = 0)] get;
		}
	
		/// <summary>
		/// Gets the <c>rangeInv</c> field.
		/// </summary>
		float RangeInv {
			[TamaRegisterLoad(Offset = 8)] get;
		}
	
		/// <summary>
		/// Gets the <c>enabled</c> field.
		/// </summary>
		bool Enabled {
			[TamaRegisterLoad(Offset = 12)] get;
		}
	}

	/// <summary>
	/// Interface for struct Monitor.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface Monitor {
	
		/// <summary>
		/// Gets the <c>pad1</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad1 {
			[TamaRegisterLoad(Offset = 0)] get;
		}
	
		/// <summary>
		/// Gets the <c>pad2</c> field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad2 {
			[TamaRegisterLoad(Offset = 4)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonHeader</c> field.
		/// </summary>
		int FromMonHeader {
			[TamaRegisterLoad(Offset = 8)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonAsy</c> field.
		/// </summary>
		int FromMonAsy {
			[TamaRegisterLoad(Offset = 12)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub0</c> field.
		/// </summary>
		float FromMonPub0 {
			[TamaRegisterLoad(Offset = 16)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub1</c> field.
		/// </summary>
		float FromMonPub1 {
			[TamaRegisterLoad(Offset = 20)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub2</c> field.
		/// </summary>
		int FromMonPub2 {
			[TamaRegisterLoad(Offset = 24)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub3</c> field.
		/// </summary>
		int FromMonPub3 {
			[TamaRegisterLoad(Offset = 28)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub4</c> field.
		/// </summary>
		int FromMonPub4 {
			[TamaRegisterLoad(Offset = 32)] get;
		}
	
		/// <summary>
		/// Gets the <c>fromMonPub5</c> field.
		/// </summary>
		int FromMonPub5 {
			[TamaRegisterLoad(Offset = 36)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonHeader</c> field.
		/// </summary>
		int ToMonHeader {
			[TamaRegisterLoad(Offset = 40)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonAsy</c> field.
		/// </summary>
		int ToMonAsy {
			[TamaRegisterLoad(Offset = 44)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub0</c> field.
		/// </summary>
		int ToMonSub0 {
			[TamaRegisterLoad(Offset = 48)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub1</c> field.
		/// </summary>
		int ToMonSub1 {
			[TamaRegisterLoad(Offset = 52)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub2</c> field.
		/// </summary>
		int ToMonSub2 {
			[TamaRegisterLoad(Offset = 56)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub3</c> field.
		/// </summary>
		int ToMonSub3 {
			[TamaRegisterLoad(Offset = 60)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub4</c> field.
		/// </summary>
		float ToMonSub4 {
			[TamaRegisterLoad(Offset = 64)] get;
		}
	
		/// <summary>
		/// Gets the <c>toMonSub5</c> field.
		/// </summary>
		float ToMonSub5 {
			[TamaRegisterLoad(Offset = 68)] get;
		}
	
		/// <summary>
		/// Gets the <c>state</c> field.
		/// </summary>
		int State {
			[TamaRegisterLoad(Offset = 72)] get;
		}
	
		/// <summary>
		/// Gets the <c>firmwareRelease</c> field.
		/// </summary>
		int FirmwareRelease {
			[TamaRegisterLoad(Offset = 76)] get;
		}
	}
}
