using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace Melbenex.Tama.Vmid5.Compiler {
	[SuppressMessage("Microsoft.Usage", "CA2243:AttributeStringLiteralsShouldParseCorrectly", Justification = "Specifies source control revision number.")]
	[GeneratedCode("OpcodesToCsharp.xsl", "10041")]
	enum TamaOperationCode {
		[OperationCode(Name = "halt")]
		[Description("Halt: return from interrupt routine.")]
		Halt = 0x0000,

		[OperationCode(Name = "nop")]
		[Description("Nop: do nothing.")]
		Skip = 0x0001,

		[OperationCode(Name = "ldc")]
		[Description("Ldc value: load specified constant.")]
		LoadConstant = 0x00010002,

		[OperationCode(Name = "ldc_m1")]
		[Description("Ldc.m1: load constant -1.")]
		LoadMinusOne = 0x0003,

		[OperationCode(Name = "ldc_0")]
		[Description("Ldc.0: load constant 0.")]
		LoadZero = 0x0004,

		[OperationCode(Name = "ldc_1")]
		[Description("Ldc.1: load constant 1.")]
		LoadOne = 0x0005,

		[OperationCode(Name = "ldc_2")]
		[Description("Ldc.2: load constant 2.")]
		LoadTwo = 0x0006,

		[OperationCode(Name = "ldc_3")]
		[Description("Ldc.3: load constant 3.")]
		LoadThree = 0x0007,

		[OperationCode(Name = "ldc_4")]
		[Description("Ldc.4: load constant 4.")]
		LoadFour = 0x0008,

		[OperationCode(Name = "ldc_5")]
		[Description("Ldc.5: load constant 5.")]
		LoadFive = 0x0009,

		[OperationCode(Name = "ldc_6")]
		[Description("Ldc.6: load constant 6.")]
		LoadSix = 0x000A,

		[OperationCode(Name = "ldc_7")]
		[Description("Ldc.7: load constant 7.")]
		LoadSeven = 0x000B,

		[OperationCode(Name = "ldc_8")]
		[Description("Ldc.8: load constant 8.")]
		LoadEight = 0x000C,

		[OperationCode(Name = "neg_i4")]
		[Description("Neg.i4: negate integer TOS.")]
		NegateInteger = 0x000D,

		[OperationCode(Name = "neg_r4")]
		[Description("Neg.r4: negate float TOS.")]
		NegateReal = 0x000E,

		[OperationCode(Name = "add_i4")]
		[Description("Add.i4: pops two integers, pushes sum.")]
		AddInteger = 0x000F,

		[OperationCode(Name = "add_r4")]
		[Description("Add.r4: pops two floats, pushes sum.")]
		AddReal = 0x0010,

		[OperationCode(Name = "sub_i4")]
		[Description("Sub.i4: subtracts popped integer TOS from STOS, pushes result.")]
		SubtractInteger = 0x0011,

		[OperationCode(Name = "sub_r4")]
		[Description("Sub.r4: subtracts popped double TOS from STOS, pushes result.")]
		SubtractReal = 0x0012,

		[OperationCode(Name = "mul_i4")]
		[Description("Mul.i4: pops two integers, pushes product.")]
		MultiplyInteger = 0x0013,

		[OperationCode(Name = "mul_r4")]
		[Description("Mul.r4: pops two floats, pushes product.")]
		MultiplyReal = 0x0014,

		[OperationCode(Name = "div_i4")]
		[Description("Div.i4: divides popped integer STOS by TOS, pushes result.")]
		DivideInteger = 0x0015,

		[OperationCode(Name = "div_u4")]
		[Description("Div.u4: divides popped unsigned integer STOS by TOS, pushes result.")]
		DivideUnsigned = 0x0016,

		[OperationCode(Name = "div_r4")]
		[Description("Div.r4: divides popped float STOS by TOS, pushes result.")]
		DivideReal = 0x0017,

		[OperationCode(Name = "rem_i4")]
		[Description("Rem.i4: divides popped integer STOS by TOS, pushes remainder.")]
		RemainderInteger = 0x0018,

		[OperationCode(Name = "rem_u4")]
		[Description("Div.u4: divides popped unsigned integer STOS by TOS, pushes remainder.")]
		RemainderUnsigned = 0x0019,

		[OperationCode(Name = "rem_r4")]
		[Description("Div.r4: divides popped float STOS by TOS, pushes remainder.")]
		RemainderReal = 0x001A,

		[OperationCode(Name = "not")]
		[Description("Not: bitwise inverts TOS.")]
		Not = 0x001B,

		[OperationCode(Name = "and")]
		[Description("And: bitwise ands popped STOS and TOS, pushes result.")]
		And = 0x001C,

		[OperationCode(Name = "or")]
		[Description("Or: bitwise ors popped STOS and TOS, pushes result.")]
		Or = 0x001D,

		[OperationCode(Name = "xor")]
		[Description("Xor: bitwise xors popped STOS and TOS, pushes result.")]
		ExclusiveOr = 0x001E,

		[OperationCode(Name = "shl")]
		[Description("Shl: shifts popped STOS left by TOS bits, pushes result.")]
		ShiftLeft = 0x001F,

		[OperationCode(Name = "shr_i")]
		[Description("Shr.i: shifts popped signed integer STOS left by TOS bits, pushes result.")]
		ShiftRightSigned = 0x0020,

		[OperationCode(Name = "shr_u")]
		[Description("Shr.u: shifts popped unsigned integer STOS left by TOS bits, pushes result.")]
		ShiftRightUnsigned = 0x0021,

		[OperationCode(Name = "conv_r4_i4")]
		[Description("Conv.r4.i4: pops float TOS, converts to signed integer and pushes result.")]
		ConvertFloatToInteger = 0x0022,

		[OperationCode(Name = "conv_r4_u4")]
		[Description("Conv.r4.u4: pops float TOS, converts to unsigned integer and pushes result.")]
		ConvertFloatToUnsigned = 0x0023,

		[OperationCode(Name = "conv_i4_r4")]
		[Description("Conv.i4.r4: pops signed integer TOS, converts to float and pushes result.")]
		ConvertIntegerToFloat = 0x0024,

		[OperationCode(Name = "conv_u4_r4")]
		[Description("Conv.u4.r4: pops unsigned integer TOS, converts to float and pushes result.")]
		ConvertUnsignedToFloat = 0x0025,

		[OperationCode(Name = "ldloc")]
		[Description("Ldloc offset: pushes local or argument at specified offset.")]
		LoadLocal = 0x00010026,

		[OperationCode(Name = "stloc")]
		[Description("Stloc offset: stores popped value at local or argument at specified offset.")]
		StoreLocal = 0x00010027,

		[OperationCode(Name = "ldloc_n")]
		[Description("Ldloc.n len offset: pushes local or argument at specified offset with specified word size.")]
		LoadLocalSized = 0x00020028,

		[OperationCode(Name = "stloc_n")]
		[Description("Stloc.n len offset: stores popped value at local or argument at specified offset with word size.")]
		StoreLocalSized = 0x00020029,

		[OperationCode(Name = "ldloca")]
		[Description("Ldloca offset: pushes home address of local or argument with specified offset.")]
		LoadLocalHome = 0x0001002A,

		[OperationCode(Name = "ldind")]
		[Description("Ldind: pops address, pushes value at address.")]
		LoadIndirect = 0x002B,

		[OperationCode(Name = "stind")]
		[Description("Stind: pops value and address, and stores value at address.")]
		StoreIndirect = 0x002C,

		[OperationCode(Name = "ldfld")]
		[Description("Ldfld offset: pushes field value from specified offset.")]
		LoadField = 0x0001002D,

		[OperationCode(Name = "stfld")]
		[Description("Stfld offset: pops value and stores it to the field at specified offset.")]
		StoreField = 0x0001002E,

		[OperationCode(Name = "ldfld_n")]
		[Description("Ldfld.n len offset: pushes field value from specified offset, with word size.")]
		LoadFieldSized = 0x0002002F,

		[OperationCode(Name = "stfld_n")]
		[Description("Stfld.n len offset: pops value and stores it to the field at specified offset, with word size.")]
		StoreFieldSized = 0x00020030,

		[OperationCode(Name = "ldfldvt")]
		[Description("Ldfldvt size offset: pops struct of specified size, pushes field at specified offset.")]
		LoadValueTypeField = 0x00020031,

		[OperationCode(Name = "ldfldvt_n")]
		[Description("Ldfltvt.n size len offset: pops struct, pushes field at specified offset, with word size len.")]
		LoadValueTypeFieldSized = 0x00030032,

		[OperationCode(Name = "ldflda")]
		[Description("Ldflda offset: Pops an instance address; pushes the home of the field within that instance.")]
		LoadFieldHome = 0x00010033,

		[OperationCode(Name = "ldabs")]
		[Description("Ldabs offset: Pushes the value of a static field.")]
		LoadAbsolute = 0x00010034,

		[OperationCode(Name = "ldabs_n")]
		[Description("Ldabs.n len offset: Pushes the value of a static field with specified word length.")]
		LoadAbsoluteSized = 0x00010035,

		[OperationCode(Name = "ldabsa")]
		[Description("Ldabsa offset: Pushes the home address of the static field at specified offset.")]
		LoadAbsoluteHome = 0x00010036,

		[OperationCode(Name = "stabs")]
		[Description("Stabs offset: Pops a value and stores it to a static field.")]
		StoreAbsolute = 0x00010037,

		[OperationCode(Name = "stabs_n")]
		[Description("Stabs.n len offset: Pops a value with specified word length and stores it to a static field.")]
		StoreAbsoluteSized = 0x00010038,

		[OperationCode(Name = "ldelem")]
		[Description("Ldelem: pops element index and vector address, and pushes the element.")]
		LoadElement = 0x0039,

		[OperationCode(Name = "ldelema")]
		[Description("Ldelema: pops element index and vector address, and pushes the element address.")]
		LoadElementAddress = 0x003A,

		[OperationCode(Name = "ldelema_n")]
		[Description("Ldelema.n size: pops index of sized element, pops vector address, and pushes the element address.")]
		LoadElementAddressSized = 0x0001003B,

		[OperationCode(Name = "stelem")]
		[Description("Stelem: pops value, element index and vector, and stores the value to the specified element.")]
		StoreElement = 0x003C,

		[OperationCode(Name = "rld")]
		[Description("Rld offset: pushes value of native register at specified word offset.")]
		RegisterLoad = 0x0001003D,

		[OperationCode(Name = "rst")]
		[Description("Rst offset: pops value and stores it to native register at specified word offset.")]
		RegisterStore = 0x0001003E,

		[OperationCode(Name = "rlde")]
		[Description("Rlde len offset: pops index, pushes value of native register at accumulated address.")]
		RegisterLoadElement = 0x0002003F,

		[OperationCode(Name = "rste")]
		[Description("Rste len offset: pops value and index, and stores value to native register at accumulated address.")]
		RegisterStoreElement = 0x00020040,

		[OperationCode(Name = "br")]
		[Description("Br: unconditional branch.")]
		Branch = 0x00010041,

		[OperationCode(Name = "brfalse")]
		[Description("Brfalse target: branch to specified target if TOS is 0.")]
		BranchFalse = 0x00010042,

		[OperationCode(Name = "brtrue")]
		[Description("Brtrue target: branch to specified target if TOS is not 0.")]
		BranchTrue = 0x00010043,

		[OperationCode(Name = "beq")]
		[Description("Beq target: branch to specified target if two topmost elements are equal.")]
		BranchEqual = 0x00010044,

		[OperationCode(Name = "bne")]
		[Description("Bne target: branch to specified target if two topmost elements are not equal or unordered.")]
		BranchNotEqual = 0x00010045,

		[OperationCode(Name = "bge_i")]
		[Description("Bge.i target: branch to specified target if STOS is greater or equal to TOS (signed).")]
		BranchGreaterOrEqualInteger = 0x00010046,

		[OperationCode(Name = "bge_u")]
		[Description("Bge.u target: branch to specified target if STOS is greater or equal to TOS (unsigned).")]
		BranchGreaterOrEqualUnsigned = 0x00010047,

		[OperationCode(Name = "bge_f")]
		[Description("Bge.f target: branch to specified target if STOS is greater or equal to TOS, or unordered.")]
		BranchGreaterOrEqualReal = 0x00010048,

		[OperationCode(Name = "bgt_i")]
		[Description("Bgt.i target: branch to specified target if STOS is greater as TOS (signed).")]
		BranchGreaterInteger = 0x00010049,

		[OperationCode(Name = "bgt_u")]
		[Description("Bgt.u target: branch to specified target if STOS is greater as TOS (unsigned).")]
		BranchGreaterUnsigned = 0x0001004A,

		[OperationCode(Name = "bgt_f")]
		[Description("Bgt.f target: branch to specified target if STOS is greater as TOS, or unordered.")]
		BranchGreaterReal = 0x0001004B,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "ble_i")]
		[Description("Ble.i target: branch to specified target if STOS is less than or equal to TOS (signed).")]
		BranchLessOrEqualInteger = 0x0001004C,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "ble_u")]
		[Description("Ble.u target: branch to specified target if STOS is less than or equal to TOS (unsigned).")]
		BranchLessOrEqualUnsigned = 0x0001004D,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "ble_f")]
		[Description("Ble.f target: branch to specified target if STOS is less than or equal to TOS, or unordered.")]
		BranchLessOrEqualReal = 0x0001004E,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "blt_i")]
		[Description("Blt.i target: branch to specified target if STOS is less than TOS (signed).")]
		BranchLessInteger = 0x0001004F,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "blt_u")]
		[Description("Blt.u target: branch to specified target if STOS is less than TOS (unsigned).")]
		BranchLessUnsigned = 0x00010050,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "blt_f")]
		[Description("Blt.f target: branch to specified target if STOS is less than TOS, or unordered.")]
		BranchLessReal = 0x00010051,

		[OperationCode(Name = "ceq")]
		[Description("Ceq: pops two values, pushes 1 if equal; otherwise 0.")]
		CompareEqual = 0x0052,

		[OperationCode(Name = "cgt_i")]
		[Description("Cgt.i: pops two integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
		CompareGreaterInteger = 0x0053,

		[OperationCode(Name = "cgt_u")]
		[Description("Cgt.u: pops two unsigned integers, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
		CompareGreaterUnsigned = 0x0054,

		[OperationCode(Name = "cgt_f")]
		[Description("Cgt.f: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
		CompareGreaterReal = 0x0055,

		[OperationCode(Name = "clt_i")]
		[Description("Clt.i: pops two integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
		CompareLessInteger = 0x0056,

		[OperationCode(Name = "clt_u")]
		[Description("Clt.u: pops two unsigned integers, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
		CompareLessUnsigned = 0x0057,

		[OperationCode(Name = "clt_f")]
		[Description("Clt.f: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
		CompareLessReal = 0x0058,

		[OperationCode(Name = "call")]
		[Description("Call nloc len target: static call.")]
		Call = 0x00030059,

		[OperationCode(Name = "calli")]
		[Description("Calli nloc len: dynamic call.")]
		CallIndirect = 0x0002005A,

		[OperationCode(Name = "ret")]
		[Description("Ret len: return from method, return value has specified word size.")]
		Return = 0x0001005B,

		[OperationCode(Name = "switch_")]
		[Description("Switch len [targets]: pops table index, jumps to target at index or falls true if not in range.")]
		Switch = 0x0001005C,

		[OperationCode(Name = "dup")]
		[Description("Dup: push what's at TOS.")]
		Duplicate = 0x005D,

		[OperationCode(Name = "dup_n")]
		[Description("Dup.n: pushes a value with specified word at TOS again.")]
		DuplicateSeveral = 0x0001005E,

		[OperationCode(Name = "pop")]
		[Description("Pop: pops the stack.")]
		Pop = 0x005F,

		[OperationCode(Name = "pop_n")]
		[Description("Pop.n: pops the stack n times.")]
		PopSeveral = 0x00010060,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "acos")]
		[Description("Acos: pushes the angle whose cosine is the popped TOS.")]
		ArcCosine = 0x0061,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "asin")]
		[Description("Asin: pushes the angle whose cosine is the popped TOS.")]
		ArcSine = 0x0062,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "atan")]
		[Description("Atan: pushes the angle whose tangent is the popped TOS.")]
		ArcTangent = 0x0063,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "atan2")]
		[Description("Atan2: pushes the angle whose tangent is the quotient of STOS and TOS.")]
		ArcTangent2 = 0x0064,

		[OperationCode(Name = "cos")]
		[Description("Cos: pushes the cosine of the popped TOS.")]
		Cosine = 0x0065,

		[OperationCode(Name = "sin")]
		[Description("Sin: pushes the sine of the popped TOS.")]
		Sine = 0x0066,

		[OperationCode(Name = "tan")]
		[Description("Tan: pushes the tangent of the popped TOS.")]
		Tangent = 0x0067,

		[OperationCode(Name = "cosh")]
		[Description("Cosh: pushes the hyperbolic cosine of the popped TOS.")]
		HyperbolicCosine = 0x0068,

		[OperationCode(Name = "sinh")]
		[Description("Sinh: pushes the hyperbolic sine of the popped TOS.")]
		HyperbolicSine = 0x0069,

		[OperationCode(Name = "tanh")]
		[Description("Tanh: pushes the hyperbolic tangent of the popped TOS.")]
		HyperbolicTangent = 0x006A,

		[OperationCode(Name = "exp")]
		[Description("Exp: pushes e raised to the popped TOS.")]
		Exponential = 0x006B,

		[OperationCode(Name = "log")]
		[Description("Log: pushes the natural logarithm of the popped TOS.")]
		Logarithm = 0x006C,

		[OperationCode(Name = "log10")]
		[Description("Log10: pushes base 10 logarithm of the popped TOS.")]
		LogarithmBase10 = 0x006D,

		[OperationCode(Name = "pow")]
		[Description("Pow: pushes the popped STOS raised to the (popped) TOSth power.")]
		Power = 0x006E,

		[OperationCode(Name = "sqrt")]
		[Description("Sqrt: pushes the square root of the popped TOS.")]
		SquareRoot = 0x006F,

		[OperationCode(Name = "ceil")]
		[Description("Ceil: pushes the smallest integer greater than or equal to the popped TOS.")]
		Ceiling = 0x0070,

		[OperationCode(Name = "fabs")]
		[Description("Fabs: pushes the absolute value of the popped TOS.")]
		Absolute = 0x0071,

		[OperationCode(Name = "floor")]
		[Description("Floor: pushes the largest integer less than or equal to the popped TOS.")]
		Floor = 0x0072,

		[OperationCode(Name = "new")]
		[Description("New size len: allocates space of the specified size on the heap and saves the address twice before the arguments of the specified length.")]
		New = 0x00020073,

		[OperationCode(Name = "newarr")]
		[Description("Newarr: allocates space for a vector with the popped length on the heap and pushes the address.")]
		NewArray = 0x074,

		[OperationCode(Name = "newarr_n")]
		[Description("Newarr len: same as newarr, but individual elements have specified length.")]
		NewArraySized = 0x00010075,

		[OperationCode(Name = "ldc_r8")]
		[Description("Ldc.r8 value: load specified double constant, laid out in little endian format.")]
		LoadDoubleConstant = 0x00020076,

		[OperationCode(Name = "neg_r8")]
		[Description("Neg.r8: negate double TOS.")]
		NegateDouble = 0x0077,

		[OperationCode(Name = "add_r8")]
		[Description("Add.r8: pops two doubles, pushes sum.")]
		AddDouble = 0x0078,

		[OperationCode(Name = "sub_r8")]
		[Description("Sub.r8: subtracts popped double TOS from STOS, pushes result.")]
		SubtractDouble = 0x0079,

		[OperationCode(Name = "mul_r8")]
		[Description("Mul.r8: pops two doubles, pushes product.")]
		MultiplyDouble = 0x007A,

		[OperationCode(Name = "div_r8")]
		[Description("Div.r8: divides popped double STOS by TOS, pushes result.")]
		DivideDouble = 0x007B,

		[OperationCode(Name = "rem_r8")]
		[Description("Div.d4: divides popped double STOS by TOS, pushes remainder.")]
		RemainderDouble = 0x007C,

		[OperationCode(Name = "conv_r8_i4")]
		[Description("Conv.r8.i4: pops double TOS, converts to signed integer and pushes result.")]
		ConvertDoubleToInteger = 0x007D,

		[OperationCode(Name = "conv_r8_u4")]
		[Description("Conv.r8.u4: pops double TOS, converts to unsigned integer and pushes result.")]
		ConvertDoubleToUnsigned = 0x007E,

		[OperationCode(Name = "conv_i4_r8")]
		[Description("Conv.i4.r8: pops signed integer TOS, converts to double and pushes result.")]
		ConvertIntegerToDouble = 0x007F,

		[OperationCode(Name = "conv_u4_r8")]
		[Description("Conv.u4.r8: pops unsigned integer TOS, converts to double and pushes result.")]
		ConvertUnsignedToDouble = 0x0080,

		[OperationCode(Name = "conv_r4_r8")]
		[Description("Conv.r4.r8: pops float TOS, converts to double and pushes result.")]
		ConvertFloatToDouble = 0x0081,

		[OperationCode(Name = "conv_r8_r4")]
		[Description("Conv.r8.r4: pops double TOS, converts to float and pushes result.")]
		ConvertDoubleToFloat = 0x0082,

		[OperationCode(Name = "ldind_r8")]
		[Description("Ldind.r8: pops address, pushes double value at address.")]
		LoadDoubleIndirect = 0x0083,

		[OperationCode(Name = "stind_r8")]
		[Description("Stind.r8: pops double value and address, and stores value at address.")]
		StoreDoubleIndirect = 0x0084,

		[OperationCode(Name = "ldelem_r8")]
		[Description("Ldelem.r8: pops element index and vector address, and pushes the double element.")]
		LoadDoubleElement = 0x0085,

		[OperationCode(Name = "stelem_r8")]
		[Description("Stelem.r8: pops double value, element index and vector, and stores the value to the specified element.")]
		StoreDoubleElement = 0x0086,

		[OperationCode(Name = "rld_2")]
		[Description("Rld.2 offset: pushes 64bit value of native register at specified word offset.")]
		RegisterLoad2 = 0x00010087,

		[OperationCode(Name = "rst_2")]
		[Description("Rst.2 offset: pops 64bit value and stores it to native register at specified word offset.")]
		RegisterStore2 = 0x00010088,

		[OperationCode(Name = "rlde_2")]
		[Description("Rlde.2 len offset: pops index, pushes 64bit value of native register at accumulated address.")]
		RegisterLoadElement2 = 0x00020089,

		[OperationCode(Name = "rste_2")]
		[Description("Rste.2 len offset: pops 64bit value and index, and stores 64bit value to native register at accumulated address.")]
		RegisterStoreElement2 = 0x0002008A,

		[OperationCode(Name = "bge_r8")]
		[Description("Bge.r8 target: branch to specified target if STOS is greater or equal to TOS, or unordered.")]
		BranchGreaterOrEqualDouble = 0x0001008B,

		[OperationCode(Name = "bgt_r8")]
		[Description("Bgt.r8 target: branch to specified target if STOS is greater as TOS, or unordered.")]
		BranchGreaterDouble = 0x0001008C,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "ble_r8")]
		[Description("Ble.r8 target: branch to specified target if STOS is less than or equal to TOS, or unordered.")]
		BranchLessOrEqualDouble = 0x0001008D,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "blt_r8")]
		[Description("Blt.r8 target: branch to specified target if STOS is less than TOS, or unordered.")]
		BranchLessDouble = 0x0001008E,

		[OperationCode(Name = "cgt_r8")]
		[Description("Cgt.r8: pops two floats, pushes 1 if 2nd value is greater than the 1st; otherwise 0.")]
		CompareGreaterDouble = 0x008F,

		[OperationCode(Name = "clt_r8")]
		[Description("Clt.r8: pops two floats, pushes 1 if 2nd value is less than the 1st; otherwise 0.")]
		CompareLessDouble = 0x0090,

		[OperationCode(Name = "beq_r8")]
		[Description("Beq.r8 target: branch to specified target if two topmost doubles are equal.")]
		BranchEqualDouble = 0x00010091,

		[OperationCode(Name = "bne_r8")]
		[Description("Bne.r8 target: branch to specified target if two topmost doubles are not equal or unordered.")]
		BranchNotEqualDouble = 0x00010092,

		[OperationCode(Name = "ceq_r8")]
		[Description("Ceq.r8: pops two doubles, pushes 1 if equal; otherwise 0.")]
		CompareEqualDouble = 0x0093,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "acos_r8")]
		[Description("Acos: pushes the angle whose cosine is the popped TOS (double precision).")]
		ArcCosineDouble = 0x0094,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "asin_r8")]
		[Description("Asin: pushes the angle whose cosine is the popped TOS (double precision).")]
		ArcSineDouble = 0x0095,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "atan_r8")]
		[Description("Atan: pushes the angle whose tangent is the popped TOS (double precision).")]
		ArcTangentDouble = 0x0096,

		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Is compound")]
		[OperationCode(Name = "atan2_r8")]
		[Description("Atan2: pushes the angle whose tangent is the quotient of STOS and TOS (double precision).")]
		ArcTangent2Double = 0x0097,

		[OperationCode(Name = "cos_r8")]
		[Description("Cos: pushes the cosine of the popped TOS (double precision).")]
		CosineDouble = 0x0098,

		[OperationCode(Name = "sin_r8")]
		[Description("Sin: pushes the sine of the popped TOS (double precision).")]
		SineDouble = 0x0099,

		[OperationCode(Name = "tan_r8")]
		[Description("Tan: pushes the tangent of the popped TOS (double precision).")]
		TangentDouble = 0x009A,

		[OperationCode(Name = "cosh_r8")]
		[Description("Cosh: pushes the hyperbolic cosine of the popped TOS (double precision).")]
		HyperbolicCosineDouble = 0x009B,

		[OperationCode(Name = "sinh_r8")]
		[Description("Sinh: pushes the hyperbolic sine of the popped TOS (double precision).")]
		HyperbolicSineDouble = 0x009C,

		[OperationCode(Name = "tanh_r8")]
		[Description("Tanh: pushes the hyperbolic tangent of the popped TOS (double precision).")]
		HyperbolicTangentDouble = 0x009D,

		[OperationCode(Name = "exp_r8")]
		[Description("Exp: pushes e raised to the popped TOS (double precision).")]
		ExponentialDouble = 0x009E,

		[OperationCode(Name = "log_r8")]
		[Description("Log: pushes the natural logarithm of the popped TOS (double precision).")]
		LogarithmDouble = 0x009F,

		[OperationCode(Name = "log10_r8")]
		[Description("Log10: pushes base 10 logarithm of the popped TOS (double precision).")]
		LogarithmBase10Double = 0x00A0,

		[OperationCode(Name = "pow_r8")]
		[Description("Pow: pushes the popped STOS raised to the (popped) TOSth power (double precision).")]
		PowerDouble = 0x00A1,

		[OperationCode(Name = "sqrt_r8")]
		[Description("Sqrt: pushes the square root of the popped TOS (double precision).")]
		SquareRootDouble = 0x00A2,

		[OperationCode(Name = "ceil_r8")]
		[Description("Ceil: pushes the smallest integer greater than or equal to the popped TOS (double precision).")]
		CeilingDouble = 0x00A3,

		[OperationCode(Name = "fabs_r8")]
		[Description("Fabs: pushes the absolute value of the popped TOS (double precision).")]
		AbsoluteDouble = 0x00A4,

		[OperationCode(Name = "floor_r8")]
		[Description("Floor: pushes the largest integer less than or equal to the popped TOS (double precision).")]
		FloorDouble = 0x00A5,
	}
}
#pragma warning restore 1591
