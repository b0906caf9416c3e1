namespace Melbenex.Acquisitions {
	internal static class Variable {
		/// <summary>
		/// Avoids wrapping a placeholder inside another placeholder.
		/// </summary>
		public static IVariable<T> Empty<T>(IVariable<T> template)
			=> template is EmptyVariable<T> ? template : new EmptyVariable<T>(template);
	}
}
