using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Melbenex.Configuration.Resolving;
using Melbenex.Diagnostics;

namespace Melbenex.Configuration {
	/// <summary>
	/// Reads a configuration of type <typeparamref name="TConfiguration"/> from XML, as written by
	/// <see cref="Serializer"/>.
	/// </summary>
	/// <remarks>
	/// Loading reads the file, upgrades old file versions with the version resolvers registered in
	/// <see cref="ConfigurationResolver"/>, deserializes the configuration and lets it do its
	/// post-deserialization. The <see cref="LoadResult"/> then matches the configuration to the
	/// instance it configures, and the <see cref="MatchResult"/> applies it.
	/// </remarks>
	/// <typeparam name="TConfiguration">The type of the configuration root.</typeparam>
	public class Deserializer<TConfiguration> : Component, IDeserializer
		where TConfiguration : class, IApplicableConfiguration, new() {
		private const int MaxVersionUpgrades = 32;
		private BackgroundWorker _loadWorker;

		/// <summary>
		/// Creates an instance.
		/// </summary>
		public Deserializer() {
		}

		/// <summary>
		/// Creates an instance that is added to <paramref name="container"/>.
		/// </summary>
		/// <param name="container">The container that owns this component.</param>
		public Deserializer(IContainer container) {
			container?.Add(this);
		}

		/// <summary>
		/// Gets the configuration loaded last, or <see langword="null"/>.
		/// </summary>
		[Browsable(false)]
		public TConfiguration Configuration { get; private set; }

		/// <summary>
		/// Gets whether an asynchronous load is running.
		/// </summary>
		[Browsable(false)]
		public bool IsBusy => _loadWorker != null && _loadWorker.IsBusy;

		/// <summary>
		/// Occurs when an asynchronous load has completed.
		/// </summary>
		public event EventHandler<LoadCompletedEventArgs> LoadCompleted;

		/// <summary>
		/// Creates the result of a load. Derived deserializers return a result that matches in their way.
		/// </summary>
		protected virtual LoadResult CreateLoadResult() => new LoadResult(this, Array.Empty<ConfigurationException>());

		MatchResult IDeserializer.Match(object configuredInstance) {
			var configuration = Configuration ?? throw new InvalidOperationException("No configuration has been loaded.");
			return configuration.Match(configuredInstance);
		}

		#region Loading

		/// <summary>
		/// Loads the configuration from the file at <paramref name="path"/>.
		/// </summary>
		/// <param name="path">The path of the XML file.</param>
		/// <returns>The result of the load; its <see cref="LoadResult.Errors"/> tell why the load failed.</returns>
		public LoadResult Load(string path) {
			if (path == null) throw new ArgumentNullException(nameof(path));
			var settings = new XmlReaderSettings { CloseInput = true, IgnoreComments = true };
			XmlReader reader;
			try {
				reader = XmlReader.Create(path, settings);
			} catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is System.Security.SecurityException || exception is ArgumentException || exception is NotSupportedException) {
				Configuration = null;
				var result = CreateLoadResult();
				result.AddError(new ConfigurationException("Could not open configuration " + path + ".", exception));
				return result;
			}
			using (reader) {
				return Load(reader, path);
			}
		}

		/// <summary>
		/// Loads the configuration from <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader">The reader positioned before the configuration root.</param>
		/// <returns>The result of the load; its <see cref="LoadResult.Errors"/> tell why the load failed.</returns>
		public LoadResult Load(XmlReader reader) {
			if (reader == null) throw new ArgumentNullException(nameof(reader));
			return Load(reader, reader.BaseURI);
		}

		private LoadResult Load(XmlReader reader, string path) {
			Configuration = null;
			var result = CreateLoadResult();
			try {
				var document = new XmlDocument { PreserveWhitespace = false };
				document.Load(reader);
				document = Upgrade(document, result);
				TConfiguration configuration;
				using (var nodeReader = new XmlNodeReader(document)) {
					configuration = (TConfiguration)XmlSerializerFactory.GetSerializer(typeof(TConfiguration)).Deserialize(nodeReader);
				}
				configuration.DoPostDeserialization(string.IsNullOrEmpty(path) ? null : path);
				Configuration = configuration;
			} catch (ConfigurationException exception) {
				result.AddError(exception);
			} catch (Exception exception) when (exception is XmlException || exception is InvalidOperationException || exception is IOException || exception is UnauthorizedAccessException || exception is System.Xml.Xsl.XsltException || exception is ArgumentException || exception is FormatException || exception is InvalidCastException) {
				result.AddError(new ConfigurationException("Could not read the " + typeof(TConfiguration).Name + " configuration" + (string.IsNullOrEmpty(path) ? "." : " " + path + "."), exception));
			}
			return result;
		}

		/// <summary>
		/// Applies the version resolvers registered for the Version attribute of the root element
		/// until no resolver is registered for the resulting version.
		/// </summary>
		private static XmlDocument Upgrade(XmlDocument document, LoadResult result) {
			for (var i = 0; i < MaxVersionUpgrades; i++) {
				var version = document.DocumentElement?.GetAttribute("Version");
				var resolver = ConfigurationResolver.GetVersionResolver(string.IsNullOrEmpty(version) ? null : version);
				if (resolver == null) {
					break;
				}
				var upgraded = new XmlDocument();
				using (var oldVersionReader = new XmlNodeReader(document)) {
					oldVersionReader.MoveToContent();
					using (var newVersionReader = resolver(oldVersionReader)) {
						upgraded.Load(newVersionReader);
					}
				}
				Log.Inform("Upgraded configuration from version {0} to version {1}.", version, upgraded.DocumentElement?.GetAttribute("Version"));
				result.ResolvingOccurred = true;
				document = upgraded;
			}
			return document;
		}

		/// <summary>
		/// Loads the configuration from the file at <paramref name="path"/> in the background;
		/// <see cref="LoadCompleted"/> tells the outcome.
		/// </summary>
		public void LoadAsync(string path) {
			if (IsBusy) {
				throw new InvalidOperationException("A load is running already.");
			}
			var worker = new BackgroundWorker();
			worker.DoWork += (sender, e) => e.Result = Load(path);
			worker.RunWorkerCompleted += (sender, e) => {
				var error = e.Error;
				if (error != null && !(error is ConfigurationException)) {
					error = new ConfigurationException("Loading the configuration failed.", error);
				}
				var result = error == null && !e.Cancelled ? (LoadResult)e.Result : null;
				worker.Dispose();
				LoadCompleted?.Invoke(this, new LoadCompletedEventArgs(result, error, e.Cancelled));
			};
			_loadWorker = worker;
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Loads the configuration at <paramref name="path"/>, matches it to <paramref name="configuredInstance"/>,
		/// resolves mismatches with the registered resolvers and applies it.
		/// </summary>
		/// <param name="path">The path of the XML file.</param>
		/// <param name="configuredInstance">The instance to configure.</param>
		/// <exception cref="ConfigurationException">The configuration could not be loaded, matched or applied.</exception>
		public static void Load(string path, object configuredInstance) {
			if (configuredInstance == null) throw new ArgumentNullException(nameof(configuredInstance));
			using (var deserializer = new Deserializer<TConfiguration>()) {
				using (var loadResult = deserializer.Load(path)) {
					if (loadResult.Errors != null) {
						throw new ConfigurationException(loadResult.ToString(), loadResult.Errors.Combine());
					}
					using (var matchResult = loadResult.Match(configuredInstance)) {
						if (!matchResult.Success && !matchResult.Resolve()) {
							throw new ConfigurationException(matchResult.ToString(), matchResult.Mismatches.Combine());
						}
						matchResult.Apply();
					}
				}
			}
			Log.Inform("Loaded {0} from {1}.", typeof(TConfiguration).Name, path);
		}

		#endregion

		/// <summary>
		/// Releases the background worker.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && _loadWorker != null) {
				_loadWorker.Dispose();
				_loadWorker = null;
			}
			base.Dispose(disposing);
		}
	}
}
