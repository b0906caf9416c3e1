namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Tama_Variables' struct.
  /// </summary>
  public interface TamaVariables {

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_0'.
    /// </summary>
    float GenPurposeVar0 {
      // The float variables 0 to 24 occupy 25 × 4 = 100 bytes, at offsets 0 to 96. Offsets are
      // relative to where Tama places this struct, so GenPurposeVar0 is at 16032 in the full map.
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_1'.
    /// </summary>
    float GenPurposeVar1 {
      [TamaRegisterLoad(Offset = 4)]
      get;
      [TamaRegisterStore(Offset = 4)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_2'.
    /// </summary>
    float GenPurposeVar2 {
      [TamaRegisterLoad(Offset = 8)]
      get;
      [TamaRegisterStore(Offset = 8)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_3'.
    /// </summary>
    float GenPurposeVar3 {
      [TamaRegisterLoad(Offset = 12)]
      get;
      [TamaRegisterStore(Offset = 12)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_4'.
    /// </summary>
    float GenPurposeVar4 {
      [TamaRegisterLoad(Offset = 16)]
      get;
      [TamaRegisterStore(Offset = 16)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_5'.
    /// </summary>
    float GenPurposeVar5 {
      [TamaRegisterLoad(Offset = 20)]
      get;
      [TamaRegisterStore(Offset = 20)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_6'.
    /// </summary>
    float GenPurposeVar6 {
      [TamaRegisterLoad(Offset = 24)]
      get;
      [TamaRegisterStore(Offset = 24)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_7'.
    /// </summary>
    float GenPurposeVar7 {
      [TamaRegisterLoad(Offset = 28)]
      get;
      [TamaRegisterStore(Offset = 28)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_8'.
    /// </summary>
    float GenPurposeVar8 {
      [TamaRegisterLoad(Offset = 32)]
      get;
      [TamaRegisterStore(Offset = 32)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_9'.
    /// </summary>
    float GenPurposeVar9 {
      // Each float variable sits at its index × 4. GenPurposeVar9 is at 9 × 4 = 36.
      [TamaRegisterLoad(Offset = 36)]
      get;
      [TamaRegisterStore(Offset = 36)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_10'.
    /// </summary>
    float GenPurposeVar10 {
      [TamaRegisterLoad(Offset = 40)]
      get;
      [TamaRegisterStore(Offset = 40)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_11'.
    /// </summary>
    float GenPurposeVar11 {
      [TamaRegisterLoad(Offset = 44)]
      get;
      [TamaRegisterStore(Offset = 44)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_12'.
    /// </summary>
    float GenPurposeVar12 {
      [TamaRegisterLoad(Offset = 48)]
      get;
      [TamaRegisterStore(Offset = 48)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_13'.
    /// </summary>
    float GenPurposeVar13 {
      [TamaRegisterLoad(Offset = 52)]
      get;
      [TamaRegisterStore(Offset = 52)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_14'.
    /// </summary>
    float GenPurposeVar14 {
      [TamaRegisterLoad(Offset = 56)]
      get;
      [TamaRegisterStore(Offset = 56)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_15'.
    /// </summary>
    float GenPurposeVar15 {
      [TamaRegisterLoad(Offset = 60)]
      get;
      [TamaRegisterStore(Offset = 60)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_16'.
    /// </summary>
    float GenPurposeVar16 {
      [TamaRegisterLoad(Offset = 64)]
      get;
      [TamaRegisterStore(Offset = 64)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_17'.
    /// </summary>
    float GenPurposeVar17 {
      [TamaRegisterLoad(Offset = 68)]
      get;
      [TamaRegisterStore(Offset = 68)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_18'.
    /// </summary>
    float GenPurposeVar18 {
      [TamaRegisterLoad(Offset = 72)]
      get;
      [TamaRegisterStore(Offset = 72)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_19'.
    /// </summary>
    float GenPurposeVar19 {
      [TamaRegisterLoad(Offset = 76)]
      get;
      [TamaRegisterStore(Offset = 76)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_20'.
    /// </summary>
    float GenPurposeVar20 {
      [TamaRegisterLoad(Offset = 80)]
      get;
      [TamaRegisterStore(Offset = 80)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_21'.
    /// </summary>
    float GenPurposeVar21 {
      [TamaRegisterLoad(Offset = 84)]
      get;
      [TamaRegisterStore(Offset = 84)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_22'.
    /// </summary>
    float GenPurposeVar22 {
      [TamaRegisterLoad(Offset = 88)]
      get;
      [TamaRegisterStore(Offset = 88)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_23'.
    /// </summary>
    float GenPurposeVar23 {
      [TamaRegisterLoad(Offset = 92)]
      get;
      [TamaRegisterStore(Offset = 92)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_var_24'.
    /// </summary>
    float GenPurposeVar24 {
      // GenPurposeVar24 is the last float, at 96, and ends at 100. The int variables start there.
      [TamaRegisterLoad(Offset = 96)]
      get;
      [TamaRegisterStore(Offset = 96)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_int_var_0'.
    /// </summary>
    int GenPurposeIntVar0 {
      // The int variables start at 100 and sit at 100 + index × 4. GenPurposeIntVar3 is at 112.
      [TamaRegisterLoad(Offset = 100)]
      get;
      [TamaRegisterStore(Offset = 100)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_int_var_1'.
    /// </summary>
    int GenPurposeIntVar1 {
      // Like the float slots, these are 4 bytes wide, but they are read and written as int.
      // Reading one through a float-typed member would misinterpret the bits.
      [TamaRegisterLoad(Offset = 104)]
      get;
      [TamaRegisterStore(Offset = 104)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_int_var_2'.
    /// </summary>
    int GenPurposeIntVar2 {
      [TamaRegisterLoad(Offset = 108)]
      get;
      [TamaRegisterStore(Offset = 108)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_int_var_3'.
    /// </summary>
    int GenPurposeIntVar3 {
      [TamaRegisterLoad(Offset = 112)]
      get;
      [TamaRegisterStore(Offset = 112)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Gen_purpose_int_var_4'.
    /// </summary>
    int GenPurposeIntVar4 {
      // GenPurposeIntVar4 is the last member. The struct spans 120 bytes, so it ends at 16032 +
      // 120 = 16152 in the Tama map.
      [TamaRegisterLoad(Offset = 116)]
      get;
      [TamaRegisterStore(Offset = 116)]
      set;
    }

  }
}
