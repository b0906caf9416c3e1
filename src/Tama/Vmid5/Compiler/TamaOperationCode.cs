namespace Melbenex.Tama.Vmid5.Compiler {
#pragma warning disable CA1720 // Type names should not contain type name
    /// <summary>
    /// Lists the TIx <i>TAMA</i> operation codes.
    /// </summary>
    /// <remarks>
    /// Description is SSM code.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCode("OpcodesToCsharp.xsl", "10041")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2243:AttributeStringLiteralsShouldParseCorrectly", Justification = "Specifies source control revision number.")]
    public enum TamaOperationCode {
        /// <summary>
        /// Halt: return from interrupt routine.
        /// </summary>
        /// <remarks>
        /// Halt returns from an interrupt routine.
        /// </remarks>
        [System.ComponentModel.Description("Halt: return from interrupt routine.")]
        [OperationCode(Name = "halt")]
        Halt = 0x00,
        /// <summary>
        /// Nop: do nothing.
        /// </summary>
        /// <remarks>
        /// No operation. Used to pad to even address. Can also be used to allow for debugging points between two instructions with conditional branches before and after.
        /// CIL2TAC compiler issues nops for this purpose and also to pad calls and rets to even addresses.
        /// </remarks>
        [System.ComponentModel.Description("Nop: do nothing.")]
        [OperationCode(Name = "nop")]
        Skip = 0x01,
        /// <summary>
        /// Ldc value: load specified constant.
        /// </summary>
        /// <remarks>
        /// Pushes the following constant encoded as variable-length triplet.
        /// </remarks>
        [System.ComponentModel.Description("Ldc value: load specified constant.")]
        [OperationCode(Name = "ldc")]
        LoadConstant = 0x10002,
        /// <summary>
        /// Ldc.m1: load constant -1.
        /// </summary>
        /// <remarks>
        /// Pushes -1 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.m1: load constant -1.")]
        [OperationCode(Name = "ldc_m1")]
        LoadMinusOne = 0x03,
        /// <summary>
        /// Ldc.0: load constant 0.
        /// </summary>
        /// <remarks>
        /// Pushes 0 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.0: load constant 0.")]
        [OperationCode(Name = "ldc_0")]
        LoadZero = 0x04,
        /// <summary>
        /// Ldc.1: load constant 1.
        /// </summary>
        /// <remarks>
        /// Pushes 1 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.1: load constant 1.")]
        [OperationCode(Name = "ldc_1")]
        LoadOne = 0x05,
        /// <summary>
        /// Ldc.2: load constant 2.
        /// </summary>
        /// <remarks>
        /// Pushes 2 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.2: load constant 2.")]
        [OperationCode(Name = "ldc_2")]
        LoadTwo = 0x06,
        /// <summary>
        /// Ldc.3: load constant 3.
        /// </summary>
        /// <remarks>
        /// Pushes 3 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.3: load constant 3.")]
        [OperationCode(Name = "ldc_3")]
        LoadThree = 0x07,
        /// <summary>
        /// Ldc.4: load constant 4.
        /// </summary>
        /// <remarks>
        /// Pushes 4 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.4: load constant 4.")]
        [OperationCode(Name = "ldc_4")]
        LoadFour = 0x08,
        /// <summary>
        /// Ldc.5: load constant 5.
        /// </summary>
        /// <remarks>
        /// Pushes 5 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.5: load constant 5.")]
        [OperationCode(Name = "ldc_5")]
        LoadFive = 0x09,
        /// <summary>
        /// Ldc.6: load constant 6.
        /// </summary>
        /// <remarks>
        /// Pushes 6 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.6: load constant 6.")]
        [OperationCode(Name = "ldc_6")]
        LoadSix = 0x0A,
        /// <summary>
        /// Ldc.7: load constant 7.
        /// </summary>
        /// <remarks>
        /// Pushes 7 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.7: load constant 7.")]
        [OperationCode(Name = "ldc_7")]
        LoadSeven = 0x0B,
        /// <summary>
        /// Ldc.8: load constant 8.
        /// </summary>
        /// <remarks>
        /// Pushes 8 on the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldc.8: load constant 8.")]
        [OperationCode(Name = "ldc_8")]
        LoadEight = 0x0C,
        /// <summary>
        /// Neg.i4: negate integer TOS.
        /// </summary>
        /// <remarks>
        /// Negates TOS.
        /// </remarks>
        [System.ComponentModel.Description("Neg.i4: negate integer TOS.")]
        [OperationCode(Name = "neg_i4")]
        NegateInteger = 0x0D,
        /// <summary>
        /// Neg.r4: negate float TOS.
        /// </summary>
        /// <remarks>
        /// Negates TOS.
        /// </remarks>
        [System.ComponentModel.Description("Neg.r4: negate float TOS.")]
        [OperationCode(Name = "neg_r4")]
        NegateReal = 0x0E,
        /// <summary>
        /// Add.i4: pops two integers, pushes sum.
        /// </summary>
        /// <remarks>
        /// Adds next to top of stack (STOS) to TOS.
        /// </remarks>
        [System.ComponentModel.Description("Add.i4: pops two integers, pushes sum.")]
        [OperationCode(Name = "add_i4")]
        AddInteger = 0x0F,
        /// <summary>
        /// Add.r4: pops two floats, pushes sum.
        /// </summary>
        /// <remarks>
        /// Adds STOS to TOS.
        /// </remarks>
        [System.ComponentModel.Description("Add.r4: pops two floats, pushes sum.")]
        [OperationCode(Name = "add_r4")]
        AddReal = 0x10,
        /// <summary>
        /// Sub.i4: subtracts popped integer TOS from STOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS - TOS
        /// </remarks>
        [System.ComponentModel.Description("Sub.i4: subtracts popped integer TOS from STOS, pushes result.")]
        [OperationCode(Name = "sub_i4")]
        SubtractInteger = 0x11,
        /// <summary>
        /// Sub.r4: subtracts popped double TOS from STOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS - TOS
        /// </remarks>
        [System.ComponentModel.Description("Sub.r4: subtracts popped double TOS from STOS, pushes result.")]
        [OperationCode(Name = "sub_r4")]
        SubtractReal = 0x12,
        /// <summary>
        /// Mul.i4: pops two integers, pushes product.
        /// </summary>
        /// <remarks>
        /// STOS * TOS
        /// </remarks>
        [System.ComponentModel.Description("Mul.i4: pops two integers, pushes product.")]
        [OperationCode(Name = "mul_i4")]
        MultiplyInteger = 0x13,
        /// <summary>
        /// Mul.r4: pops two floats, pushes product.
        /// </summary>
        /// <remarks>
        /// STOS * TOS
        /// </remarks>
        [System.ComponentModel.Description("Mul.r4: pops two floats, pushes product.")]
        [OperationCode(Name = "mul_r4")]
        MultiplyReal = 0x14,
        /// <summary>
        /// Div.i4: divides popped integer STOS by TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS / TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.i4: divides popped integer STOS by TOS, pushes result.")]
        [OperationCode(Name = "div_i4")]
        DivideInteger = 0x15,
        /// <summary>
        /// Div.u4: divides popped unsigned integer STOS by TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS / TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.u4: divides popped unsigned integer STOS by TOS, pushes result.")]
        [OperationCode(Name = "div_u4")]
        DivideUnsigned = 0x16,
        /// <summary>
        /// Div.r4: divides popped float STOS by TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS / TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.r4: divides popped float STOS by TOS, pushes result.")]
        [OperationCode(Name = "div_r4")]
        DivideReal = 0x17,
        /// <summary>
        /// Rem.i4: divides popped integer STOS by TOS, pushes remainder.
        /// </summary>
        /// <remarks>
        /// STOS % TOS
        /// </remarks>
        [System.ComponentModel.Description("Rem.i4: divides popped integer STOS by TOS, pushes remainder.")]
        [OperationCode(Name = "rem_i4")]
        RemainderInteger = 0x18,
        /// <summary>
        /// Div.u4: divides popped unsigned integer STOS by TOS, pushes remainder.
        /// </summary>
        /// <remarks>
        /// STOS % TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.u4: divides popped unsigned integer STOS by TOS, pushes remainder.")]
        [OperationCode(Name = "rem_u4")]
        RemainderUnsigned = 0x19,
        /// <summary>
        /// Div.r4: divides popped float STOS by TOS, pushes remainder.
        /// </summary>
        /// <remarks>
        /// STOS % TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.r4: divides popped float STOS by TOS, pushes remainder.")]
        [OperationCode(Name = "rem_r4")]
        RemainderReal = 0x1A,
        /// <summary>
        /// Not: bitwise inverts TOS.
        /// </summary>
        /// <remarks>
        /// ~TOS (bit-wide not)
        /// </remarks>
        [System.ComponentModel.Description("Not: bitwise inverts TOS.")]
        [OperationCode(Name = "not")]
        Not = 0x1B,
        /// <summary>
        /// And: bitwise ands popped STOS and TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS &amp; TOS (bit-wide and)
        /// </remarks>
        [System.ComponentModel.Description("And: bitwise ands popped STOS and TOS, pushes result.")]
        [OperationCode(Name = "and")]
        And = 0x1C,
        /// <summary>
        /// Or: bitwise ors popped STOS and TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS | TOS (bit-wide or)
        /// </remarks>
        [System.ComponentModel.Description("Or: bitwise ors popped STOS and TOS, pushes result.")]
        [OperationCode(Name = "or")]
        Or = 0x1D,
        /// <summary>
        /// Xor: bitwise xors popped STOS and TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS ^ TOS (bit-wide exclusive or)
        /// </remarks>
        [System.ComponentModel.Description("Xor: bitwise xors popped STOS and TOS, pushes result.")]
        [OperationCode(Name = "xor")]
        ExclusiveOr = 0x1E,
        /// <summary>
        /// Shl: shifts popped STOS left by TOS bits, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS &lt;&lt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Shl: shifts popped STOS left by TOS bits, pushes result.")]
        [OperationCode(Name = "shl")]
        ShiftLeft = 0x1F,
        /// <summary>
        /// Shr.i: shifts popped signed integer STOS left by TOS bits, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS &gt;&gt; TOS (sign extended)
        /// </remarks>
        [System.ComponentModel.Description("Shr.i: shifts popped signed integer STOS left by TOS bits, pushes result.")]
        [OperationCode(Name = "shr_i")]
        ShiftRightSigned = 0x20,
        /// <summary>
        /// Shr.u: shifts popped unsigned integer STOS left by TOS bits, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS &gt;&gt; TOS (zero extended)
        /// </remarks>
        [System.ComponentModel.Description("Shr.u: shifts popped unsigned integer STOS left by TOS bits, pushes result.")]
        [OperationCode(Name = "shr_u")]
        ShiftRightUnsigned = 0x21,
        /// <summary>
        /// Conv.r4.i4: pops float TOS, converts to signed integer and pushes result.
        /// </summary>
        /// <remarks>
        /// int32(float TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r4.i4: pops float TOS, converts to signed integer and pushes result.")]
        [OperationCode(Name = "conv_r4_i4")]
        ConvertFloatToInteger = 0x22,
        /// <summary>
        /// Conv.r4.u4: pops float TOS, converts to unsigned integer and pushes result.
        /// </summary>
        /// <remarks>
        /// uint32(float TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r4.u4: pops float TOS, converts to unsigned integer and pushes result.")]
        [OperationCode(Name = "conv_r4_u4")]
        ConvertFloatToUnsigned = 0x23,
        /// <summary>
        /// Conv.i4.r4: pops signed integer TOS, converts to float and pushes result.
        /// </summary>
        /// <remarks>
        /// float(int32 TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.i4.r4: pops signed integer TOS, converts to float and pushes result.")]
        [OperationCode(Name = "conv_i4_r4")]
        ConvertIntegerToFloat = 0x24,
        /// <summary>
        /// Conv.u4.r4: pops unsigned integer TOS, converts to float and pushes result.
        /// </summary>
        /// <remarks>
        /// float(uint32 TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.u4.r4: pops unsigned integer TOS, converts to float and pushes result.")]
        [OperationCode(Name = "conv_u4_r4")]
        ConvertUnsignedToFloat = 0x25,
        /// <summary>
        /// Ldloc offset: pushes local or argument at specified offset.
        /// </summary>
        /// <remarks>
        /// Loads a 32 bit (1 cell) local or argument the stack. Local frame are two cell sizes smaller than argument frame (<c>ip</c> and <c>fp</c> do not occupy space): Minimum local offset is 2, minimum argument offset 4.
        /// </remarks>
        [System.ComponentModel.Description("Ldloc offset: pushes local or argument at specified offset.")]
        [OperationCode(Name = "ldloc")]
        LoadLocal = 0x10026,
        /// <summary>
        /// Stloc offset: stores popped value at local or argument at specified offset.
        /// </summary>
        /// <remarks>
        /// Stores the top level value at given local layout cell. If zero size change is inflicted, then the value is actually not stored. Stl can be used to "unload the stack."
        /// </remarks>
        [System.ComponentModel.Description("Stloc offset: stores popped value at local or argument at specified offset.")]
        [OperationCode(Name = "stloc")]
        StoreLocal = 0x10027,
        /// <summary>
        /// Ldloc.n len offset: pushes local or argument at specified offset with specified word size.
        /// </summary>
        /// <remarks>
        /// Loads the instance at given offset into the stack.
        /// </remarks>
        [System.ComponentModel.Description("Ldloc.n len offset: pushes local or argument at specified offset with specified word size.")]
        [OperationCode(Name = "ldloc_n")]
        LoadLocalSized = 0x20028,
        /// <summary>
        /// Stloc.n len offset: stores popped value at local or argument at specified offset with word size.
        /// </summary>
        /// <remarks>
        /// Stores the instance with specified word size at given offset.
        /// </remarks>
        [System.ComponentModel.Description("Stloc.n len offset: stores popped value at local or argument at specified offset with word size.")]
        [OperationCode(Name = "stloc_n")]
        StoreLocalSized = 0x20029,
        /// <summary>
        /// Ldloca offset: pushes home address of local or argument with specified offset.
        /// </summary>
        /// <remarks>
        /// A different kind of load instruction. Given the offset of a local, it will push its physical address on the stack. Illegal for readonly-qualified locals and arguments (the offset is wrong, hence the stack is not uniform), as well as for VM IDs.
        /// </remarks>
        [System.ComponentModel.Description("Ldloca offset: pushes home address of local or argument with specified offset.")]
        [OperationCode(Name = "ldloca")]
        LoadLocalHome = 0x1002A,
        /// <summary>
        /// Ldind: pops address, pushes value at address.
        /// </summary>
        /// <remarks>
        /// Given a memory address on the stack, it will replace it by the underlying value. Uses <c>ldl</c>.
        /// </remarks>
        [System.ComponentModel.Description("Ldind: pops address, pushes value at address.")]
        [OperationCode(Name = "ldind")]
        LoadIndirect = 0x2B,
        /// <summary>
        /// Stind: pops value and address, and stores value at address.
        /// </summary>
        /// <remarks>
        /// Given the memory address at stack pos 1 and value at TOS, it will store the value at the given address. Uses <c>stl</c>.
        /// </remarks>
        [System.ComponentModel.Description("Stind: pops value and address, and stores value at address.")]
        [OperationCode(Name = "stind")]
        StoreIndirect = 0x2C,
        /// <summary>
        /// Ldfld offset: pushes field value from specified offset.
        /// </summary>
        /// <remarks>
        /// Loads a 32 bit (1 cell) field of the class object given by an object reference on TOS. Offset and object reference must be multiple of 8 bytes.
        /// </remarks>
        [System.ComponentModel.Description("Ldfld offset: pushes field value from specified offset.")]
        [OperationCode(Name = "ldfld")]
        LoadField = 0x1002D,
        /// <summary>
        /// Stfld offset: pops value and stores it to the field at specified offset.
        /// </summary>
        /// <remarks>
        /// Stores the value TOS into the field at the specified offset of the object reference on STOS (*STOS.f = TOS). Object reference offset and object offset must be a multiple of eight bytes from object base. This restriction to 64 bit alignment is necessary, because object references must be aligned to then to avoid garbage collection coherency race conditions.
        /// </remarks>
        [System.ComponentModel.Description("Stfld offset: pops value and stores it to the field at specified offset.")]
        [OperationCode(Name = "stfld")]
        StoreField = 0x1002E,
        /// <summary>
        /// Ldfld.n len offset: pushes field value from specified offset, with word size.
        /// </summary>
        /// <remarks>
        /// Like <c>ldfld</c>; value eventually replaces object reference on TOS.
        /// </remarks>
        [System.ComponentModel.Description("Ldfld.n len offset: pushes field value from specified offset, with word size.")]
        [OperationCode(Name = "ldfld_n")]
        LoadFieldSized = 0x2002F,
        /// <summary>
        /// Stfld.n len offset: pops value and stores it to the field at specified offset, with word size.
        /// </summary>
        /// <remarks>
        /// Like <c>stfld</c>; if size of TOS equals zero, no value is stored.
        /// </remarks>
        [System.ComponentModel.Description("Stfld.n len offset: pops value and stores it to the field at specified offset, with word size.")]
        [OperationCode(Name = "stfld_n")]
        StoreFieldSized = 0x20030,
        /// <summary>
        /// Ldfldvt size offset: pops struct of specified size, pushes field at specified offset.
        /// </summary>
        /// <remarks>
        /// Like <c>ldfdl</c>, but works also on value types atop the stack. Size is size of whole struct.
        /// </remarks>
        [System.ComponentModel.Description("Ldfldvt size offset: pops struct of specified size, pushes field at specified offset.")]
        [OperationCode(Name = "ldfldvt")]
        LoadValueTypeField = 0x20031,
        /// <summary>
        /// Ldfltvt.n size len offset: pops struct, pushes field at specified offset, with word size len.
        /// </summary>
        /// <remarks>
        /// Like <c>ldfldv</c>, but works also on value types atop the stack. Alignment restrictions still apply.
        /// </remarks>
        [System.ComponentModel.Description("Ldfltvt.n size len offset: pops struct, pushes field at specified offset, with word size len.")]
        [OperationCode(Name = "ldfldvt_n")]
        LoadValueTypeFieldSized = 0x30032,
        /// <summary>
        /// Ldflda offset: Pops an instance address; pushes the home of the field within that instance.
        /// </summary>
        /// <remarks>
        /// Works on class references as well as atop value types atop the stack. Unlike <c>ldloca</c>, object reference and offset must be multiples of eight bytes (for <c>ldloca</c>, this is needed). If object reference is zero, it is still valid.
        /// 
        /// While <c>ldloca</c> computes stack base address + offset, here we load an address, add the offset, and push it at TOS.
        /// </remarks>
        [System.ComponentModel.Description("Ldflda offset: Pops an instance address; pushes the home of the field within that instance.")]
        [OperationCode(Name = "ldflda")]
        LoadFieldHome = 0x10033,
        /// <summary>
        /// Ldabs offset: Pushes the value of a static field.
        /// </summary>
        /// <remarks>
        /// Equivalent to ldflda + ldfld or ldflda + ldfldvt, depending on size. Convenance operation.
        /// </remarks>
        [System.ComponentModel.Description("Ldabs offset: Pushes the value of a static field.")]
        [OperationCode(Name = "ldabs")]
        LoadAbsolute = 0x10034,
        /// <summary>
        /// Ldabs.n len offset: Pushes the value of a static field with specified word length.
        /// </summary>
        /// <remarks>
        /// Equivalent to ldflda + ldfld or ldflda + ldfldvt, depending on size. Convenance operation.
        /// </remarks>
        [System.ComponentModel.Description("Ldabs.n len offset: Pushes the value of a static field with specified word length.")]
        [OperationCode(Name = "ldabs_n")]
        LoadAbsoluteSized = 0x10035,
        /// <summary>
        /// Ldabsa offset: Pushes the home address of the static field at specified offset.
        /// </summary>
        /// <remarks>
        /// Equivalent to ldloca, with class references as base.
        /// </remarks>
        [System.ComponentModel.Description("Ldabsa offset: Pushes the home address of the static field at specified offset.")]
        [OperationCode(Name = "ldabsa")]
        LoadAbsoluteHome = 0x10036,
        /// <summary>
        /// Stabs offset: Pops a value and stores it to a static field.
        /// </summary>
        /// <remarks>
        /// Equivalent to ldflda + stfld, convenance operation.
        /// </remarks>
        [System.ComponentModel.Description("Stabs offset: Pops a value and stores it to a static field.")]
        [OperationCode(Name = "stabs")]
        StoreAbsolute = 0x10037,
        /// <summary>
        /// Stabs.n len offset: Pops a value with specified word length and stores it to a static field.
        /// </summary>
        /// <remarks>
        /// Equivalent to ldflda + stfldw, convenance operation.
        /// </remarks>
        [System.ComponentModel.Description("Stabs.n len offset: Pops a value with specified word length and stores it to a static field.")]
        [OperationCode(Name = "stabs_n")]
        StoreAbsoluteSized = 0x10038,
        /// <summary>
        /// Ldelem: pops element index and vector address, and pushes the element.
        /// </summary>
        /// <remarks>
        /// Ldelem mustn't be a possible source of an exception. To meet that requirement, we artificially increase the vector size with a null element. If the specified index is out of range, it will be set to zero and an overflow has occurred, else it remains unchanged.
        /// </remarks>
        [System.ComponentModel.Description("Ldelem: pops element index and vector address, and pushes the element.")]
        [OperationCode(Name = "ldelem")]
        LoadElement = 0x39,
        /// <summary>
        /// Ldelema: pops element index and vector address, and pushes the element address.
        /// </summary>
        /// <remarks>
        /// Does not check index regardless of configuration option CheckOverflow.
        /// </remarks>
        [System.ComponentModel.Description("Ldelema: pops element index and vector address, and pushes the element address.")]
        [OperationCode(Name = "ldelema")]
        LoadElementAddress = 0x3A,
        /// <summary>
        /// Ldelema.n size: pops index of sized element, pops vector address, and pushes the element address.
        /// </summary>
        /// <remarks>
        /// Like ldelem, but computes based on word length.
        /// </remarks>
        [System.ComponentModel.Description("Ldelema.n size: pops index of sized element, pops vector address, and pushes the element address.")]
        [OperationCode(Name = "ldelema_n")]
        LoadElementAddressSized = 0x1003B,
        /// <summary>
        /// Stelem: pops value, element index and vector, and stores the value to the specified element.
        /// </summary>
        /// <remarks>
        /// Stores value TOS to array at index STOS + 1.
        /// </remarks>
        [System.ComponentModel.Description("Stelem: pops value, element index and vector, and stores the value to the specified element.")]
        [OperationCode(Name = "stelem")]
        StoreElement = 0x3C,
        /// <summary>
        /// Rld offset: pushes value of native register at specified word offset.
        /// </summary>
        /// <remarks>
        /// Loads a 32 bit (1 cell) register value. Offsets are integer based, hence native registers are easier handled than in vmid1. Offset must be a multiple of two to keep 8 byte stack alignment.
        /// 
        /// Since there is no native instruction to load 32 bit non-floating point registers only, this instruction has to simulate this exploiting the fact that loads implicitly sign extend. Setting zero and adding then results again in the original value assuming no rounding occurred when converting to floating point.
        /// 
        /// Floating point registers are unaffected by this scheme and will remain floating point typed.
        /// 
        /// The instruction is split into three: TAMA generates and interprets <c>rld</c> different to all hardware platforms.
        /// </remarks>
        [System.ComponentModel.Description("Rld offset: pushes value of native register at specified word offset.")]
        [OperationCode(Name = "rld")]
        RegisterLoad = 0x1003D,
        /// <summary>
        /// Rst offset: pops value and stores it to native register at specified word offset.
        /// </summary>
        /// <remarks>
        /// Native 32 bit value push. Offset must be a multiple of two.
        /// </remarks>
        [System.ComponentModel.Description("Rst offset: pops value and stores it to native register at specified word offset.")]
        [OperationCode(Name = "rst")]
        RegisterStore = 0x1003E,
        /// <summary>
        /// Rlde len offset: pops index, pushes value of native register at accumulated address.
        /// </summary>
        /// <remarks>
        /// Computes register address by adding word offset of the given size based on index to the given offset. TAMA generates and interprets <c>rlde</c> different to all hardware platforms.
        /// </remarks>
        [System.ComponentModel.Description("Rlde len offset: pops index, pushes value of native register at accumulated address.")]
        [OperationCode(Name = "rlde")]
        RegisterLoadElement = 0x2003F,
        /// <summary>
        /// Rste len offset: pops value and index, and stores value to native register at accumulated address.
        /// </summary>
        /// <remarks>
        /// This variant never performs bound checks (as <c>ldelma</c>); thus callers must ensure the given index is in the defined Index range [base .. base + size - 1].
        /// 
        /// <c>len</c> denotes the number of overlapping 32 bit native registers to load. Pushes one if higher then one.
        /// </remarks>
        [System.ComponentModel.Description("Rste len offset: pops value and index, and stores value to native register at accumulated address.")]
        [OperationCode(Name = "rste")]
        RegisterStoreElement = 0x20040,
        /// <summary>
        /// Br: unconditional branch.
        /// </summary>
        /// <remarks>
        /// Jumps to the given target.
        /// </remarks>
        [System.ComponentModel.Description("Br: unconditional branch.")]
        [OperationCode(Name = "br")]
        Branch = 0x10041,
        /// <summary>
        /// Brfalse target: branch to specified target if TOS is 0.
        /// </summary>
        /// <remarks>
        /// if (TOS == 0) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Brfalse target: branch to specified target if TOS is 0.")]
        [OperationCode(Name = "brfalse")]
        BranchFalse = 0x10042,
        /// <summary>
        /// Brtrue target: branch to specified target if TOS is not 0.
        /// </summary>
        /// <remarks>
        /// if (TOS != 0) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Brtrue target: branch to specified target if TOS is not 0.")]
        [OperationCode(Name = "brtrue")]
        BranchTrue = 0x10043,
        /// <summary>
        /// Beq target: branch to specified target if two topmost elements are equal.
        /// </summary>
        /// <remarks>
        /// if (TOS == STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Beq target: branch to specified target if two topmost elements are equal.")]
        [OperationCode(Name = "beq")]
        BranchEqual = 0x10044,
        /// <summary>
        /// Bne target: branch to specified target if two topmost elements are not equal or unordered.
        /// </summary>
        /// <remarks>
        /// Rounding affects this comparison as raw value equality is evaluated.
        /// if (TOS != STOS) ip = target;
        /// </remarks>
        [System.ComponentModel.Description("Bne target: branch to specified target if two topmost elements are not equal or unordered.")]
        [OperationCode(Name = "bne")]
        BranchNotEqual = 0x10045,
        /// <summary>
        /// Bge.i target: branch to specified target if STOS is greater or equal to TOS (signed).
        /// </summary>
        /// <remarks>
        /// if (TOS &lt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bge.i target: branch to specified target if STOS is greater or equal to TOS (signed).")]
        [OperationCode(Name = "bge_i")]
        BranchGreaterOrEqualInteger = 0x10046,
        /// <summary>
        /// Bge.u target: branch to specified target if STOS is greater or equal to TOS (unsigned).
        /// </summary>
        /// <remarks>
        /// if (TOS &lt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bge.u target: branch to specified target if STOS is greater or equal to TOS (unsigned).")]
        [OperationCode(Name = "bge_u")]
        BranchGreaterOrEqualUnsigned = 0x10047,
        /// <summary>
        /// Bge.f target: branch to specified target if STOS is greater or equal to TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &lt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bge.f target: branch to specified target if STOS is greater or equal to TOS, or unordered.")]
        [OperationCode(Name = "bge_f")]
        BranchGreaterOrEqualReal = 0x10048,
        /// <summary>
        /// Bgt.i target: branch to specified target if STOS is greater as TOS (signed).
        /// </summary>
        /// <remarks>
        /// if (TOS &lt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bgt.i target: branch to specified target if STOS is greater as TOS (signed).")]
        [OperationCode(Name = "bgt_i")]
        BranchGreaterInteger = 0x10049,
        /// <summary>
        /// Bgt.u target: branch to specified target if STOS is greater as TOS (unsigned).
        /// </summary>
        /// <remarks>
        /// if (TOS &lt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bgt.u target: branch to specified target if STOS is greater as TOS (unsigned).")]
        [OperationCode(Name = "bgt_u")]
        BranchGreaterUnsigned = 0x1004A,
        /// <summary>
        /// Bgt.f target: branch to specified target if STOS is greater as TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &lt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bgt.f target: branch to specified target if STOS is greater as TOS, or unordered.")]
        [OperationCode(Name = "bgt_f")]
        BranchGreaterReal = 0x1004B,
        /// <summary>
        /// Ble.i target: branch to specified target if STOS is less than or equal to TOS (signed).
        /// </summary>
        /// <remarks>
        /// if (TOS &gt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Ble.i target: branch to specified target if STOS is less than or equal to TOS (signed).")]
        [OperationCode(Name = "ble_i")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessOrEqualInteger = 0x1004C,
        /// <summary>
        /// Ble.u target: branch to specified target if STOS is less than or equal to TOS (unsigned).
        /// </summary>
        /// <remarks>
        /// if (TOS &gt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Ble.u target: branch to specified target if STOS is less than or equal to TOS (unsigned).")]
        [OperationCode(Name = "ble_u")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessOrEqualUnsigned = 0x1004D,
        /// <summary>
        /// Ble.f target: branch to specified target if STOS is less than or equal to TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &gt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Ble.f target: branch to specified target if STOS is less than or equal to TOS, or unordered.")]
        [OperationCode(Name = "ble_f")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessOrEqualReal = 0x1004E,
        /// <summary>
        /// Blt.i target: branch to specified target if STOS is less than TOS (signed).
        /// </summary>
        /// <remarks>
        /// if (TOS &gt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Blt.i target: branch to specified target if STOS is less than TOS (signed).")]
        [OperationCode(Name = "blt_i")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessInteger = 0x1004F,
        /// <summary>
        /// Blt.u target: branch to specified target if STOS is less than TOS (unsigned).
        /// </summary>
        /// <remarks>
        /// if (TOS &gt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Blt.u target: branch to specified target if STOS is less than TOS (unsigned).")]
        [OperationCode(Name = "blt_u")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessUnsigned = 0x10050,
        /// <summary>
        /// Blt.f target: branch to specified target if STOS is less than TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &gt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Blt.f target: branch to specified target if STOS is less than TOS, or unordered.")]
        [OperationCode(Name = "blt_f")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessReal = 0x10051,
        /// <summary>
        /// Ceq: pops two values, pushes 1 if equal; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS == TOS
        /// </remarks>
        [System.ComponentModel.Description("Ceq: pops two values, pushes 1 if equal; otherwise 0.")]
        [OperationCode(Name = "ceq")]
        CompareEqual = 0x52,
        /// <summary>
        /// Cgt.i: pops two integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &gt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Cgt.i: pops two integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
        [OperationCode(Name = "cgt_i")]
        CompareGreaterInteger = 0x53,
        /// <summary>
        /// Cgt.u: pops two unsigned integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &gt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Cgt.u: pops two unsigned integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
        [OperationCode(Name = "cgt_u")]
        CompareGreaterUnsigned = 0x54,
        /// <summary>
        /// Cgt.f: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &gt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Cgt.f: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
        [OperationCode(Name = "cgt_f")]
        CompareGreaterReal = 0x55,
        /// <summary>
        /// Clt.i: pops two integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &lt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Clt.i: pops two integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
        [OperationCode(Name = "clt_i")]
        CompareLessInteger = 0x56,
        /// <summary>
        /// Clt.u: pops two unsigned integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &lt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Clt.u: pops two unsigned integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
        [OperationCode(Name = "clt_u")]
        CompareLessUnsigned = 0x57,
        /// <summary>
        /// Clt.f: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &lt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Clt.f: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
        [OperationCode(Name = "clt_f")]
        CompareLessReal = 0x58,
        /// <summary>
        /// Call nloc len target: static call.
        /// </summary>
        /// <remarks>
        /// Frame enter to base. Ip &lt;&lt; 32, local delta in number of cells (not by offset of last item): ip has register number two, hence next local is 3.
        /// Static call to <c>tgt</c>: argument relative offset (argument 1 has 2).
        /// Given the number of local variables and an address of the target function (identified by an encoded target triplet), allocates the maximum state of those local variables + 2 (ip and fp) cell plus the size of the arguments on the stack. Then enters the base of this new local variables frame and saves the frame pointer (<c>fp</c>) and instruction pointer (<c>ip</c>), and ip is set to the encoded target.
        /// </remarks>
        [System.ComponentModel.Description("Call nloc len target: static call.")]
        [OperationCode(Name = "call")]
        Call = 0x30059,
        /// <summary>
        /// Calli nloc len: dynamic call.
        /// </summary>
        /// <remarks>
        /// Given the offset of a variable instance, retrieves the value at the given frame offset. This instruction marks the beginning of a dynamically typed function, and has the same frame layout and effects as <c>call</c>. It pops a delegate off the stack and initializes <c>ip</c> and <c>this</c>.
        /// </remarks>
        [System.ComponentModel.Description("Calli nloc len: dynamic call.")]
        [OperationCode(Name = "calli")]
        CallIndirect = 0x2005A,
        /// <summary>
        /// Ret len: return from method, return value has specified word size.
        /// </summary>
        /// <remarks>
        /// Like <c>Br</c>, but without permitting target. Tears down the stack frame TOS is considered a return value, the arguments are removed from the stack, while status registers <c>ip</c> and <c>fp</c> are restored.
        /// </remarks>
        [System.ComponentModel.Description("Ret len: return from method, return value has specified word size.")]
        [OperationCode(Name = "ret")]
        Return = 0x1005B,
        /// <summary>
        /// Switch len [targets]: pops table index, jumps to target at index or falls true if not in range.
        /// </summary>
        /// <remarks>
        /// Pops index, goes to the given target; if index is out of range, no branch is taken. Length indicates how many triplets are references, which must be aligned to eight bytes in order to resolve targets. Any non-zero size is legal, even though only the case with size of (STOS - 1) * 8 makes sense.
        /// </remarks>
        [System.ComponentModel.Description("Switch len [targets]: pops table index, jumps to target at index or falls true if not in range.")]
        [OperationCode(Name = "switch_")]
        Switch = 0x1005C,
        /// <summary>
        /// Dup: push what's at TOS.
        /// </summary>
        /// <remarks>
        /// Duplicates TOS.
        /// </remarks>
        [System.ComponentModel.Description("Dup: push what's at TOS.")]
        [OperationCode(Name = "dup")]
        Duplicate = 0x5D,
        /// <summary>
        /// Dup.n: pushes a value with specified word at TOS again.
        /// </summary>
        [System.ComponentModel.Description("Dup.n: pushes a value with specified word at TOS again.")]
        [OperationCode(Name = "dup_n")]
        DuplicateSeveral = 0x1005E,
        /// <summary>
        /// Pop: pops the stack.
        /// </summary>
        /// <remarks>
        /// Pops TOS (is same as "<c>stloc.n 0 0</c>".
        /// </remarks>
        [System.ComponentModel.Description("Pop: pops the stack.")]
        [OperationCode(Name = "pop")]
        Pop = 0x5F,
        /// <summary>
        /// Pop.n: pops the stack n times.
        /// </summary>
        [System.ComponentModel.Description("Pop.n: pops the stack n times.")]
        [OperationCode(Name = "pop_n")]
        PopSeveral = 0x10060,
        /// <summary>
        /// Acos: pushes the angle whose cosine is the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_acosf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Acos: pushes the angle whose cosine is the popped TOS.")]
        [OperationCode(Name = "acos")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcCosine = 0x61,
        /// <summary>
        /// Asin: pushes the angle whose cosine is the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_asinf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Asin: pushes the angle whose cosine is the popped TOS.")]
        [OperationCode(Name = "asin")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcSine = 0x62,
        /// <summary>
        /// Atan: pushes the angle whose tangent is the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_atanf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Atan: pushes the angle whose tangent is the popped TOS.")]
        [OperationCode(Name = "atan")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcTangent = 0x63,
        /// <summary>
        /// Atan2: pushes the angle whose tangent is the quotient of STOS and TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_atan2(float(STOS), float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Atan2: pushes the angle whose tangent is the quotient of STOS and TOS.")]
        [OperationCode(Name = "atan2")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcTangent2 = 0x64,
        /// <summary>
        /// Cos: pushes the cosine of the popped TOS.
        /// </summary>
        [System.ComponentModel.Description("Cos: pushes the cosine of the popped TOS.")]
        [OperationCode(Name = "cos")]
        Cosine = 0x65,
        /// <summary>
        /// Sin: pushes the sine of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_sinf(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Sin: pushes the sine of the popped TOS.")]
        [OperationCode(Name = "sin")]
        Sine = 0x66,
        /// <summary>
        /// Tan: pushes the tangent of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_tanf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Tan: pushes the tangent of the popped TOS.")]
        [OperationCode(Name = "tan")]
        Tangent = 0x67,
        /// <summary>
        /// Cosh: pushes the hyperbolic cosine of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_coshf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Cosh: pushes the hyperbolic cosine of the popped TOS.")]
        [OperationCode(Name = "cosh")]
        HyperbolicCosine = 0x68,
        /// <summary>
        /// Sinh: pushes the hyperbolic sine of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_sinhf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Sinh: pushes the hyperbolic sine of the popped TOS.")]
        [OperationCode(Name = "sinh")]
        HyperbolicSine = 0x69,
        /// <summary>
        /// Tanh: pushes the hyperbolic tangent of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_tanhf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Tanh: pushes the hyperbolic tangent of the popped TOS.")]
        [OperationCode(Name = "tanh")]
        HyperbolicTangent = 0x6A,
        /// <summary>
        /// Exp: pushes e raised to the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_expf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Exp: pushes e raised to the popped TOS.")]
        [OperationCode(Name = "exp")]
        Exponential = 0x6B,
        /// <summary>
        /// Log: pushes the natural logarithm of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_logf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Log: pushes the natural logarithm of the popped TOS.")]
        [OperationCode(Name = "log")]
        Logarithm = 0x6C,
        /// <summary>
        /// Log10: pushes base 10 logarithm of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_logf(float(TOS) / mt_logf(10.0f))
        /// </remarks>
        [System.ComponentModel.Description("Log10: pushes base 10 logarithm of the popped TOS.")]
        [OperationCode(Name = "log10")]
        LogarithmBase10 = 0x6D,
        /// <summary>
        /// Pow: pushes the popped STOS raised to the (popped) TOSth power.
        /// </summary>
        /// <remarks>
        /// float(mt_powf(float(STOS), float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Pow: pushes the popped STOS raised to the (popped) TOSth power.")]
        [OperationCode(Name = "pow")]
        Power = 0x6E,
        /// <summary>
        /// Sqrt: pushes the square root of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_sqrtf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Sqrt: pushes the square root of the popped TOS.")]
        [OperationCode(Name = "sqrt")]
        SquareRoot = 0x6F,
        /// <summary>
        /// Ceil: pushes the smallest integer greater than or equal to the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_ceilf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Ceil: pushes the smallest integer greater than or equal to the popped TOS.")]
        [OperationCode(Name = "ceil")]
        Ceiling = 0x70,
        /// <summary>
        /// Fabs: pushes the absolute value of the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_absf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Fabs: pushes the absolute value of the popped TOS.")]
        [OperationCode(Name = "fabs")]
        Absolute = 0x71,
        /// <summary>
        /// Floor: pushes the largest integer less than or equal to the popped TOS.
        /// </summary>
        /// <remarks>
        /// float(mt_floorf(float(TOS))
        /// </remarks>
        [System.ComponentModel.Description("Floor: pushes the largest integer less than or equal to the popped TOS.")]
        [OperationCode(Name = "floor")]
        Floor = 0x72,
        /// <summary>
        /// New size len: allocates space of the specified size on the heap and saves the address twice before the arguments of the specified length.
        /// </summary>
        /// <remarks>
        /// Size both for space on stack and heap. Size is taken in bytes.
        /// </remarks>
        [System.ComponentModel.Description("New size len: allocates space of the specified size on the heap and saves the address twice before the arguments of the specified length.")]
        [OperationCode(Name = "new")]
        New = 0x20073,
        /// <summary>
        /// Newarr: allocates space for a vector with the popped length on the heap and pushes the address.
        /// </summary>
        /// <remarks>
        /// For each element, additional eight bytes are allocated. which hold the length of the vector such that this system can check the bounds. The length itself is on TOS and is replaced by the vector address.
        /// </remarks>
        [System.ComponentModel.Description("Newarr: allocates space for a vector with the popped length on the heap and pushes the address.")]
        [OperationCode(Name = "newarr")]
        NewArray = 0x74,
        /// <summary>
        /// Newarr len: same as newarr, but individual elements have specified length.
        /// </summary>
        [System.ComponentModel.Description("Newarr len: same as newarr, but individual elements have specified length.")]
        [OperationCode(Name = "newarr_n")]
        NewArraySized = 0x10075,
        /// <summary>
        /// Ldc.r8 value: load specified double constant, laid out in little endian format.
        /// </summary>
        [System.ComponentModel.Description("Ldc.r8 value: load specified double constant, laid out in little endian format.")]
        [OperationCode(Name = "ldc_r8")]
        LoadDoubleConstant = 0x20076,
        /// <summary>
        /// Neg.r8: negate double TOS.
        /// </summary>
        [System.ComponentModel.Description("Neg.r8: negate double TOS.")]
        [OperationCode(Name = "neg_r8")]
        NegateDouble = 0x77,
        /// <summary>
        /// Add.r8: pops two doubles, pushes sum.
        /// </summary>
        /// <remarks>
        /// Adds STOS to TOS.
        /// </remarks>
        [System.ComponentModel.Description("Add.r8: pops two doubles, pushes sum.")]
        [OperationCode(Name = "add_r8")]
        AddDouble = 0x78,
        /// <summary>
        /// Sub.r8: subtracts popped double TOS from STOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS - TOS
        /// </remarks>
        [System.ComponentModel.Description("Sub.r8: subtracts popped double TOS from STOS, pushes result.")]
        [OperationCode(Name = "sub_r8")]
        SubtractDouble = 0x79,
        /// <summary>
        /// Mul.r8: pops two doubles, pushes product.
        /// </summary>
        /// <remarks>
        /// STOS * TOS
        /// </remarks>
        [System.ComponentModel.Description("Mul.r8: pops two doubles, pushes product.")]
        [OperationCode(Name = "mul_r8")]
        MultiplyDouble = 0x7A,
        /// <summary>
        /// Div.r8: divides popped double STOS by TOS, pushes result.
        /// </summary>
        /// <remarks>
        /// STOS / TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.r8: divides popped double STOS by TOS, pushes result.")]
        [OperationCode(Name = "div_r8")]
        DivideDouble = 0x7B,
        /// <summary>
        /// Div.d4: divides popped double STOS by TOS, pushes remainder.
        /// </summary>
        /// <remarks>
        /// STOS % TOS
        /// </remarks>
        [System.ComponentModel.Description("Div.d4: divides popped double STOS by TOS, pushes remainder.")]
        [OperationCode(Name = "rem_r8")]
        RemainderDouble = 0x7C,
        /// <summary>
        /// Conv.r8.i4: pops double TOS, converts to signed integer and pushes result.
        /// </summary>
        /// <remarks>
        /// int32(double TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r8.i4: pops double TOS, converts to signed integer and pushes result.")]
        [OperationCode(Name = "conv_r8_i4")]
        ConvertDoubleToInteger = 0x7D,
        /// <summary>
        /// Conv.r8.u4: pops double TOS, converts to unsigned integer and pushes result.
        /// </summary>
        /// <remarks>
        /// uint32(double TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r8.u4: pops double TOS, converts to unsigned integer and pushes result.")]
        [OperationCode(Name = "conv_r8_u4")]
        ConvertDoubleToUnsigned = 0x7E,
        /// <summary>
        /// Conv.i4.r8: pops signed integer TOS, converts to double and pushes result.
        /// </summary>
        /// <remarks>
        /// double(int32 TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.i4.r8: pops signed integer TOS, converts to double and pushes result.")]
        [OperationCode(Name = "conv_i4_r8")]
        ConvertIntegerToDouble = 0x7F,
        /// <summary>
        /// Conv.u4.r8: pops unsigned integer TOS, converts to double and pushes result.
        /// </summary>
        /// <remarks>
        /// double(uint32 TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.u4.r8: pops unsigned integer TOS, converts to double and pushes result.")]
        [OperationCode(Name = "conv_u4_r8")]
        ConvertUnsignedToDouble = 0x80,
        /// <summary>
        /// Conv.r4.r8: pops float TOS, converts to double and pushes result.
        /// </summary>
        /// <remarks>
        /// double(float TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r4.r8: pops float TOS, converts to double and pushes result.")]
        [OperationCode(Name = "conv_r4_r8")]
        ConvertFloatToDouble = 0x81,
        /// <summary>
        /// Conv.r8.r4: pops double TOS, converts to float and pushes result.
        /// </summary>
        /// <remarks>
        /// float(double TOS)
        /// </remarks>
        [System.ComponentModel.Description("Conv.r8.r4: pops double TOS, converts to float and pushes result.")]
        [OperationCode(Name = "conv_r8_r4")]
        ConvertDoubleToFloat = 0x82,
        /// <summary>
        /// Ldind.r8: pops address, pushes double value at address.
        /// </summary>
        [System.ComponentModel.Description("Ldind.r8: pops address, pushes double value at address.")]
        [OperationCode(Name = "ldind_r8")]
        LoadDoubleIndirect = 0x83,
        /// <summary>
        /// Stind.r8: pops double value and address, and stores value at address.
        /// </summary>
        [System.ComponentModel.Description("Stind.r8: pops double value and address, and stores value at address.")]
        [OperationCode(Name = "stind_r8")]
        StoreDoubleIndirect = 0x84,
        /// <summary>
        /// Ldelem.r8: pops element index and vector address, and pushes the double element.
        /// </summary>
        [System.ComponentModel.Description("Ldelem.r8: pops element index and vector address, and pushes the double element.")]
        [OperationCode(Name = "ldelem_r8")]
        LoadDoubleElement = 0x85,
        /// <summary>
        /// Stelem.r8: pops double value, element index and vector, and stores the value to the specified element.
        /// </summary>
        [System.ComponentModel.Description("Stelem.r8: pops double value, element index and vector, and stores the value to the specified element.")]
        [OperationCode(Name = "stelem_r8")]
        StoreDoubleElement = 0x86,
        /// <summary>
        /// Rld.2 offset: pushes 64bit value of native register at specified word offset.
        /// </summary>
        /// <remarks>
        /// Loads a 64 bit float or integer from two successive 32 bit registers. Must be fixed point aligned.
        /// </remarks>
        /// <inheritdoc cref="RegisterLoad"/>
        [System.ComponentModel.Description("Rld.2 offset: pushes 64bit value of native register at specified word offset.")]
        [OperationCode(Name = "rld_2")]
        RegisterLoad2 = 0x10087,
        /// <summary>
        /// Rst.2 offset: pops 64bit value and stores it to native register at specified word offset.
        /// </summary>
        /// <remarks>
        /// Loads a 64 bit float or integer from two successive 32 bit registers. Must be fixed point aligned.
        /// </remarks>
        /// <inheritdoc cref="RegisterStore"/>
        [System.ComponentModel.Description("Rst.2 offset: pops 64bit value and stores it to native register at specified word offset.")]
        [OperationCode(Name = "rst_2")]
        RegisterStore2 = 0x10088,
        /// <summary>
        /// Rlde.2 len offset: pops index, pushes 64bit value of native register at accumulated address.
        /// </summary>
        /// <remarks>
        /// Loads a 64 bit float/int from two successive 32 bit registers. Must be fixed point aligned.
        /// </remarks>
        /// <inheritdoc cref="RegisterLoadElement"/>
        [System.ComponentModel.Description("Rlde.2 len offset: pops index, pushes 64bit value of native register at accumulated address.")]
        [OperationCode(Name = "rlde_2")]
        RegisterLoadElement2 = 0x20089,
        /// <summary>
        /// Rste.2 len offset: pops 64bit value and index, and stores 64bit value to native register at accumulated address.
        /// </summary>
        /// <remarks>
        /// Loads a 64 bit float or integer from two successive 32 bit registers. Offset must be fixed point aligned.
        /// </remarks>
        /// <inheritdoc cref="RegisterStoreElement"/>
        [System.ComponentModel.Description("Rste.2 len offset: pops 64bit value and index, and stores 64bit value to native register at accumulated address.")]
        [OperationCode(Name = "rste_2")]
        RegisterStoreElement2 = 0x2008A,
        /// <summary>
        /// Bge.r8 target: branch to specified target if STOS is greater or equal to TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &lt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bge.r8 target: branch to specified target if STOS is greater or equal to TOS, or unordered.")]
        [OperationCode(Name = "bge_r8")]
        BranchGreaterOrEqualDouble = 0x1008B,
        /// <summary>
        /// Bgt.r8 target: branch to specified target if STOS is greater as TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &lt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Bgt.r8 target: branch to specified target if STOS is greater as TOS, or unordered.")]
        [OperationCode(Name = "bgt_r8")]
        BranchGreaterDouble = 0x1008C,
        /// <summary>
        /// Ble.r8 target: branch to specified target if STOS is less than or equal to TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &gt;= STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Ble.r8 target: branch to specified target if STOS is less than or equal to TOS, or unordered.")]
        [OperationCode(Name = "ble_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessOrEqualDouble = 0x1008D,
        /// <summary>
        /// Blt.r8 target: branch to specified target if STOS is less than TOS, or unordered.
        /// </summary>
        /// <remarks>
        /// if (TOS &gt; STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Blt.r8 target: branch to specified target if STOS is less than TOS, or unordered.")]
        [OperationCode(Name = "blt_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        BranchLessDouble = 0x1008E,
        /// <summary>
        /// Cgt.r8: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &gt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Cgt.r8: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
        [OperationCode(Name = "cgt_r8")]
        CompareGreaterDouble = 0x8F,
        /// <summary>
        /// Clt.r8: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS &lt; TOS
        /// </remarks>
        [System.ComponentModel.Description("Clt.r8: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
        [OperationCode(Name = "clt_r8")]
        CompareLessDouble = 0x90,
        /// <summary>
        /// Beq.r8 target: branch to specified target if two topmost doubles are equal.
        /// </summary>
        /// <remarks>
        /// if (TOS == STOS) ip = target
        /// </remarks>
        [System.ComponentModel.Description("Beq.r8 target: branch to specified target if two topmost doubles are equal.")]
        [OperationCode(Name = "beq_r8")]
        BranchEqualDouble = 0x10091,
        /// <summary>
        /// Bne.r8 target: branch to specified target if two topmost doubles are not equal or unordered.
        /// </summary>
        /// <remarks>
        /// Rounding affects this comparison as raw value equality is evaluated.
        /// if (TOS != STOS) ip = target;
        /// </remarks>
        [System.ComponentModel.Description("Bne.r8 target: branch to specified target if two topmost doubles are not equal or unordered.")]
        [OperationCode(Name = "bne_r8")]
        BranchNotEqualDouble = 0x10092,
        /// <summary>
        /// Ceq.r8: pops two doubles, pushes 1 if equal; otherwise 0.
        /// </summary>
        /// <remarks>
        /// STOS == TOS
        /// </remarks>
        [System.ComponentModel.Description("Ceq.r8: pops two doubles, pushes 1 if equal; otherwise 0.")]
        [OperationCode(Name = "ceq_r8")]
        CompareEqualDouble = 0x93,
        /// <summary>
        /// Acos: pushes the angle whose cosine is the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Acos: double(mt_acos(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="ArcCosine"/>
        [System.ComponentModel.Description("Acos: pushes the angle whose cosine is the popped TOS (double precision).")]
        [OperationCode(Name = "acos_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcCosineDouble = 0x94,
        /// <summary>
        /// Asin: pushes the angle whose cosine is the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Asin: double(mt_asin(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="ArcSine"/>
        [System.ComponentModel.Description("Asin: pushes the angle whose cosine is the popped TOS (double precision).")]
        [OperationCode(Name = "asin_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcSineDouble = 0x95,
        /// <summary>
        /// Atan: pushes the angle whose tangent is the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Atan: double(mt_atan(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="ArcTangent"/>
        [System.ComponentModel.Description("Atan: pushes the angle whose tangent is the popped TOS (double precision).")]
        [OperationCode(Name = "atan_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcTangentDouble = 0x96,
        /// <summary>
        /// Atan2: pushes the angle whose tangent is the quotient of STOS and TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Atan2: double(mt_atan2(double(STOS), double(TOS))
        /// </remarks>
        /// <inheritdoc cref="ArcTangent2"/>
        [System.ComponentModel.Description("Atan2: pushes the angle whose tangent is the quotient of STOS and TOS (double precision).")]
        [OperationCode(Name = "atan2_r8")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
        ArcTangent2Double = 0x97,
        /// <summary>
        /// Cos: pushes the cosine of the popped TOS (double precision).
        /// </summary>
        /// <inheritdoc cref="Cosine"/>
        [System.ComponentModel.Description("Cos: pushes the cosine of the popped TOS (double precision).")]
        [OperationCode(Name = "cos_r8")]
        CosineDouble = 0x98,
        /// <summary>
        /// Sin: pushes the sine of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Sin: double(mt_sin(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Sine"/>
        [System.ComponentModel.Description("Sin: pushes the sine of the popped TOS (double precision).")]
        [OperationCode(Name = "sin_r8")]
        SineDouble = 0x99,
        /// <summary>
        /// Tan: pushes the tangent of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Tan: double(mt_tan(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Tangent"/>
        [System.ComponentModel.Description("Tan: pushes the tangent of the popped TOS (double precision).")]
        [OperationCode(Name = "tan_r8")]
        TangentDouble = 0x9A,
        /// <summary>
        /// Cosh: pushes the hyperbolic cosine of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Cosh: double(mt_cosh(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="HyperbolicCosine"/>
        [System.ComponentModel.Description("Cosh: pushes the hyperbolic cosine of the popped TOS (double precision).")]
        [OperationCode(Name = "cosh_r8")]
        HyperbolicCosineDouble = 0x9B,
        /// <summary>
        /// Sinh: pushes the hyperbolic sine of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Sinh: double(mt_sinh(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="HyperbolicSine"/>
        [System.ComponentModel.Description("Sinh: pushes the hyperbolic sine of the popped TOS (double precision).")]
        [OperationCode(Name = "sinh_r8")]
        HyperbolicSineDouble = 0x9C,
        /// <summary>
        /// Tanh: pushes the hyperbolic tangent of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Tanh: double(mt_tanh(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="HyperbolicTangent"/>
        [System.ComponentModel.Description("Tanh: pushes the hyperbolic tangent of the popped TOS (double precision).")]
        [OperationCode(Name = "tanh_r8")]
        HyperbolicTangentDouble = 0x9D,
        /// <summary>
        /// Exp: pushes e raised to the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Exp: double(mt_exp(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Exponential"/>
        [System.ComponentModel.Description("Exp: pushes e raised to the popped TOS (double precision).")]
        [OperationCode(Name = "exp_r8")]
        ExponentialDouble = 0x9E,
        /// <summary>
        /// Log: pushes the natural logarithm of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Log: double(mt_log(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Logarithm"/>
        [System.ComponentModel.Description("Log: pushes the natural logarithm of the popped TOS (double precision).")]
        [OperationCode(Name = "log_r8")]
        LogarithmDouble = 0x9F,
        /// <summary>
        /// Log10: pushes base 10 logarithm of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Log10: double(mt_log(double(TOS)) / mt_log(10.0))
        /// </remarks>
        /// <inheritdoc cref="LogarithmBase10"/>
        [System.ComponentModel.Description("Log10: pushes base 10 logarithm of the popped TOS (double precision).")]
        [OperationCode(Name = "log10_r8")]
        LogarithmBase10Double = 0xA0,
        /// <summary>
        /// Pow: pushes the popped STOS raised to the (popped) TOSth power (double precision).
        /// </summary>
        /// <remarks>
        /// Pow: double(mt_pow(double(STOS), double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Power"/>
        [System.ComponentModel.Description("Pow: pushes the popped STOS raised to the (popped) TOSth power (double precision).")]
        [OperationCode(Name = "pow_r8")]
        PowerDouble = 0xA1,
        /// <summary>
        /// Sqrt: pushes the square root of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Sqrt: double(mt_sqrt(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="SquareRoot"/>
        [System.ComponentModel.Description("Sqrt: pushes the square root of the popped TOS (double precision).")]
        [OperationCode(Name = "sqrt_r8")]
        SquareRootDouble = 0xA2,
        /// <summary>
        /// Ceil: pushes the smallest integer greater than or equal to the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Ceil: double(mt_ceil(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Ceiling"/>
        [System.ComponentModel.Description("Ceil: pushes the smallest integer greater than or equal to the popped TOS (double precision).")]
        [OperationCode(Name = "ceil_r8")]
        CeilingDouble = 0xA3,
        /// <summary>
        /// Fabs: pushes the absolute value of the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Fabs: double(mt_abs(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Absolute"/>
        [System.ComponentModel.Description("Fabs: pushes the absolute value of the popped TOS (double precision).")]
        [OperationCode(Name = "fabs_r8")]
        AbsoluteDouble = 0xA4,
        /// <summary>
        /// Floor: pushes the largest integer less than or equal to the popped TOS (double precision).
        /// </summary>
        /// <remarks>
        /// Floor: double(mt_floor(double(TOS))
        /// </remarks>
        /// <inheritdoc cref="Floor"/>
        [System.ComponentModel.Description("Floor: pushes the largest integer less than or equal to the popped TOS (double precision).")]
        [OperationCode(Name = "floor_r8")]
        FloorDouble = 0xA5,
    }
#pragma warning restore CA1720 // Type names should not contain type name
}
