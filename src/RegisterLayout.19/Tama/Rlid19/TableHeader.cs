namespace Melbenex.Tama.Rlid19 {
using Registers;
using TriaLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.CodeDom.Compiler;

[GeneratedCode("RegistersToTama.xsl", "24974")]
public interface TableHeader {
    bool Persistent {
        [TamaRegisterLoadAttribute(Offset = 0)]
        get;
        [TamaRegisterStoreAttribute(Offset = 0)]
        set;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Hidden {
        [TamaRegisterLoadAttribute(Offset = 4)]
        get;
        [TamaRegisterStoreAttribute(Offset = 4)]
        set;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad3 {
        [TamaRegisterLoadAttribute(Offset = 8)]
        get;
        [TamaRegisterStoreAttribute(Offset = 8)]
        set;
    }
    ChecksumMode ChecksumMode {
        [TamaRegisterLoadAttribute(Offset = 12)]
        get;
        [TamaRegisterStoreAttribute(Offset = 12)]
        set;
    }
    ITamaArray<int> Checksum {
        [TamaRegisterCompositeAttribute(Offset = 16, ShadowOffset = 16, Length = 12)]
        get;
    }
    long Date {
        [TamaRegisterLoadAttribute(Offset = 64)]
        get;
        [TamaRegisterStoreAttribute(Offset = 64)]
        set;
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Type {
        [TamaRegisterLoadAttribute(Offset = 72)]
        get;
        [TamaRegisterStoreAttribute(Offset = 72)]
        set;
    }
    int Id {
        [TamaRegisterLoadAttribute(Offset = 76)]
        get;
        [TamaRegisterStoreAttribute(Offset = 76)]
        set;
    }
    ITamaArray<int> Description {
        [TamaRegisterCompositeAttribute(Offset = 80, ShadowOffset = 80, Length = 16)]
        get;
    }
    int RowSize {
        [TamaRegisterLoadAttribute(Offset = 144)]
        get;
        [TamaRegisterStoreAttribute(Offset = 144)]
        set;
    }
    /// <summary>
    /// Obsolete.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Destination {
        [TamaRegisterLoadAttribute(Offset = 148)]
        get;
        [TamaRegisterStoreAttribute(Offset = 148)]
        set;
    }
    /// <summary>
    /// Obsolete.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Activation {
        [TamaRegisterLoadAttribute(Offset = 152)]
        get;
        [TamaRegisterStoreAttribute(Offset = 152)]
        set;
    }
    /// <summary>
    /// Obsolete.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad2 {
        [TamaRegisterLoadAttribute(Offset = 156)]
        get;
        [TamaRegisterStoreAttribute(Offset = 156)]
        set;
    }
    TableDimension Dim1 {
        [TamaRegisterCompositeAttribute(Offset = 160, ShadowOffset = 160)]
        get;
    }
    TableDimension Dim2 {
        [TamaRegisterCompositeAttribute(Offset = 176, ShadowOffset = 176)]
        get;
    }
    TableDimension Dim3 {
        [TamaRegisterCompositeAttribute(Offset = 192, ShadowOffset = 192)]
        get;
    }
}
}
