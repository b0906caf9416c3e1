// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// A custom attribute, its arguments decoded by Cecil (enumerations come as their underlying type).
	/// </summary>
	sealed class CustomAttributeWrapper : ICustomAttribute {
		readonly CecilModel model;
		readonly CustomAttribute attribute;
		IMetadataExpression[] arguments;
		IMetadataNamedArgument[] namedArguments;

		internal CustomAttributeWrapper(CecilModel model, CustomAttribute attribute) {
			this.model = model;
			this.attribute = attribute;
		}

		public ITypeReference Type => model.Type(attribute.AttributeType);

		public IEnumerable<IMetadataExpression> Arguments {
			get {
				if (arguments == null) {
					// Decoding needs the enumeration types of the arguments; when one cannot be found the
					// attribute shows no arguments.
					arguments = CecilModel.TryResolve(() => attribute.ConstructorArguments
						.Select(a => (IMetadataExpression)new MetadataConstant(model, a))
						.ToArray()) ?? new IMetadataExpression[0];
				}
				return arguments;
			}
		}

		public IEnumerable<IMetadataNamedArgument> NamedArguments {
			get {
				if (namedArguments == null) {
					namedArguments = CecilModel.TryResolve(() => attribute.Properties
						.Select(a => (IMetadataNamedArgument)new MetadataNamedArgument(model, a))
						.Concat(attribute.Fields.Select(a => new MetadataNamedArgument(model, a)))
						.ToArray()) ?? new IMetadataNamedArgument[0];
				}
				return namedArguments;
			}
		}

		public override string ToString() => TypeHelper.GetTypeName(Type);
	}

	sealed class MetadataConstant : IMetadataConstant {
		readonly CecilModel model;
		readonly CustomAttributeArgument argument;

		internal MetadataConstant(CecilModel model, CustomAttributeArgument argument) {
			this.model = model;
			this.argument = argument;
		}

		public object Value => Convert(argument.Value);

		object Convert(object value) {
			// An array argument gives an object[] of its converted elements and a typeof argument
			// gives an ITypeReference, both as the Value of a constant in this stub, unlike
			// Microsoft.Cci, which gives IMetadataCreateArray and IMetadataTypeOf expressions for
			// them.
			switch (value) {
				case CustomAttributeArgument boxed:
					return Convert(boxed.Value);
				case CustomAttributeArgument[] array:
					return array.Select(element => Convert(element.Value)).ToArray();
				case TypeReference type:
					return model.Type(type);
				default:
					return value;
			}
		}

		public override string ToString() => string.Format("{0}", Value);
	}

	sealed class MetadataNamedArgument : IMetadataNamedArgument {
		readonly CecilModel model;
		readonly CustomAttributeNamedArgument argument;

		internal MetadataNamedArgument(CecilModel model, CustomAttributeNamedArgument argument) {
			this.model = model;
			this.argument = argument;
			ArgumentName = model.Name(argument.Name);
		}

		public IName ArgumentName { get; }

		public IMetadataExpression ArgumentValue => new MetadataConstant(model, argument.Argument);

		public override string ToString() => ArgumentName.Value + " = " + ArgumentValue;
	}
}
