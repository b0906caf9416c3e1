namespace Melbenex.TriaLink.Adapter.Simulation {
	public sealed partial class NativeDevice {
		/// <summary>
		/// Clears every register, as after power-up.
		/// </summary>
		public unsafe void Reset() {
			for (var i = 0; i < _registerSize; i++) {
				_registers[i] = 0;
			}
		}

		/// <summary>
		/// Reads the register at <paramref name="offset"/>; ESI offsets are translated to the register (or its shadow) first.
		/// </summary>
		/// <param name="offset">The register offset, counted in registers like the translated ESI elements.</param>
		/// <param name="preferShadow">Whether to read the shadow register where there is one.</param>
		/// <param name="value">The value read, 0 if the offset is not mapped.</param>
		/// <returns><see langword="true"/> if the offset addresses a register of this device.</returns>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool ReadRegister(int offset, bool preferShadow, out int value) {
			var index = TranslateOffset(offset, preferShadow ? OffsetTranslationDestination.PreferShadow : OffsetTranslationDestination.Regular);
			if (index <= 0 || index >= _registerSize) {
				value = 0;
				return false;
			}
			value = _registers[index];
			return true;
		}
	}
}
