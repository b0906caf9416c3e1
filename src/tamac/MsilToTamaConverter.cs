/*
 * Compiles each type carrying the Tama attribute into a Tama program by walking its fields, task
 * methods and static constructor, and feeds everything into one shared instruction generator. When
 * no blocking errors occur, it writes an .asm and a .tama file beside the unit. Static fields of
 * the program, and of satellite types it reaches, get offsets as they are visited. Methods are
 * tracked in a visited map so that callers can detect reentrancy. Register layouts are registered
 * by id, and an ESI dictionary is loaded from a file next to the defining assembly or from data
 * embedded in it. Per-program state is cleared after each program type, so programs are compiled
 * one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;
using System.Security;
using Microsoft.Cci;
using Microsoft.Cci.MutableCodeModel;
using Melbenex.Tam.Registers.Esi;
using Melbenex.Tama.Compiler.Errors;
using Melbenex.Tama.Vmid5;

namespace Melbenex.Tama.Compiler
{
	internal sealed class MsilToTamaConverter : BaseMetadataTraverser
	{
		/// <summary>
		/// The host's platform type must implement ITamaPlatformType, because the cast throws
		/// otherwise.
		/// </summary>
		public MsilToTamaConverter(ITamaHost host)
		{
			if (host == null) { throw new ArgumentNullException("host"); }
			this.host = host;
			types = (ITamaPlatformType)host.PlatformType;
			generator = new TamaInstructionGenerator(host);
		}

		public ITamaHost Host
		{
			get { return host; }
		}

		public TamaInstructionGenerator Generator
		{
			get { return generator; }
		}

		ITypeReference programType;
		/// <summary>
		/// Counts types carrying the Tama attribute, not task methods; Visit(IAssembly) reports
		/// NoTamaTasks when it is still zero.
		/// </summary>
		int taskCount;
		/// <summary>
		/// Set by ReportError for any non-warning message; it blocks output for the current program
		/// and is reset after that program.
		/// </summary>
		bool primaryErrorsEncountered;

		readonly ITamaHost host;
		readonly ITamaPlatformType types;
		readonly TamaInstructionGenerator generator;
		/// <summary>
		/// Offsets returned by generator.AddStaticField, keyed by field, for the program currently
		/// being compiled.
		/// </summary>
		readonly IDictionary<IFieldDefinition, uint> staticFields = new Dictionary<IFieldDefinition, uint>();
		/// <summary>
		/// Only the keys matter; it serves as a set so that a type's members are traversed at most
		/// once per program.
		/// </summary>
		readonly IDictionary<ITypeDefinition, object> visitedTypes = new Dictionary<ITypeDefinition, object>();
		/// <summary>
		/// A null value means the method's conversion is still in progress (set by VisitMethod);
		/// LeaveMethod replaces it with the finished converter.
		/// </summary>
		readonly IDictionary<IMethodReference, MethodConverter> visitedMethods = new Dictionary<IMethodReference, MethodConverter>();
		/// <summary>
		/// Held back and reported only when the program has no primary errors.
		/// </summary>
		readonly List<TamaCompilerErrorMessage> secondaryErrors = new List<TamaCompilerErrorMessage>();
		/// <summary>
		/// Keyed by register layout id and never cleared, so a loaded ESI map is shared by later
		/// programs.
		/// </summary>
		readonly IDictionary<uint, EtherCATDict> esiMaps = new Dictionary<uint, EtherCATDict>();

		/// <summary>
		/// Looks for "EsiDict." + rlid + ".xml" in the assembly's directory, so rlid 7 gives
		/// EsiDict.7.xml. A missing file returns null silently, while path or read failures are
		/// reported as InternalError and also yield null.
		/// </summary>
		EtherCATDict/*?*/ LoadEsiFromFile(ILocation location, uint rlid, IAssembly assembly)
		{
			string/*?*/ directory;
			try {
				directory = Path.GetDirectoryName(assembly.Location);
			} catch (PathTooLongException ex) {
				ReportError(new[] { location }, ErrorCode.InternalError, "Failed to determine the register layout directory. " + ex.Message);
				directory = null;
			}
			EtherCATDict/*?*/ esi;
			if (directory != null) {
				var fullPath = Path.Combine(directory, "EsiDict." + rlid + ".xml");
				if (File.Exists(fullPath)) {
					try {
						esi = EtherCATDict.Load(fullPath);
					} catch (IOException ex) {
						ReportError(new[] { location }, ErrorCode.InternalError, "Failed to load the ESI file. " + ex.Message);
						esi = null;
					} catch (UnauthorizedAccessException ex) {
						ReportError(new[] { location }, ErrorCode.InternalError, "Failed to load the ESI file. " + ex.Message);
						esi = null;
					}
				}
				else {
					esi = null;
				}
			}
			else {
				esi = null;
			}
			return esi;
		}

		/// <summary>
		/// Fallback source: EsiLocator walks the assembly for compressed ESI bytes; null when none
		/// are found.
		/// </summary>
		static EtherCATDict/*?*/ LoadEsiFromAssembly(IAssembly assembly)
		{
			var locator = new EsiLocator();
			assembly.Dispatch(locator);
			var esiXmlCompressed = locator.EsiXmlCompressed;
			return esiXmlCompressed == null ? null : EtherCATDict.LoadFromBytes(esiXmlCompressed);
		}

		void LoadEsi(ILocation location, IMethodDefinition methodToCall, uint rlid)
		{
			// locate register layout
			var navigator = new AssemblyNavigator();
			methodToCall.Dispatch(navigator);
			var assembly = navigator.Assembly;
			// The file on disk takes precedence over the embedded copy.
			var esi = LoadEsiFromFile(location, rlid, assembly)
				?? LoadEsiFromAssembly(assembly);
			// Only a loaded map is cached, so a missing ESI is looked up again on every
			// RegisterRlid call for that id.
			if (esi != null) {
				esiMaps.Add(rlid, esi);
			}
		}

		internal void ReportError(IEnumerable<ILocation> locations, ErrorCode errorCode, params Object[] args)
		{
			var message = new TamaCompilerErrorMessage(Host.SourceLocationProvider, this, locations, errorCode, args);
			// Warnings do not count as primary errors.
			primaryErrorsEncountered |= !message.IsWarning;
			Host.ReportError(message);
		}

		internal void ReportSecondaryError(ILocation location, ErrorCode errorCode, params Object[] args)
		{
			secondaryErrors.Add(new TamaCompilerErrorMessage(host.SourceLocationProvider, this, new[] { location }, errorCode, args));
		}

		internal Task? GetTamacTask(IMethodReference method)
		{
			Task? task = null;
			foreach (var attribute in method.Attributes) {
				if (TypeHelper.TypesAreEquivalent(attribute.Type, types.TamaTaskAttribute)) {
					// Takes the first argument of the first TamaTask attribute as the task value;
					// null is returned when the method has no such attribute.
					task = (Task)((IMetadataConstant)attribute.Arguments.First()).Value;
					break;
				}
			}
			return task;
		}

		internal void VisitMethod(IMethodReference method)
		{
			visitedMethods[method] = null;
		}

		internal void LeaveMethod(IMethodReference method, MethodConverter/*!*/ converter)
		{
			visitedMethods[method] = converter;
		}

		internal MethodConverter/*?*/ IsVisited(IMethodReference method, out bool reentrant)
		{
			MethodConverter/*?*/ result;
			var visited = visitedMethods.TryGetValue(method.ResolvedMethod, out result);
			// Reentrant is true while the resolved method's conversion is in progress, or when the
			// method carries a TamaTask attribute.
			reentrant = visited && result == null || method.Attributes.Any(attr => TypeHelper.TypesAreEquivalent(attr.Type, types.TamaTaskAttribute));
			return result;
		}

		internal void VisitSatelliteType(ITypeDefinition typeDefinition)
		{
			// The type's fields are visited first so their static offsets exist before its methods
			// are converted.
			if (!visitedTypes.ContainsKey(typeDefinition)) {
				path.Push(typeDefinition);
				Visit(typeDefinition.Fields);
				Visit(typeDefinition.Methods);
				Visit(typeDefinition.NestedTypes);
				path.Pop();
				visitedTypes.Add(typeDefinition, null);
			}
		}

		internal uint RegisterRlid(ILocation location, IMethodDefinition registerGetter)
		{
			// Single throws unless the getter's containing type has exactly one register layout
			// attribute.
			var registerLayoutAttribute = registerGetter.ContainingType.ResolvedType.Attributes.Where(a => TypeHelper.TypesAreEquivalent(a.Type, types.TamaRegisterLayoutAttribute)).Single();
			var rlid = (uint)((IMetadataConstant)registerLayoutAttribute.Arguments.First()).Value;
			if (!host.IgnoreEsi && !esiMaps.ContainsKey(rlid)) {
				LoadEsi(location, registerGetter, rlid);
			}
			// The Alignment named argument is optional; without it the layout is defined with
			// alignment 4.
			var alignment = registerLayoutAttribute.NamedArguments.Where(na => na.ArgumentName.Value == "Alignment").FirstOrDefault();
			Generator.DefineRegisterLayout(location, rlid, alignment != null ? (int)((IMetadataConstant)alignment.ArgumentValue).Value : 4);
			return rlid;
		}

		internal EtherCATDict GetEsiMap(uint rlid)
		{
			EtherCATDict/*?*/ result;
			esiMaps.TryGetValue(rlid, out result);
			return result;
		}

		public override void Visit(IAssembly assembly)
		{
			base.Visit(assembly);
			if (taskCount == 0) {
				ReportError(new[] { new BinaryLocation(new BinaryDocument(assembly.Location, assembly.Name, 0), 0) }, ErrorCode.NoTamaTasks);
			}
		}

		/// <summary>
		/// Returns false with offset 0 for a null field.
		/// </summary>
		internal bool TryGetStaticFieldOffset(IFieldDefinition/*?*/ field, IMethodReference caller, out uint offset)
		{
			if (field == null) {
				offset = 0;
				return false;
			}
			// A field of another type makes that type a satellite, which is visited now so its
			// static fields get offsets before the lookup.
			if (!TypeHelper.TypesAreEquivalent(field.ContainingType, caller.ContainingType)) {
				VisitSatelliteType(field.ContainingType.ResolvedType);
			}
			return staticFields.TryGetValue(field, out offset);
		}

		public override void Visit(IFieldDefinition fieldDefinition)
		{
			// Only static fields that are neither constants nor global fields take storage;
			// Dictionary.Add would throw if one field were visited twice.
			if (fieldDefinition.IsStatic && !fieldDefinition.IsCompileTimeConstant && !(fieldDefinition is IGlobalFieldDefinition)) {
				var offset = generator.AddStaticField(MethodConverter.GetSizeOfType(fieldDefinition.Type));
				staticFields.Add(fieldDefinition, offset);
			}
			base.Visit(fieldDefinition);
		}

		public override void Visit(IMethodDefinition method)
		{
			// Within the program type, only task methods and the static constructor are converted
			// here; constructing a MethodConverter performs the conversion.
			if (TypeHelper.TypesAreEquivalent(method.ContainingType, programType)) {
				if (GetTamacTask(method).HasValue || method.IsStaticConstructor) {
					if (!method.IsStatic) { ReportError(method.Locations, ErrorCode.TaskNotStatic); }
					if (method.ParameterCount > 0) { ReportError(method.Locations, ErrorCode.TaskWithParameters); }
					var converter = new MethodConverter(this, method, true);
					generator.ReportMaxStackFromTask(converter.MaximalStackSize - 2u);
				}
			}
			else if (!(method is IGlobalMethodDefinition)) {
				if (method.IsStaticConstructor) { ReportError(method.Locations, ErrorCode.SatelliteTypeHasStaticConstructor); }
			}
		}

		public override void Visit(ITypeDefinition typeDefinition)
		{
			// Attributes whose type does not resolve (Dummy.Type) are skipped.
			if (typeDefinition.Attributes.Any(attr => attr.Type.ResolvedType != Dummy.Type && TypeHelper.TypesAreEquivalent(attr.Type, types.TamaAttribute))) {
				// record this program for further processing
				programType = typeDefinition;
				taskCount++;
				visitedTypes.Add(typeDefinition, null); // avoid visiting fields etc. of the program separately.

				// get the (file) location
				string location;
				var namespaceType = typeDefinition as INamespaceTypeDefinition;
				if (namespaceType != null) location = namespaceType.ContainingUnitNamespace.Unit.Location;
				else location = "unit";
				// The name passed to ChangeProgram is the type name, a comma and the unit
				// location.
				var typeName = TypeHelper.GetTypeName(typeDefinition);
				generator.ChangeProgram(typeName + ", " + location);

				// visit children
				path.Push(typeDefinition);
				Visit(typeDefinition.Fields);
				Visit(typeDefinition.Methods);
				Visit(typeDefinition.NestedTypes);
				path.Pop();

				// program finished: write the output file if no errors occured.
				if (!primaryErrorsEncountered && !generator.ErrorsReported) {
					secondaryErrors.ForEach(error => host.ReportError(error));
					var anyError = secondaryErrors.Any(error => !error.IsWarning);
					if (!anyError) {
						try {
							// ChangeExtension swaps the unit's extension, so a unit "App.dll" with
							// type "Blink" yields "App.Blink.asm" and "App.Blink.tama".
							var asmFile = Path.ChangeExtension(location, typeName + ".asm");
							var tamaFile = Path.ChangeExtension(location, typeName + ".tama");
							using (TextWriter asm = new StreamWriter(asmFile)) {
								using (var bin = new BinaryWriter(new FileStream(tamaFile, FileMode.Create))) {
									generator.Emit(asm, bin);
									host.ReportCompilation(tamaFile, asmFile);
								}
							}
						} catch (IOException ex) {
							// Write failures become primary errors for the program type.
							ReportError(typeDefinition.Locations, ErrorCode.WritingFailed, ex.Message);
						} catch (SecurityException ex) {
							ReportError(typeDefinition.Locations, ErrorCode.WritingFailed, ex.Message);
						}
					}
				}

				// clean up
				visitedTypes.Clear();
				visitedMethods.Clear();
				staticFields.Clear();
				primaryErrorsEncountered = false;
				secondaryErrors.Clear();
			}
		}
	}
}
