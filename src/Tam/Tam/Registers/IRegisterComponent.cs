/*
 * Defines the common contract for each node of a register tree: layout facts such as size, offset,
 * shadow offset and padding, along with access, persistence, tags and a value converter. Search
 * members count tagged components or collect them, and the interface also declares Commit,
 * optionally with a commit group name, and Revert.
 */
namespace Melbenex.Tam.Registers {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public interface IRegisterComponent : ITamDeviceComponent, ITamNode, ITamNode<IRegisterParent> {
        string Unit { get; }
        string Description { get; }
        uint Padding { get; }
        RegisterComposite Parent { get; }
        uint Size { get; }
        uint Offset { get; }
        uint ShadowOffset { get; }
        uint SingleSize { get; }
        bool IsCommittable { get; }
        bool IsArray { get; }
        bool IsEnum { get; }
        RegisterAccess Access { get; }
        bool IsPersistent { get; }
        IEnumerable<RegisterTagAttribute> Tags { get; }
        /// <summary>
        /// Converter is the only member here with a setter, so a converter can be replaced after
        /// the component exists.
        /// </summary>
        RegisterValueConverter Converter { get; set; }
        int FindTagCount(object key);
        int FindTagCount(object key, object value);
        /// <summary>
        /// Group names come back as strings, the same type that Commit(string) takes.
        /// </summary>
        string[] FindCommitGroups();
        /// <summary>
        /// Both overloads add what they find to a collection the caller supplies instead of
        /// returning a new one.
        /// </summary>
        void FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents);
        void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents);
        IRegisterComponent FindTaggedComponent(string key);
        IRegisterComponent FindTaggedComponent(string key, string value);
        RegisterComposite FindAncestorArrayElement();
        void Commit();
        void Commit(string commitGroup);
        void Revert();
        /// <summary>
        /// Obsolete with a warning only and hidden from editors, so existing callers still compile.
        /// </summary>
        [Obsolete("Please implement your own helper function if needed.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsDescendantOf(IRegisterComponent ancestor);
    }
}
