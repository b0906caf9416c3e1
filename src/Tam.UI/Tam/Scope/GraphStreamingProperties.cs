/*
 * Holds the settings for streaming acquired scope data to a gzip-compressed file under the
 * workspace measurement path, and opens the streams for writing and reading. Enabled and FileName
 * are coupled: giving a name to a setting that had none turns streaming on, and clearing the name
 * turns it off. Enabling without a name picks a time-stamped default name and enables through the
 * FileName setter. File-system failures in CreateStream and OpenStream are rethrown as
 * AcquisitionException.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.IO.Compression;
using JetBrains.Annotations;
using Melbenex.Acquisitions;
using Melbenex.Configuration;
using Melbenex.Tam.UI.Design;

namespace Melbenex.Tam.Scope {
	/// <summary>Represents the stream a measurement data gets written to during execution.</summary>
	/// <remarks>A <see cref="GraphControl"/>'s stream can be defined using <see
	/// cref="GraphControl.OpenStream"/> or the <see cref="FileName"/> and <see cref="Enabled"/>
	/// properties.</remarks>
	/// <threadsafety static="true" instance="false"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Acquisition stream")]
	[SerializedFileExtension(FileExtension)]
	[PublicAPI]
	public class GraphStreamingProperties {
		internal const string FileExtension = "TAMpbf";

		private bool _enabled;
		private string _fileName;

		internal static string DefaultPath => Workspace.Current.MeasurementPath;

		/// <summary>
		/// Path.Combine returns _fileName itself when it is rooted, so absolute names bypass the
		/// measurement path.
		/// </summary>
		internal string FilePath => Path.Combine(DefaultPath, _fileName);

		/// <summary>Gets or sets whether the data acquired is streamed to disk in real
		/// time.</summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[Description("Whether streaming to disc is enabled. You have to specify a file prior enabling.")]
		public bool Enabled {
			get { return _enabled; }
			set {
				if (value != _enabled) {
					if (value && String.IsNullOrEmpty(_fileName)) {
						// Enabling goes through the FileName setter, which sets _enabled because
						// the old name is empty, so streaming is never enabled without a file
						// name.
						FileName = GetDefaultFileName();
					} else {
						_enabled = value;
					}
				}
			}
		}

		/// <summary>Gets or sets the stream file name.</summary>
		[DisplayName("Destination file")]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Description("The streaming destination. Relative paths go to the workspace log directory.")]
		[Editor(typeof(WorkspaceRelativeArtifactFileNameEditor<GraphStreamingProperties>), typeof(UITypeEditor))]
		public string FileName {
			get { return _fileName; }
			set {
				if (value != _fileName) {
					if (String.IsNullOrEmpty(value)) {
						_enabled = false;
					} else if (String.IsNullOrEmpty(_fileName)) {
						_enabled = true;
					}
					_fileName = value;
				}
			}
		}

		internal static string GetDefaultFileName() {
			return Workspace.AddDateTime("plotData") + "." + FileExtension;
		}

		internal Stream CreateStream() {
			if (Enabled) {
				Stream rawStream;
				try {
					rawStream = File.Create(FilePath);
				} catch (IOException exception) {
					throw new AcquisitionException("Failed to create scope data stream.", exception);
				} catch (UnauthorizedAccessException exception) {
					throw new AcquisitionException("Failed to create scope data stream.", exception);
				} catch (NotSupportedException exception) {
					throw new AcquisitionException("Failed to create scope data stream.", exception);
				}
				// The data is written compressed, so these files have to be read through
				// OpenStream, which decompresses them.
				return new GZipStream(rawStream, CompressionLevel.Fastest);
			}
			// Null when streaming is disabled, so callers must check for null before writing.
			return null;
		}

		public static Stream OpenStream(string path) {
			Stream rawStream;
			try {
				rawStream = File.OpenRead(path);
			} catch (IOException exception) {
				throw new AcquisitionException("Failed to read stream from file.", exception);
			} catch (UnauthorizedAccessException exception) {
				throw new AcquisitionException("Failed to read stream from file.", exception);
			} catch (NotSupportedException exception) {
				throw new AcquisitionException("Failed to read stream from file.", exception);
			}
			return new GZipStream(rawStream, CompressionMode.Decompress);
		}

		public static void DisposeStreamOwner(IDisposable streamOwner) {
			if (streamOwner == null)
				throw new ArgumentNullException(nameof(streamOwner));

			// An IOException thrown while disposing is swallowed; any other exception propagates.
			try {
				streamOwner.Dispose();
			} catch (IOException) {
			}
		}

		/// <summary>Returns a string felt useful for users.</summary>
		/// <returns>A string for user representation.</returns>
		public override string ToString() {
			return Enabled ? "to " + FileName : "Disabled";
		}

	}

}
