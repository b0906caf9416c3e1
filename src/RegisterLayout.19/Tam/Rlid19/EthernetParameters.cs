using Melbenex.Tam.Registers;
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class EthernetParameters : RegisterComposite {

		EthernetParameters shadow;

		EthernetParameters(
			RegisterComposite parent, 
			EthernetParameters shadow, 
			uint offset, 
			RegisterAccess access, 
			EditorBrowsableState browsableState, 
			string name, 
			string unit, 
			string description, 
			params RegisterTagAttribute[] tags) : base(
				parent, 
				offset, 
				access, 
				browsableState, 
				name, 
				unit, 
				description, 
				tags)
		{
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			TamRegister<IpSetting> iPv4Setting = base.AddTamRegister<IpSetting>(
				needsShadow ? shadow.IPv4Setting : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"IPv4Setting", 
				"-", 
				@"How to determine the own IP address. Considered by next reboot at the latest");
			TamRegister<uint> iPv4Address = base.AddTamRegister<uint>(
				needsShadow ? shadow.IPv4Address : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"IPv4Address", 
				"-", 
				@"The IPv4 IP address (Static) or the AUTO-IP address (if DHCP is not successful)");
			if (iPv4Address != null) {
				iPv4Address.Converter = new Ipv4AddressRegisterValueConverter(iPv4Address); 
			}
			TamRegister<uint> subnetMask = base.AddTamRegister<uint>(
				needsShadow ? shadow.SubnetMask : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"SubnetMask", 
				"-", 
				@"The subnet mask (Static or if DHCP is not successful)");
			if (subnetMask != null) {
				subnetMask.Converter = new Ipv4AddressRegisterValueConverter(subnetMask); 
			}
			TamRegister<uint> gateway = base.AddTamRegister<uint>(
				needsShadow ? shadow.Gateway : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"Gateway", 
				"-", 
				@"The gateway (Static or if DHCP is not successful)");
			if (gateway != null) {
				gateway.Converter = new Ipv4AddressRegisterValueConverter(gateway); 
			}
			TamArray<int> domainName = base.AddTamArray<int>(
				needsShadow ? shadow.DomainName : null, 
				needsShadow, 
				6, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"DomainName", 
				"-", 
				@"The name of this device as exposed on the network. Use an empty string for the default name Melbenex-{SerialNumber}");
			if (domainName != null) {
				domainName.Converter = new Utf8StringRegisterValueConverter(domainName);
				domainName.ElementConverterFactory = delegate(ITamReadonlyRegister<int> element) { return new HexRegisterValueConverter(element); };  
			}
		}

		internal static EthernetParameters CreateEthernetParameters(
			RegisterComposite parent, 
			EthernetParameters shadow, 
			bool needsShadow, 
			uint offset, 
			RegisterAccess access, 
			EditorBrowsableState browsableState, 
			string name, 
			string unit, 
			string description, 
			params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EthernetParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EthernetParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Description(@"How to determine the own IP address. Considered by next reboot at the latest")]
		[Browsable(false)]
		public TamRegister<IpSetting> IPv4Setting {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("IPv4Setting", out nodeAsObject);
				return nodeAsObject as TamRegister<IpSetting>;
			}
		}

		[Description(@"The IPv4 IP address (Static) or the AUTO-IP address (if DHCP is not successful)")]
		[Browsable(false)]
		public TamRegister<uint> IPv4Address {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("IPv4Address", out nodeAsObject);
				return nodeAsObject as TamRegister<uint>;
			}
		}

		[Description(@"The subnet mask (Static or if DHCP is not successful)")]
		[Browsable(false)]
		public TamRegister<uint> SubnetMask {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("SubnetMask", out nodeAsObject);
				return nodeAsObject as TamRegister<uint>;
			}
		}

		[Description(@"The gateway (Static or if DHCP is not successful)")]
		[Browsable(false)]
		public TamRegister<uint> Gateway {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("Gateway", out nodeAsObject);
				return nodeAsObject as TamRegister<uint>;
			}
		}

		[Description(@"The name of this device as exposed on the network. Use an empty string for the default name Melbenex-{SerialNumber}")]
		[Browsable(false)]
		public TamArray<int> DomainName {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("DomainName", out nodeAsObject);
				return nodeAsObject as TamArray<int>;
			}
		}

		public override uint ShadowOffset {
			get {
				var v = shadow;
				return v.Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}
