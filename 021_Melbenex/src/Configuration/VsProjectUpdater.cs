/*
 * Moves the project files in a workspace to a new SDK version by editing them in memory through
 * the MSBuild object model. Update finds every *.*proj and *.targets file and loads each one. If
 * loading fails only because the compiler targets import cannot be resolved, it strips that import
 * with an XSLT and loads the file again. UpdateTamReferences then points SDK references at the
 * running Workspace assembly's location, and UpdateTamacReferences points the compiler property
 * and import at the new version. A project is saved only when these edits made it dirty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Melbenex.Diagnostics;
using Melbenex.Tam;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Configuration {
	class VsProjectUpdater : IWorkspaceUpdater {
		const string TamSdkPathProperty = "TamSdkPath";
		const string TamSdkRegistry = @"HKEY_LOCAL_MACHINE\SOFTWARE\Melbenex\TAM SDK\";
		const string TamSdkInstallationRegValue = "InstallationDirectory";
		const string TamaCompilerInstallationRegValue = "TamacInstallationDirectory";
		const string TamaCompilerPathPropertyName = "MelbenexTamaCompilerPath";
		const string TamaCompilerTargetFileName = "melbenex.tamac.targets";

		/// <summary>
		/// Both registry forms below put the version key and the value name between these two
		/// strings. The result reads the 64-bit registry view first and the 32-bit view second.
		/// </summary>
		const string RegistryReadFunctionPrefix = "$([MSBuild]::GetRegistryValueFromView('";
		const string RegistryReadFunctionPostfix = "', null, RegistryView.Registry64, RegistryView.Registry32))";

		static Microsoft.Build.BuildEngine.BuildItem GetUnevaluatedItem(Microsoft.Build.BuildEngine.BuildItem evaluatedItem) {
			// The evaluated item is a copy, so the non-public ParentPersistedItem is read by
			// reflection to reach the item as written in the file. Edits to that item are what
			// change the saved XML.
			var propInfo = typeof(Microsoft.Build.BuildEngine.BuildItem).GetProperty("ParentPersistedItem", BindingFlags.Instance | BindingFlags.NonPublic);
			var getMethod = propInfo.GetGetMethod(true);
			return (Microsoft.Build.BuildEngine.BuildItem)getMethod.Invoke(evaluatedItem, null);
		}


		static void StripTamacImport(string projectFile) {
			var transformer = new System.Xml.Xsl.XslCompiledTransform();
			// The stylesheet comes from the resource string TamaProjectCleaner and is compiled
			// before the project file is touched.
			using (var textReader = new StringReader(Resources.TamaProjectCleaner))
			using (var xmlReader = XmlReader.Create(textReader))
				try {
					transformer.Load(xmlReader);
				} catch (System.Xml.Xsl.XsltException xe) {
					throw new TamException("Could not remove Tama compiler input.", xe);
				}

			// The output goes to a sibling .temp file, so the original stays intact if the
			// transform throws.
			var newFileName = projectFile + ".temp";

			using (var writer = XmlWriter.Create(newFileName))
				try {
					transformer.Transform(projectFile, writer);
				} catch (System.Xml.Xsl.XsltException xe) {
					throw new TamException("Could not remove Tama compiler input.", xe);
				} catch (IOException e) {
					throw new TamException("Could not remove Tama compiler input.", e);
				} catch (XmlException xe) {
					throw new TamException("Could not remove Tama compiler input.", xe);
				}

			// The original is deleted before the move, because File.Move fails when the target
			// already exists.
			try {
				File.Delete(projectFile);
				File.Move(newFileName, projectFile);
			} catch (IOException e) {
				throw new TamException("Could not remove Tama compiler input.", e);
			} catch (UnauthorizedAccessException e) {
				throw new TamException("Could not remove Tama compiler input.", e);
			}
		}

		/// <summary>
		/// Clearing the condition makes the rewritten import apply unconditionally.
		/// </summary>
		static void FixImport(Microsoft.Build.BuildEngine.Import import, string projectPath) {
			import.ProjectPath = projectPath;
			if (!string.IsNullOrEmpty(import.Condition))
				import.Condition = null;
		}

		static void UpdateTamReferences(Microsoft.Build.BuildEngine.Project project, WorkspaceVersion newVersion) {
			// The SDK directory is taken from the first Reference whose Include is "tam" or starts
			// with "tam," and that has a HintPath containing a separator. For example, a hint path
			// of C:\Sdk\4\Tam.dll yields "c:\sdk\4". The value is lowercased, so later matches
			// against lowercased specs are case-insensitive.
			var designAssemblyLocation = (from it in
			                              		from item in project.GetEvaluatedItemsByName("Reference").Cast<Microsoft.Build.BuildEngine.BuildItem>()
			                              		select new {item, include = item.Include.ToLowerInvariant()}
			                              	where (it.include.StartsWith("tam,", StringComparison.Ordinal) || it.include == "tam") && it.item.HasMetadata("HintPath")
			                              	select new {it.item, evaluatedMetadata = it.item.GetEvaluatedMetadata("HintPath").ToLowerInvariant()}
			                              	into it
			                              	where it.evaluatedMetadata.Contains(Path.DirectorySeparatorChar)
			                              	select it.evaluatedMetadata.Substring(0, it.evaluatedMetadata.LastIndexOf(Path.DirectorySeparatorChar)))
				.FirstOrDefault();



			// With no such reference, nothing in the project is changed.
			if (!string.IsNullOrEmpty(designAssemblyLocation)) {
				// A TamSdkPath with no condition and no property function is given the older
				// "$(registry:...)" form, pointing at the new version key.
				foreach (var property in (from @group in project.PropertyGroups.Cast<Microsoft.Build.BuildEngine.BuildPropertyGroup>() from Microsoft.Build.BuildEngine.BuildProperty property in @group where !property.IsImported && property.Name.ToLowerInvariant() == TamSdkPathProperty.ToLowerInvariant() && string.IsNullOrEmpty(property.Condition) && !property.Value.StartsWith(RegistryReadFunctionPrefix, StringComparison.Ordinal) select new {@group, property} into it select it.property))
					property.Value = "$(registry:" + TamSdkRegistry + newVersion.TamVersion + "@" + TamSdkInstallationRegValue + ")";

				// A TamSdkPath that already reads the registry through the property function keeps
				// that form, with only the version key changed. The two loops never match the
				// same property.
				foreach (var property in (from @group in project.PropertyGroups.Cast<Microsoft.Build.BuildEngine.BuildPropertyGroup>() from Microsoft.Build.BuildEngine.BuildProperty property in @group where !property.IsImported && property.Name.ToLowerInvariant() == TamSdkPathProperty.ToLowerInvariant() && property.Value.StartsWith(RegistryReadFunctionPrefix, StringComparison.Ordinal) select new {@group, property} into it select it.property))
					property.Value = RegistryReadFunctionPrefix + TamSdkRegistry + newVersion.TamVersion + "', '" + TamSdkInstallationRegValue + RegistryReadFunctionPostfix;

				// Every occurrence of the old directory is replaced with the path GetPath returns
				// for the assembly defining Workspace.
				var tamReplacement = typeof(Workspace).Assembly.GetPath();
				var tamSdkPathLower = "$(" + TamSdkPathProperty.ToLowerInvariant() + ")";

				foreach (var item in project.EvaluatedItemsIgnoringCondition.Cast<Microsoft.Build.BuildEngine.BuildItem>().Where(evaluatedItem => !evaluatedItem.IsImported)) {
					var originalItem = GetUnevaluatedItem(item);

					var fis = item.FinalItemSpec.ToLowerInvariant();

					// Includes that start with $(TamSdkPath) are skipped, since they already
					// follow the property rewritten above. Other includes are replaced by their
					// lowercased final spec.
					if (!(originalItem.Include.ToLowerInvariant().TrimStart().StartsWith(tamSdkPathLower, StringComparison.Ordinal)))
						if (fis.Contains(designAssemblyLocation)) {
							// The exclude is dropped because the include becomes a literal path.
							originalItem.Exclude = null;
							originalItem.Include = fis.Replace(designAssemblyLocation, tamReplacement);
						}

					foreach (var cmName in item.CustomMetadataNames) {
						var em = item.GetEvaluatedMetadata(cmName).ToLowerInvariant();
						// Metadata follows the same rule as the include, one custom name at a
						// time.
						if (!(originalItem.GetMetadata(cmName).ToLowerInvariant().TrimStart().StartsWith(tamSdkPathLower, StringComparison.Ordinal)) && em.Contains(designAssemblyLocation))
							originalItem.SetMetadata(cmName, em.Replace(designAssemblyLocation, tamReplacement));
					}
				}

				// Only imports written in this file are rewritten; imports pulled in from other
				// files are left alone.
				foreach (Microsoft.Build.BuildEngine.Import import in project.Imports)
					if (!import.IsImported) {
						var projectPath = import.EvaluatedProjectPath.ToLowerInvariant();
						if (projectPath.Contains(designAssemblyLocation))
							FixImport(import, projectPath.Replace(designAssemblyLocation, tamReplacement));
					}
			}
		}

		static void UpdateTamacReferences(Microsoft.Build.BuildEngine.Project project, WorkspaceVersion newVersion, Boolean forceReference) {
			// Unlike TamSdkPath, this property name is matched case-sensitively. Each match keeps
			// its form: either the property-function form or the $(registry:...) form.
			foreach (var property in (from propertyGroup in project.PropertyGroups.Cast<Microsoft.Build.BuildEngine.BuildPropertyGroup>() from Microsoft.Build.BuildEngine.BuildProperty property in propertyGroup where !property.IsImported && property.Name == TamaCompilerPathPropertyName select new {propertyGroup, property} into it select it.property)) {
				if (property.Value.StartsWith(RegistryReadFunctionPrefix, StringComparison.Ordinal))
					property.Value = RegistryReadFunctionPrefix + TamSdkRegistry + newVersion.TamVersion + "', '" + TamaCompilerInstallationRegValue + RegistryReadFunctionPostfix;
				else
					property.Value = "$(registry:" + TamSdkRegistry + newVersion.TamVersion + "@" + TamaCompilerInstallationRegValue + ")";
			}

			var foundTarget = false;

			// This builds $(MelbenexTamaCompilerPath) joined with the targets file name, so the
			// import resolves through the property just updated.
			var newImportPath = Path.Combine("$(" + TamaCompilerPathPropertyName + ")", TamaCompilerTargetFileName);

			foreach (var import in project.Imports.Cast<Microsoft.Build.BuildEngine.Import>().Where(it => !it.IsImported)) {
				var projectPath = import.EvaluatedProjectPath.ToLowerInvariant();
				// Any direct import whose evaluated path ends with the targets file name is
				// redirected, not just the first.
				if (projectPath.EndsWith(TamaCompilerTargetFileName, StringComparison.Ordinal)) {
					foundTarget = true;
					FixImport(import, newImportPath);
				}
			}

			// An import is added only when none was found and the caller forces it. That happens
			// after StripTamacImport has removed the unresolvable one.
			if (!foundTarget & forceReference) {
				project.AddNewImport(newImportPath, null);
			}
		}

		public void Update(Workspace workspace, WorkspaceVersion oldVersion, WorkspaceVersion newVersion) {
			var workspacePath = workspace.WorkspacePath;

			IEnumerable<string> files;
			try {
				// The search is recursive, and the project and targets lists are concatenated. An
				// enumeration failure skips the whole update rather than a single file.
				files = Directory.GetFiles(workspacePath, "*.*proj", SearchOption.AllDirectories).Concat(Directory.GetFiles(workspacePath, "*.targets", SearchOption.AllDirectories));
			} catch (IOException e) {
				Log.Complain("Skipped updating Visual Studio projects. Could not enumerate workspace " + workspacePath + ".", e);
				return;
			} catch (UnauthorizedAccessException e) {
				Log.Complain("Skipped updating Visual Studio projects. Could not enumerate workspace " + workspacePath + ".", e);
				return;
			}

			foreach (var projectFile in files) {
				Microsoft.Build.BuildEngine.Project project;
				try {
					// This failure means the wrong engine was loaded, which would affect every
					// file, so the method returns instead of continuing.
					project = new Microsoft.Build.BuildEngine.Project();
				} catch (InvalidOperationException) {
					Log.Complain("Cannot update Visual Studio projects in the workspace. Loaded the wrong MSBuild engine loaded. Please add a binding redirect in your application configuration, modeled on the TAM System Explorer configuration.");

					return;
				}

				var forceTamaReference = false;
				try {
					project.Load(projectFile);
				} catch (Microsoft.Build.BuildEngine.InvalidProjectFileException ex) {
					var baseMessage = ex.BaseMessage;
					// Only an MSB4019 error whose message names the compiler targets file is
					// repaired. Every other load error skips the file with a warning.
					if (ex.ErrorCode == "MSB4019" && baseMessage.ToLowerInvariant().Contains(TamaCompilerTargetFileName)) {
						try {
							StripTamacImport(projectFile);
						} catch (TamException e) {
							Log.Complain("Skipped update of project " + ex.ProjectFile + ".", e);
							continue;
						}
						// This is set before reloading, so UpdateTamacReferences will add the
						// import back in its new form.
						forceTamaReference = true;
						try {
							project.Load(projectFile);
						} catch (Microsoft.Build.BuildEngine.InvalidProjectFileException reloadEx) {
							// The original error message is logged here, not the reload's.
							Log.Complain("Skipped update of project " + reloadEx.ProjectFile + ". " + baseMessage);
							continue;
						}

					} else {
						Log.Warn("Skipped update of project " + ex.ProjectFile + ". " + baseMessage);
						continue;
					}
				}

				UpdateTamReferences(project, newVersion);
				UpdateTamacReferences(project, newVersion, forceTamaReference);

				// A file that needed no change is never rewritten.
				if (project.IsDirty)
					project.Save(projectFile);
			}
		}
	}
}
