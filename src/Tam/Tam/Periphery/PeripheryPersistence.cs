using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// A peripheral device writing and reading default values.
	/// </summary>
	public sealed class PeripheryPersistence : ReadOnlyCollection<PeripheryCache>
	{
		/// <summary>
		/// Each slot starts on the layout's null register with value 0. That is the state IsDefault
		/// treats as unused and skips.
		/// </summary>
		static IList<PeripheryCache> CreateDefaultRegisters(PeripheryLayout layout)
		{
			// The slot count is fixed by settings at construction. The ReadOnlyCollection base
			// prevents adding or removing slots; only their contents change.
			var result = new PeripheryCache[Properties.Settings.Instance.PersistentPeripheryRegisterCount];
			for (var i = 0; i < result.Length; i++)
				result[i] = new PeripheryCache
							{
								Register = ((NullDevice)layout.Null).Null,
								Value = 0
							};
			return result;
		}

		internal PeripheryPersistence(PeripheryLayout layout)
			: base(CreateDefaultRegisters(layout))
		{
            Layout = layout;
		}

		/// <summary>
		/// <see cref="PeripheryLayout">Periphery layout</see> attached to these registers
		/// </summary>
		public PeripheryLayout Layout { get; }

	    /// <summary>
		/// Clears an item.
		/// </summary>
		/// <param name="index">Zero based index of the item.</param>
		public void ClearAt(int index)
		{
			var item = this[index];
			// Resets the slot to the null register, so later Write and Read calls skip it.
			item.Register = ((NullDevice)Layout.Null).Null;
			item.Value = 0;
		}

		/// <summary>
        /// Clears all items.
		/// </summary>
		public void ClearAll()
        {
            for (var i = 0; i < Count; i++)
                ClearAt(i);
        }

        /// <summary>
		/// Writes an item.
		/// </summary>
		/// <param name="index">Zero based index of the item.</param>
		public void WriteAt(int index)
		{
			var item = this[index];
			if (!item.IsDefault)
			{
				var register = item.Register;
				// Registers that are not ReadWrite are silently skipped rather than written.
				if (register.Access == PeripheryAccess.ReadWrite)
					register.WriteValue(new TamValue32(item.Value));
			}
		}

		/// <summary>
		/// Write values to registers provided by <see cref="PeripheryLayout">peripheral layout</see>.
		/// </summary>
		public void Write()
		{
			for (int n = 0; n < Count; n++)
				WriteAt(n);
		}

		/// <summary>
		/// Reads an item.
		/// </summary>
		/// <param name="index">Zero based index of the item.</param>
		public void ReadAt(int index)
		{
			var item = this[index];
			if (!item.IsDefault)
			{
				var register = item.Register;
				var value = register.ReadValue();
				// Only UInt, SInt and Float registers update Value. For any other register type
				// the read still happens but Value stays unchanged.
				if (register is PeripheryUInt)
					item.Value = value.AsUInt32;
				else if (register is PeripherySInt)
					item.Value = value.AsInt32;
                else if (register is PeripheryFloat)
					item.Value = value.AsSingle;
			}
		}

		/// <summary>
        /// Reads all items except one.
		/// </summary>
		public void ReadAllExceptAt(int index)
        {
            for (var i = 0; i < Count; i++)
                if (i != index)
                    ReadAt(i);
        }

		/// <summary>
		/// Reads the registers to update values
		/// </summary>
		public void Read()
		{
			// Passing -1 matches no index, so every slot is read.
			ReadAllExceptAt(-1);
		}
	}
}
