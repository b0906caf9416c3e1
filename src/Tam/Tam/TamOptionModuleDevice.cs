/*
 * Adds to a secondary device an option module summary, which is built on first read and then kept.
 */
namespace Melbenex.Tam {
	using System;
	using System.ComponentModel;

	using Firmware;
	using Periphery;

	/// <summary>
	/// Represents a device connected as optional hardware to the main controller.
	/// </summary>
	public class TamOptionModuleDevice : TamSecondaryDevice {
		private OptionModuleInfo _optionModuleInfo;

		internal TamOptionModuleDevice(String name, string category, IUpdatablePeripheryDevice device) : base(name, category, device) {
			
		}

		[Melbenex.Configuration.NonAdvanced, Category("Identification"), Description("Shows details about this option module."), DisplayName("Option module information")]
		public OptionModuleInfo OptionModuleInfo {
			get {
				if (this._optionModuleInfo == null) {
					// The product name is the text before the first space of Name, so "A B" gives
					// "A". Name never changes on secondary devices, so the cached object stays
					// valid.
					string productName = this.Name.Split(' ')[0];
					this._optionModuleInfo = new OptionModuleInfo(productName, this.Device.Description, this.Revision);
				}
				return this._optionModuleInfo;
			}
		}
	}
}
