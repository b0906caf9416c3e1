using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class HomingOutput: RegisterComposite
	{		
		HomingOutput shadow;
		
		private HomingOutput(
			RegisterComposite parent,
			HomingOutput shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var _state = this.AddTamReadonlyRegister<Melbenex.Tam.Rlid19.HomingState>(isShadow ? shadow.State : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "The Homing State" );
			var _distance = this.AddTamReadonlyRegister<float>(isShadow ? shadow.Distance : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Distance", "[L]", "The distance between the positions found of first and second search" );
			var _persistentOffsetDrive = this.AddTamReadonlyRegister<System.Int64>(isShadow ? shadow.PersistentOffsetDrive : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PersistentOffsetDrive", "1", "The encoder position offset stored in the drive persistence section" );
			if (_persistentOffsetDrive != null)
			{
				_persistentOffsetDrive.Converter = new HexRegisterValueConverter<System.Int64>(_persistentOffsetDrive);
			}
		}
		
		internal static HomingOutput CreateHomingOutput(
			RegisterComposite parent,
			HomingOutput shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new HomingOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new HomingOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		
		/// <summary>
		/// The Homing State [-]
		/// </summary>
		[Browsable(false)]
		[Description("The Homing State")]
		public TamReadonlyRegister<Melbenex.Tam.Rlid19.HomingState> State
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("State", out node);
				return node as TamReadonlyRegister<Melbenex.Tam.Rlid19.HomingState>;
			}
		}
		/// <summary>
		/// The distance between the positions found of first and second search [[L]][[L]]
		/// </summary>
		[Browsable(false)]
		[Description("The distance between the positions found of first and second search [[L]]")]
		public TamReadonlyRegister<float> Distance
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Distance", out node);
				return node as TamReadonlyRegister<float>;
			}
		}
		/// <summary>
		/// The encoder position offset stored in the drive persistence section [1][1]
		/// </summary>
		[Browsable(false)]
		[Description("The encoder position offset stored in the drive persistence section [1]")]
		public TamReadonlyRegister<System.Int64> PersistentOffsetDrive
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("PersistentOffsetDrive", out node);
				return node as TamReadonlyRegister<System.Int64>;
			}
		}
		
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}
