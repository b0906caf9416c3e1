namespace Melbenex.Tam.Registers {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.TriaLink;

	/// <summary>
	/// Provides a uniform interface to program a register component of a TAM device.
	/// </summary>
	public interface IRegisterComponent : ITamDeviceComponent, ITamNode, ITamNode<IRegisterParent> {
		/// <summary>
		/// Gets the register that contains this IRegisterComponent. This returns null, if no such
		/// Register exists.
		/// </summary>
		RegisterComposite Parent { get; }

		/// <summary>
		/// Gets the allocation size in bytes.
		/// </summary>
		uint Size { get; }

		/// <summary>
		/// Gets the register offset in the input TAM data area in bytes.
		/// </summary>
		uint Offset { get; }

		/// <summary>
		/// Gets the register offset in the output TAM data area in bytes.
		/// </summary>
		uint ShadowOffset { get; }

		/// <summary>
		/// Returns one of the following.
		/// &gt; 1    The size in bytes of one of the scalar registers of such an array.
		///  0    If this is not a register array.
		/// </summary>
		uint SingleSize { get; }

		/// <summary>
		/// Gets a value indicating whether the value can be committed atomically.
		/// </summary>
		bool IsCommittable { get; }

		/// <summary>
		/// Returns true if this is an array component. A register array is a homogeneous array of registers.
		/// </summary>
		bool IsArray { get; }

		/// <summary>
		/// Returns true if this is an enumeration component.
		/// </summary>
		bool IsEnum { get; }

		/// <summary>
		/// Gets the access rights.
		/// </summary>
		RegisterAccess Access { get; }

		/// <summary>
		/// Determines whether the register content is stored persistently.
		/// </summary>
		bool IsPersistent { get; }

		/// <summary>
		/// Gets the tags of the register component.
		/// </summary>
		IEnumerable<RegisterTagAttribute> Tags { get; }

		/// <summary>
		/// Gets/sets the converter used to represent the underlying integer
		/// values of this item as desired by the user.
		/// </summary>
		RegisterValueConverter Converter { get; set; }

		/// <summary>
		/// Retrieves the number of tags found for the component's subtree by the specified key.
		/// </summary>
		/// <param name="key">The key of the tags to find.</param>
		/// <returns>The number of tags found.</returns>
		int FindTagCount(object key);

		/// <summary>
		/// Retrieves the number of tags found for the component's subtree by the specified key and value.
		/// </summary>
		/// <param name="key">The key of the tags to find.</param>
		/// <param name="value">The value of the tags to find.</param>
		/// <returns>The number of tags found.</returns>
		int FindTagCount(object key, object value);

		/// <summary>
		/// Finds the sorted commit group IDs.
		/// </summary>
		/// <returns>An array with all commit group IDs sorted in the order how they should be written.</returns>
		string[] FindCommitGroups();

		/// <summary>
		/// Finds all tagged register components from .
		/// </summary>
		/// <param name="key">The key of the tags to find.</param>
		/// <param name="foundComponents">A collection of found components.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="foundComponents"/> is <see langword="null"/>.</exception>
		void FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents);

		/// <summary>
		/// Finds all tagged register components from .
		/// </summary>
		/// <param name="key">The key of the tags to find.</param>
		/// <param name="value">The value of the tags to find.</param>
		/// <param name="foundComponents">A collection of found components.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="foundComponents"/> is <see langword="null"/>.</exception>
		void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents);

		/// <summary>
		/// Finds the first register component with the specified key, null if not found.
		/// </summary>
		/// <param name="key">The key of the tags.</param>
		/// <returns>The found component or null.</returns>
		IRegisterComponent FindTaggedComponent(string key);

		/// <summary>
		/// Finds the first register component with the specified key and value, null if not found.
		/// </summary>
		/// <param name="key">The key of the tags.</param>
		/// <param name="value">The string representation of the value to find..</param>
		/// <returns>The found component or null.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="value"/> is <see langword="null"/>.</exception>
		IRegisterComponent FindTaggedComponent(string key, string value);

		/// <summary>
		/// Finds the closest parent that is an array element.
		/// </summary>
		/// <returns>The found closest parent or <see langword="null"/>.</returns>
		RegisterComposite FindAncestorArrayElement();

		/// <summary>
		/// Writes all dirty data within this Register to the device in the component's <see cref="ShadowOffset"/>.
		/// </summary>
		/// <remarks>
		/// A Register with subsequent Registers will be committed atomically.
		/// </remarks>
		void Commit();

		/// <summary>
		/// Commits all the registers within the same commit group as the current one.
		/// </summary>
		/// <param name="commitGroup">
		/// The commit group of this register.
		/// </param>
		void Commit(string commitGroup);

		/// <summary>
		/// Restores the EditBox content to the value stored in persistent memory.
		/// </summary>
		void Revert();

		/// <summary>
		/// Returns true, if and only if the current component is a descendant of the <paramref name="ancestor"/>.
		/// </summary>
		/// <param name="ancestor">An ancestor.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Please implement your own helper function if needed.")]
		bool IsDescendantOf(IRegisterComponent ancestor);

		/// <summary>
		/// Gets the register unit from the ESI file.
		/// </summary>
		/// <remarks>
		/// The register unit is empty for composite registers from ESI files.
		/// </remarks>
		string Unit { get; }

		/// <summary>
		/// Gets the register description from the ESI file.
		/// </summary>
		/// <remarks>
		/// The register description is empty for composite registers from ESI files.
		/// </remarks>
		string Description { get; }

		/// <summary>
		/// Gets the length of trailing padding in bytes.
		/// </summary>
		uint Padding { get; }
	}
}
