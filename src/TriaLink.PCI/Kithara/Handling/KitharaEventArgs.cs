using System;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Handling
{
	/// <summary>
	/// Event arguments which can be used for kithara generated events
	/// </summary>
	public class KitharaEventArgs : EventArgs
	{
		/// <summary>
		/// Stays null when built through the parameterless constructor, as Empty is, so handlers
		/// must expect Cause to be null.
		/// </summary>
		readonly KitharaException exception;

		/// <summary>
		/// Initializes an instance of the <see cref="KitharaEventArgs"/> class without a specific exception
		/// </summary>
		public KitharaEventArgs() { }

		/// <summary>
		/// Initializes an instance of the <see cref="KitharaEventArgs"/> class with a specific exception
		/// </summary>
		public KitharaEventArgs(KitharaException ex)
		{
			// The exception is kept by reference.
			exception = ex;
		}

		/// <summary>
		/// Holds an empty instance of the <see cref="KitharaEventArgs"/> class without a specific exception
		/// </summary>
		public static new readonly KitharaEventArgs Empty = new KitharaEventArgs();

		/// <summary>
		/// Get the cause for the triggering of the kithara event
		/// </summary>
		public KitharaException Cause
		{
			get { return exception; }
		}
	}
}
