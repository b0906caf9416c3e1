/*
 * Defines small integer enums for logical-input and safety-monitor settings, with every member
 * given an explicit code that counts up from zero. The XmlType attributes give each enum its own
 * type name in the "Excluded" namespace and keep it out of XML schemas.
 */
using System;

namespace Melbenex.Tam.Periphery {

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogInputActivityLogic")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum LogInputActivityLogic {
		LowActive = (0),

		HighActive = (1),

	}

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogInputAxis")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum LogInputAxis {
		Axis0 = (0),

		Axis1 = (1),

	}

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogInputSelector")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum LogInputSelector {
		SinDisabled = (0),

		Sin1 = (1),

		Sin2 = (2),

		Sin3 = (3),

		Sin4 = (4),

		Sin5 = (5),

		Sin6 = (6),

		Sin7 = (7),

		Sin8 = (8),

	}

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogicalInputOneChannelMode")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum LogicalInputOneChannelMode {
		NoInput = (0),

		DigInput1 = (1),

		DigInput2 = (2),

		DigInput3 = (3),

		DigInput4 = (4),

		DigInput5 = (5),

		DigInput6 = (6),

	}

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogicalInputTwoChannelMode")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum LogicalInputTwoChannelMode {
		NoInput = (0),

		DigInput1And2 = (1),

		DigInput3And4 = (2),

		DigInput5And6 = (3),

	}

	[Flags]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafetyMonitorSelector")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
	internal enum SafetyMonitorSelector {
		MonitorA = (0),

		MonitorB = (1),

	}

}
