namespace Melbenex.Tam.Rlid7 {

    /// <summary>
    /// General purpose variables.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl","24974")]
    public sealed class TamaVariables : Melbenex.Tam.Registers.RegisterComposite
    {
        private TamaVariables _shadow;

        private TamaVariables(
            Melbenex.Tam.Registers.RegisterComposite parent,
            TamaVariables shadow,
            uint offset,
            Melbenex.Tam.Registers.RegisterAccess access,
            System.ComponentModel.EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
            : base(
              parent, // The parent component.
              offset, // The offset.
              access, // The access.
              browsableState,
              name, // The name.
              unit, // The unit.
              description, // The Description.
              tags) // additional tags
        {
            var isShadow = shadow is object;
            _shadow = isShadow ? shadow : this;

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar0 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar0 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar0),
                unit: "depends on usage",
                description: "General purpose variable 0",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "0"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar1 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar1 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar1),
                unit: "depends on usage",
                description: "General purpose variable 1",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "1"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar2 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar2 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar2),
                unit: "depends on usage",
                description: "General purpose variable 2",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "2"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar3 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar3 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar3),
                unit: "depends on usage",
                description: "General purpose variable 3",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "3"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar4 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar4 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar4),
                unit: "depends on usage",
                description: "General purpose variable 4",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "4"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar5 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar5 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar5),
                unit: "depends on usage",
                description: "General purpose variable 5",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "5"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar6 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar6 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar6),
                unit: "depends on usage",
                description: "General purpose variable 6",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "6"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar7 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar7 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar7),
                unit: "depends on usage",
                description: "General purpose variable 7",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "7"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar8 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar8 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar8),
                unit: "depends on usage",
                description: "General purpose variable 8",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "8"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar9 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar9 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar9),
                unit: "depends on usage",
                description: "General purpose variable 9",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "9"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar10 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar10 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar10),
                unit: "depends on usage",
                description: "General purpose variable 10",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "10"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar11 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar11 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar11),
                unit: "depends on usage",
                description: "General purpose variable 11",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "11"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar12 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar12 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar12),
                unit: "depends on usage",
                description: "General purpose variable 12",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "12"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar13 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar13 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar13),
                unit: "depends on usage",
                description: "General purpose variable 13",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "13"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar14 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar14 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar14),
                unit: "depends on usage",
                description: "General purpose variable 14",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "14"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar15 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar15 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar15),
                unit: "depends on usage",
                description: "General purpose variable 15",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "15"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar16 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar16 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar16),
                unit: "depends on usage",
                description: "General purpose variable 16",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "16"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar17 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar17 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar17),
                unit: "depends on usage",
                description: "General purpose variable 17",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "17"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar18 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar18 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar18),
                unit: "depends on usage",
                description: "General purpose variable 18",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "18"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar19 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar19 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar19),
                unit: "depends on usage",
                description: "General purpose variable 19",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "19"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar20 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar20 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar20),
                unit: "depends on usage",
                description: "General purpose variable 20",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "20"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar21 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar21 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar21),
                unit: "depends on usage",
                description: "General purpose variable 21",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "21"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar22 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar22 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar22),
                unit: "depends on usage",
                description: "General purpose variable 22",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "22"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar23 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar23 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar23),
                unit: "depends on usage",
                description: "General purpose variable 23",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "23"),
                });

            Melbenex.Tam.Registers.TamRegister<float> localGenPurposeVar24 = AddTamRegister(
                isShadow ? shadow.GenPurposeVar24 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeVar24),
                unit: "depends on usage",
                description: "General purpose variable 24",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaVariable", "24"),
                });

            Melbenex.Tam.Registers.TamRegister<int> localGenPurposeIntVar0 = AddTamRegister(
                isShadow ? shadow.GenPurposeIntVar0 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeIntVar0),
                unit: "-",
                description: "General purpose integer variable 0",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIntVariable", "0"),
                });
            if (!(localGenPurposeIntVar0 is null))
            {
                localGenPurposeIntVar0.Converter = new Melbenex.Tam.Registers.UniversalRegisterValueConverter(localGenPurposeIntVar0);
            }

            Melbenex.Tam.Registers.TamRegister<int> localGenPurposeIntVar1 = AddTamRegister(
                isShadow ? shadow.GenPurposeIntVar1 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeIntVar1),
                unit: "-",
                description: "General purpose integer variable 1",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIntVariable", "1"),
                });
            if (!(localGenPurposeIntVar1 is null))
            {
                localGenPurposeIntVar1.Converter = new Melbenex.Tam.Registers.UniversalRegisterValueConverter(localGenPurposeIntVar1);
            }

            Melbenex.Tam.Registers.TamRegister<int> localGenPurposeIntVar2 = AddTamRegister(
                isShadow ? shadow.GenPurposeIntVar2 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeIntVar2),
                unit: "-",
                description: "General purpose integer variable 2",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIntVariable", "2"),
                });
            if (!(localGenPurposeIntVar2 is null))
            {
                localGenPurposeIntVar2.Converter = new Melbenex.Tam.Registers.UniversalRegisterValueConverter(localGenPurposeIntVar2);
            }

            Melbenex.Tam.Registers.TamRegister<int> localGenPurposeIntVar3 = AddTamRegister(
                isShadow ? shadow.GenPurposeIntVar3 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeIntVar3),
                unit: "-",
                description: "General purpose integer variable 3",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIntVariable", "3"),
                });
            if (!(localGenPurposeIntVar3 is null))
            {
                localGenPurposeIntVar3.Converter = new Melbenex.Tam.Registers.UniversalRegisterValueConverter(localGenPurposeIntVar3);
            }

            Melbenex.Tam.Registers.TamRegister<int> localGenPurposeIntVar4 = AddTamRegister(
                isShadow ? shadow.GenPurposeIntVar4 : null,
                isShadow,
                access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent,
                System.ComponentModel.EditorBrowsableState.Always,
                name: nameof(TamaVariables.GenPurposeIntVar4),
                unit: "-",
                description: "General purpose integer variable 4",
                tags: new[]
                {
                    new Melbenex.Tam.Registers.RegisterTagAttribute("Tama.TamaIntVariable", "4"),
                });
            if (!(localGenPurposeIntVar4 is null))
            {
                localGenPurposeIntVar4.Converter = new Melbenex.Tam.Registers.UniversalRegisterValueConverter(localGenPurposeIntVar4);
            }
        }

        internal static TamaVariables CreateTamaVariables(
            Melbenex.Tam.Registers.RegisterComposite parent,
            TamaVariables shadow,
            bool needsShadow,
            uint offset,
            Melbenex.Tam.Registers.RegisterAccess access,
            System.ComponentModel.EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
        {
            if (shadow is null & needsShadow)
            {
                shadow = new TamaVariables(
                    parent,
                    null,
                    offset,
                    access & Melbenex.Tam.Registers.RegisterAccess.Read,
                    browsableState,
                    name,
                    unit,
                    "<Shadow>",
                    tags);

                offset += shadow.SingleSize;
            }

            return new TamaVariables(
                parent,
                shadow,
                offset,
                access,
                browsableState,
                name,
                unit,
                description,
                tags);
        }
        /// <summary>General purpose variable 0</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 0 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar0 => this[0] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 1</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 1 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar1 => this[1] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 2</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 2 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar2 => this[2] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 3</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 3 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar3 => this[3] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 4</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 4 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar4 => this[4] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 5</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 5 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar5 => this[5] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 6</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 6 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar6 => this[6] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 7</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 7 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar7 => this[7] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 8</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 8 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar8 => this[8] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 9</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 9 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar9 => this[9] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 10</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 10 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar10 => this[10] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 11</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 11 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar11 => this[11] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 12</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 12 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar12 => this[12] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 13</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 13 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar13 => this[13] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 14</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 14 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar14 => this[14] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 15</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 15 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar15 => this[15] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 16</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 16 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar16 => this[16] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 17</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 17 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar17 => this[17] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 18</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 18 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar18 => this[18] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 19</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 19 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar19 => this[19] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 20</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 20 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar20 => this[20] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 21</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 21 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar21 => this[21] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 22</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 22 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar22 => this[22] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 23</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 23 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar23 => this[23] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose variable 24</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose variable 24 [depends on usage]")]
        public Melbenex.Tam.Registers.TamRegister<float> GenPurposeVar24 => this[24] as Melbenex.Tam.Registers.TamRegister<float>;

        /// <summary>General purpose integer variable 0</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose integer variable 0")]
        public Melbenex.Tam.Registers.TamRegister<int> GenPurposeIntVar0 => this[25] as Melbenex.Tam.Registers.TamRegister<int>;

        /// <summary>General purpose integer variable 1</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose integer variable 1")]
        public Melbenex.Tam.Registers.TamRegister<int> GenPurposeIntVar1 => this[26] as Melbenex.Tam.Registers.TamRegister<int>;

        /// <summary>General purpose integer variable 2</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose integer variable 2")]
        public Melbenex.Tam.Registers.TamRegister<int> GenPurposeIntVar2 => this[27] as Melbenex.Tam.Registers.TamRegister<int>;

        /// <summary>General purpose integer variable 3</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose integer variable 3")]
        public Melbenex.Tam.Registers.TamRegister<int> GenPurposeIntVar3 => this[28] as Melbenex.Tam.Registers.TamRegister<int>;

        /// <summary>General purpose integer variable 4</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("General purpose integer variable 4")]
        public Melbenex.Tam.Registers.TamRegister<int> GenPurposeIntVar4 => this[29] as Melbenex.Tam.Registers.TamRegister<int>;
        /// <summary>
        /// Offset of the component that is used to commit this composite.
        /// </summary>
        public override uint ShadowOffset => ((Melbenex.Tam.Registers.IRegisterComponent)_shadow).Offset;

        /// <summary>
        /// Whether this composite has a separate component to commit it.
        /// </summary>
        public override bool IsCommittable => _shadow != this;
    }
}
