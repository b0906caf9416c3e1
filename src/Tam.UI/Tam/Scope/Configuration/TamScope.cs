using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using NationalInstruments.UI;
using Melbenex.Configuration;
using Melbenex.ComponentModel;
using Melbenex.ComponentModel.Design;
using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Scope.Design;
using Melbenex.Threading;

namespace Melbenex.Tam.Scope.Configuration {
	/// <summary>
	/// Represents an input file for the generic <see cref="GraphControl"/>
	/// with an easily readable serialized layout. Following standard practice,
	/// all attributes representing durations are in XmlSchema notation of time span.
	/// </summary>
	[XmlRoot(ElementName = "Scope"), Description("Scope configuration"), DefaultProperty(nameof(ScopeCharting)), SerializedFileExtension(ConfigurationFileExtension, "xml"), EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamScope: IComponent, IApplicableConfiguration, IStationProvider {

		#region construction

		/// <summary>
		/// Current file format version. It is written on save and is the version that loaded files
		/// are upgraded to.
		/// </summary>
		const String VERSION = "Scope.4";

		/// <summary>
		/// Registers the XSLT upgrade steps, each keyed by the version it reads: "1" to V2,
		/// "Scope.2" to V3, "Scope.3" to V4. An old file runs through each step in turn until it
		/// reaches VERSION.
		/// </summary>
		static TamScope() {
			ConfigurationResolver.Register(XsltVersionResolver.Create(() => new StringReader(UI.Properties.Resources.ScopeConfigurationV1ToV2)), "1");
			ConfigurationResolver.Register(XsltVersionResolver.Create(() => new StringReader(UI.Properties.Resources.ScopeConfigurationV2ToV3)), "Scope.2");
			ConfigurationResolver.Register(XsltVersionResolver.Create(() => new StringReader(UI.Properties.Resources.ScopeConfigurationV3ToV4)), "Scope.3");
		}

		/// <summary>
		/// Creates an instance of <see cref="TamScope"/>.
		/// </summary>
		TamScope(GraphControl configuredGraph, bool ownsGraph, bool roundTrip) {
			ConfiguredGraph = configuredGraph ?? throw new ArgumentNullException(nameof(configuredGraph));
			_ownsGraph = ownsGraph;
			PlotReferences = new Collection<Plot>();
			XAxisReferences = new Collection<XAxis>();
			YAxisReferences = new Collection<YAxis>();
			CursorReferences = new Collection<Cursor>();
			// A layout that needs no newer feature is saved under an older version tag so older
			// readers can still load it. A backwards-compatible trigger slope without
			// machine-related addressing saves as "Scope.2". Any other slope without it saves as
			// "Scope.3". With machine-related addressing the layout always saves as VERSION.
			var backwardsCompatible = Configuration.Trigger.IsBackwardsCompatible(configuredGraph.Trigger.Slope);
			var machineRelatedAddressing = !TamTopology.DisableMachineRelatedAddressing;
			if (backwardsCompatible)
				Version = machineRelatedAddressing ? VERSION : "Scope.2";
			else
				Version = machineRelatedAddressing ? VERSION : "Scope.3";

			// On a round trip SaveDate is left unset here so the value read from the file is kept.
			if (!roundTrip)
				SaveDate = DateTime.Now;
		}

		/// <summary>
		/// Serialization and publish view creation.
		/// </summary>
		internal TamScope(GraphControl configuredGraph, Boolean roundTrip = false)
			: this(configuredGraph, false, roundTrip) {
			// A disposed graph yields no references, no site and no event subscription. The
			// reference collections then stay empty.
			if (!configuredGraph.IsDisposed) {
				foreach (Scope.Plot plot in configuredGraph.Plots) {
					PlotReferences.Add(new Plot(plot));
				}

				foreach (Scope.XAxis xAxis in configuredGraph.XAxes) {
					XAxisReferences.Add(new XAxis(xAxis));
				}
				foreach (Scope.YAxis yAxis in configuredGraph.YAxes) {
					YAxisReferences.Add(new YAxis(yAxis, roundTrip));
				}
				foreach (Scope.Cursor cursor in configuredGraph.Cursors) {
					// Each cursor's configuration type is found by name: a class with the same
					// simple name in this namespace, with a non-public instance constructor taking
					// exactly that cursor type. Renaming either class breaks this lookup.
					var cursorType = cursor.GetType();
					var cursorConfigurationType = Type.GetType(GetType().Namespace + "." + cursorType.Name);
					var cursorConfigurationConstructor = cursorConfigurationType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { cursorType }, null);
					Object[] args = { cursor };
					CursorReferences.Add(cursorConfigurationConstructor.Invoke(args) as Cursor);
				}

				Trigger = configuredGraph.Trigger.Id;
				FirstCursor = configuredGraph.FirstCursor.Id;
				SecondCursor = configuredGraph.SecondCursor.Id;

				// Adding this to the container gives it a Site. Dispose only unsubscribes when a
				// Site is set, which matches the subscription made on the next line.
				var serviceContainer = new ServicedContainer(new TamScopeDescriptorFilterService());
				serviceContainer.Add(this);
				configuredGraph.Graph.SourceBehaviorChanged += OnGraphSourceBehaviorChanged;
			}
		}

		/// <summary>
		/// Creates an instance of <see cref="TamScope"/> which owns his graph.
		/// </summary>
		public TamScope()
			: this(CreateUsingSyncContext(), true, false) {
		}

		/// <summary>
		/// Releases all resources used by this <see cref="TamScope"/>.
		/// </summary>
		/// <remarks>
		/// If this <see cref="TamScope"/> is owner of the <see cref="ConfiguredGraph"/> / <see cref="_applicableGraph"/> and it has
		/// been added to a <see cref="IContainer"/>, then both will be disposed.
		/// </remarks>
		public void Dispose() {
			if (!_disposed) {
				_disposed = true;
				if (((IComponent)this).Site != null) {
					ConfiguredGraph.Graph.SourceBehaviorChanged -= OnGraphSourceBehaviorChanged;
				}

				if (_ownsGraph) {
					// After a successful Match the owned graph has been moved to _applicableGraph,
					// so that one is disposed instead of ConfiguredGraph.
					var graph = _applicableGraph ?? ConfiguredGraph;
					// A graph made by CreateUsingSyncContext is disposed on its own loader
					// context. That context's operation is then completed, pairing the
					// OperationStarted call made when it was created.
					if (graph.Tag is SimpleSynchronizationContext syncContext) {
						syncContext.Send(gtd => ((GraphControl)gtd).Dispose(), graph);
						syncContext.OperationCompleted();
						syncContext.Dispose();
					} else {
						graph.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Without a current synchronization context the control is created on a dedicated loader
		/// context. That context is kept in Tag so Dispose can reach it later.
		/// </summary>
		static GraphControl CreateUsingSyncContext() {
			GraphControl result;
			if (SynchronizationContext.Current == null) {
				var syncContext = new SimpleSynchronizationContext("Configuration Loader", ThreadPriority.Normal);
				syncContext.OperationStarted();
				result = null;
				syncContext.Send(c => { var graphControl = new GraphControl { Tag = c }; result = graphControl; }, syncContext);
			} else {
				result = new GraphControl();
			}
			return result;
		}

		#endregion construction

		#region data

		readonly Boolean _ownsGraph;
		GraphControl _applicableGraph;
		Dictionary<Guid, XAxis> _xAxisReferences;
		Dictionary<Guid, YAxis> _yAxisReferences;
		Dictionary<String, Plot> _plotReferences;
		Dictionary<Guid, Cursor> _cursorReferences;
		Boolean _disposed;

		#endregion data

		#region configurable properties
		internal GraphControl ConfiguredGraph { get; set; }

		/// <summary>
		/// Version
		/// </summary>
		[XmlAttribute, Browsable(false)]
		public String Version { get; set; }

		/// <summary>
		/// Date of saving
		/// </summary>
		[XmlAttribute, Browsable(false)]
		public DateTime SaveDate { get; set; }

		[XmlAttribute("PrintFont"), Browsable(false)]
		public String FontName {
			// The invariant form keeps the font string the same whatever the culture of the saving
			// or loading machine.
			get => TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(Font);
			set => Font = TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value) as Font;
		}

		/// <summary>
		/// The font of the text that is displayed by the control.
		/// </summary>
		[Category("Appearance")]
		[Description("The font of the text that is displayed by the control.")]
		[DisplayName("Font")]
		[AmbientValue(null)]
		[XmlIgnore]
		public Font Font {
			get => ConfiguredGraph.Font;
			set => ConfiguredGraph.Font = value;
		}

		/// <summary>
		/// Resets the Font property to the font of the graph.
		/// </summary>
		void ResetFont() => Font = ConfiguredGraph.Font;

		/// <summary>
		/// Indicates whether the Font property should be serialized.
		/// </summary>
		/// <returns>true if the Font property differs from the font of the graph; otherwise, false.</returns>
		bool ShouldSerializeFont() => Font != ConfiguredGraph.Font;

		/// <summary>
		/// A custom text to be printed at bottom of the page
		/// </summary>
		[Category("Printing")]
		[Description("A custom text to be printed at bottom of the page")]
		[DefaultValue("")]
		[DisplayName("Print Footer")]
		[XmlAttribute]
		public String PrintFooter {
			get => ConfiguredGraph.PrintFooter;
			set => ConfiguredGraph.PrintFooter = value;
		}

		/// <summary>
		/// Gets or sets the width of the image of this control when saved.
		/// </summary>
		[XmlIgnore]
		[Category("Printing")]
		[Description("The width of the image of this control when saved, in pixels.\nThe height is derived from this value.\nValues below 320 will be ignored.")]
		[DisplayName("Use Custom Image Width")]
		[DefaultValue(false)]
		public Boolean UseCustomImageWidth {
			get => ConfiguredGraph.UseCustomImageWidth;
			set => ConfiguredGraph.UseCustomImageWidth = value;
		}

		/// <summary>
		/// Gets or sets the width of the image of this control when saved.
		/// </summary>
		[Category("Printing")]
		[Description("The width of the image of this control when saved, in pixels.\nThe height is derived from this value.\nValues below 320 will be ignored."), DisplayName("Image Width"), DefaultValue(1600), XmlAttribute]
		public Int32 ImageWidth {
			get => ConfiguredGraph.ImageWidth;
			set => ConfiguredGraph.ImageWidth = value;
		}

		/// <summary>
		/// The plot collection of the graph.
		/// </summary>
		[Category("Scope"), Description("The plot collection of the graph"), Editor(typeof(PlotCollectionEditor), typeof(UITypeEditor)), XmlIgnore]
		public IList Plots => ConfiguredGraph.Plots;

		/// <summary>
		/// Serialization references of the <see cref="TamScope.Plots"/>.
		/// </summary>
		[Browsable(false), XmlArray(ElementName = "Plots")]
		public Collection<Plot> PlotReferences { get; }

		/// <summary>
		/// TimeAxis
		/// </summary>
		[Category("Scope"), Description("The time axis on the graph")]
		internal Scope.XAxis TimeAxis => ConfiguredGraph.TimeAxis;

		/// <summary>
		/// YAxes
		/// </summary>
		[Category("Scope"), Description("The y axes collection of the graph"), Editor(typeof(YAxisCollectionEditor), typeof(UITypeEditor)), XmlIgnore]
		public IList YAxes => ConfiguredGraph.YAxes;

		/// <summary>
		/// Serialization references of the x axes.
		/// </summary>
		[Browsable(false), XmlArray(ElementName = "XAxes")]
		public Collection<XAxis> XAxisReferences { get; }

		/// <summary>
		/// Serialization references of the <see cref="TamScope.YAxes"/>.
		/// </summary>
		[Browsable(false), XmlArray(ElementName = "YAxes")]
		public Collection<YAxis> YAxisReferences { get; }

		/// <summary>
		/// Serialization references of the cursors.
		/// </summary>
		[Browsable(false), XmlArray(ElementName = "Cursors")]
		public Collection<Cursor> CursorReferences { get; }

		/// <summary>
		/// Sets the sampling time for all existing plots and the initial sampling time 
		/// of any future plots. This value can be overridden for individual plots.
		/// The property gets modified to a feasible standard value whenever adding a plot to an empty scope.
		/// </summary>
		[TypeConverter(typeof(StationTimeConverter))]
		[Magnitude("ms")]
		[Category("Behavior")]
		[DisplayName("Default Sampling Time")]
		[Description("Sets the sampling time for all existing plots and the initial sampling time of any future plots. This value can be overridden for individual plots. The property gets modified to a feasible standard value whenever adding a plot to an empty scope.")]
		[DefaultValue(typeof(TimeSpan), "0:0:0.001")]
		[XmlIgnore]
		public TimeSpan SamplingTime {
			get => ConfiguredGraph.Graph.SamplingTime;
			set => ConfiguredGraph.Graph.SamplingTime = value;
		}

		/// <summary>
		/// Streaming properties.
		/// </summary>
		[XmlIgnore, Category("Sophisticated Behavior"), DisplayName("Streaming"), Description("Configures streaming of acquired data to disc.")]
		public GraphStreamingProperties StreamingProperties => ConfiguredGraph.Graph.StreamingProperties;

		/// <summary>
		/// String representation of <see cref="TamScope.SamplingTime"/>.
		/// </summary>
		[Browsable(false), XmlAttribute(AttributeName = nameof(SamplingTime), DataType = "duration")]
		public String XmlSamplingTime {
			get => XmlConvert.ToString(SamplingTime);
			set => SamplingTime = XmlConvert.ToTimeSpan(value);
		}

		/// <summary>
		/// How many times per second we would like to update the graph.
		/// CAUTION: Very small values may impose high memory pressure.
		/// </summary>
		[TypeConverter(typeof(TimeConverter))]
		[Magnitude("Hz", Format = "G2")]
		[Category("Sophisticated Behavior")]
		[DisplayName("Refresh frequency")]
		[Description("How many times per second we would like to update the graph. CAUTION: Very small values may impose high memory pressure.")]
		[DefaultValue(typeof(TimeSpan), "00:00:00.0416666")]
		[XmlIgnore]
		public TimeSpan RefreshTime {
			get => ConfiguredGraph.Graph.RefreshTime;
			set => ConfiguredGraph.Graph.RefreshTime = value;
		}

		/// <summary>
		/// The lower exclusive bound of the recording duration where data will be plotted continuously.
		/// </summary>
		[TypeConverter(typeof(TimeConverter))]
		[Magnitude("s", Format = "G2")]
		[Category("Sophisticated Behavior")]
		[DisplayName("Rolling boundary")]
		[Description("The lower exclusive bound of the recording duration where data will be plotted continuously.")]
		[DefaultValue(typeof(TimeSpan), "00:00:01.2")]
		[XmlIgnore]
		public TimeSpan RollingBoundary {
			get => ConfiguredGraph.Graph.RollingBoundary;
			set => ConfiguredGraph.Graph.RollingBoundary = value;
		}

		/// <summary>
		/// String representation of <see cref="TamScope.RefreshTime"/>.
		/// </summary>
		[XmlAttribute(AttributeName = nameof(RefreshTime), DataType = "duration"), Browsable(false)]
		public String XmlRefreshTime {
			get => XmlConvert.ToString(RefreshTime);
			set => RefreshTime = XmlConvert.ToTimeSpan(value);
		}

		/// <summary>
		/// Indicates whether the graph immediately continues to plot data when it is full.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Indicates whether the graph immediately continues to plot data when it is full.")]
		[XmlAttribute]
		public Boolean ScopeCharting {
			get => ConfiguredGraph.Graph.ScopeCharting;
			set => ConfiguredGraph.Graph.ScopeCharting = value;
		}

		/// <summary>
		/// Trigger
		/// </summary>
		[Browsable(false), XmlAttribute(AttributeName = "Trigger")]
		public Guid Trigger { get; set; }

		/// <summary>
		/// First Reference Cursor
		/// </summary>
		[Browsable(false), XmlAttribute(AttributeName = "FirstCursor")]
		public Guid FirstCursor { get; set; }

		/// <summary>
		/// Second Reference Cursor
		/// </summary>
		[Browsable(false), XmlAttribute(AttributeName = "SecondCursor")]
		public Guid SecondCursor { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="Border"/> style of the plot area.
		/// </summary>
		[Browsable(false), XmlAttribute]
		public String PlotAreaBorder {
			get => ConfiguredGraph.PlotAreaBorder.ToString();
			set => ConfiguredGraph.PlotAreaBorder = NationalInstruments.EnumObject.Parse(typeof(Border), value) as Border;
		}

		/// <summary>
		/// Gets or sets the color of the plot area of the graph.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("Appearance"), Description("The color of the plot area of the graph."), XmlIgnore]
		public Color PlotAreaColor {
			get => ConfiguredGraph.PlotAreaColor;
			set => ConfiguredGraph.PlotAreaColor = value;
		}

		[Browsable(false), XmlAttribute(AttributeName = "PlotAreaColor")]
		public String PlotAreaColorReference {
			get => ColorToHtmlAlpha(ConfiguredGraph.PlotAreaColor);
			set => ConfiguredGraph.PlotAreaColor = ColorTranslator.FromHtml(value);
		}

		[Browsable(false), XmlAttribute, DefaultValue(false)]
		public Boolean ZoomAnimation {
			get => ConfiguredGraph.ZoomAnimation;
			set => ConfiguredGraph.ZoomAnimation = value;
		}

		[Browsable(false), XmlAttribute]
		public Single ZoomFactor {
			get => ConfiguredGraph.ZoomFactor;
			set => ConfiguredGraph.ZoomFactor = value;
		}

		/// <summary>
		/// The title of the graph when published.
		/// </summary>
		[Category("Printing"), Description("The title of the graph when published."), XmlAttribute]
		public String Caption {
			get => ConfiguredGraph.Caption;
			set => ConfiguredGraph.Caption = value;
		}

		#endregion configurable properties

		#region configurable property support

		void OnGraphSourceBehaviorChanged(Object sender, EventArgs e) {
			// Refresh the PropertyGrid
			TypeDescriptor.Refresh(this);
		}

		/// <summary>
		/// Runs on the UI thread of ConfiguredGraph, which is the target control after Match.
		/// _applicableGraph still holds the values read from the file.
		/// </summary>
		void OnConfigurationApplication() {
			var graph = ConfiguredGraph;
			var g = graph.Graph;

			//Freeze prozessing of context changed events.
			((ISupportInitialize)graph).BeginInit();
			// A full rebuild happens when the target has no plots or its source cannot create
			// plots. Otherwise the saved plots are merged into the existing ones.
			var sourceReplaced = g.SourceBehavior.CanCreatePlots;
			if (graph.Plots.Count == 0 || !sourceReplaced) {
				graph.ResetZoomPan(false);
				// Relies on Dispose removing the axis from its collection; otherwise this loop
				// never ends.
				while (graph.YAxes.Count > 0) {
					graph.YAxes[0].Dispose();
				}

				while (graph.XAxes.Count > 0) {
					graph.XAxes[0].Dispose();
				}

				if (sourceReplaced) {
					// Only plots that belong to the saved layout survive the rebuild.
					foreach (var toRemove in ((NationalInstruments.UI.WindowsForms.WaveformGraph)g.Owner).Plots.OfType<Scope.Plot>().Except(PlotReferences.Select(p => p.ConfiguredPlot)).ToArray()) {
						toRemove.Dispose();
					}
				}

				foreach (var toRemove in graph.Cursors.OfType<Scope.Cursor>().Except(CursorReferences.Select(c => c.ConfiguredCursor)).ToArray()) {
					toRemove.Dispose();
				}

				foreach (var xAxis in XAxisReferences) {
					graph.XAxes.Add(xAxis.ConfiguredXAxis);
				}

				foreach (var yAxis in YAxisReferences) {
					graph.YAxes.Add(yAxis.ConfiguredYAxis);
				}

				// Ensure all plots are assigned to a known X and Y axis.
				foreach (var plot in graph.Plots.OfType<Scope.Plot>()) {
					plot.XAxis = graph.XAxes.OfType<Scope.XAxis>().FirstOrDefault();
					plot.YAxis = graph.YAxes.OfType<Scope.YAxis>().FirstOrDefault();
				}

				// Sampling time is set before the plots are applied, so plots without their own
				// value pick up this default.
				g.SamplingTime = _applicableGraph.Graph.SamplingTime;

				foreach (var plotConfig in PlotReferences) {
					plotConfig.Apply();
					var plot = plotConfig.ConfiguredPlot;
					if (plot != null && !graph.Plots.Contains(plot)) {
						graph.Plots.Add(plot);
					}
				}

				foreach (var cursorConfig in CursorReferences) {
					cursorConfig.Apply(graph);
				}

				graph.PrintFooter = _applicableGraph.PrintFooter;
				graph.ImageWidth = _applicableGraph.ImageWidth;
				graph.PlotAreaBorder = _applicableGraph.PlotAreaBorder;
				graph.PlotAreaColor = _applicableGraph.PlotAreaColor;
				graph.ZoomAnimation = _applicableGraph.ZoomAnimation;
				graph.Caption = _applicableGraph.Caption;
				g.ScopeCharting = _applicableGraph.Graph.ScopeCharting;
				g.RefreshTime = _applicableGraph.Graph.RefreshTime;
			} else {
				// Merge mode: existing plots stay, and only plots not already on the graph are
				// added.
				foreach (var plotConfig in PlotReferences) {
					plotConfig.Apply();
					var plot = plotConfig.ConfiguredPlot;
					if (plot != null) {
						if (!graph.Plots.Contains(plot)) {
							graph.Plots.Add(plot);
							// A merged plot always goes on the time axis. It reuses a y axis with
							// the same caption if one exists; otherwise its own y axis is added.
							plot.XAxis = graph.TimeAxis;
							var configuredYAxis = plot.YAxis;
							var yAxisCollection = graph.YAxes;
							var yAxis = yAxisCollection.OfType<Scope.YAxis>().FirstOrDefault(yaxis => yaxis.Caption == configuredYAxis.Caption);
							if (yAxis == null)
								yAxisCollection.Add(configuredYAxis);
							else
								plot.YAxis = yAxis;
						}
					}
				}
			}
			((ISupportInitialize)graph).EndInit();
		}

		/// <summary>
		/// Hex version for color with alpha.
		/// </summary>
		internal static string ColorToHtmlAlpha(Color color) {
			// Opaque colors keep the plain HTML form. Other colors are written as #AARRGGBB, for
			// example A=128, R=255, G=0, B=0 gives "#80FF0000".
			if (color.A == byte.MaxValue)
				return ColorTranslator.ToHtml(color);
			return FormattableString.Invariant($"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}");
		}

		/// <summary>
		/// The lookup dictionaries used here are only built by Match. Each lookup returns null for
		/// an unknown key.
		/// </summary>
		internal Plot GetPlot(String plotReference) {
			Plot result = null;
			if (_plotReferences.ContainsKey(plotReference)) {
				result = _plotReferences[plotReference];
			}
			return result;
		}

		internal Scope.Cursor GetCursor(Guid cursorReference) {
			Scope.Cursor result = null;
			if (_cursorReferences.ContainsKey(cursorReference)) {
				result = _cursorReferences[cursorReference].ConfiguredCursor;
			}
			return result;
		}

		internal Scope.XAxis GetXAxis(Guid xAxisReference) {
			Scope.XAxis result = null;
			if (_xAxisReferences.ContainsKey(xAxisReference)) {
				result = _xAxisReferences[xAxisReference].ConfiguredXAxis;
			}
			return result;
		}

		internal Scope.YAxis GetYAxis(Guid yAxisReference) {
			Scope.YAxis result = null;
			if (_yAxisReferences.ContainsKey(yAxisReference)) {
				result = _yAxisReferences[yAxisReference].ConfiguredYAxis;
			}
			return result;
		}

		/// <summary>
		/// Example: "Scope.TAMsco" becomes "Scope.auto.TAMsco".
		/// </summary>
		internal static String GetCompanionConfig(String fileName) => Path.ChangeExtension(fileName, CompanionFilePostfix + ".TAMsco");
		const string CompanionFilePostfix = ".auto";
		internal const string ConfigurationFileExtension = "TAMsco";

		#endregion configurable property support

		#region IApplicableConfiguration impl

		/// <summary>
		/// An owned graph that has not been matched yet has no target.
		/// </summary>
		Object IApplicableConfiguration.Target => _ownsGraph && _applicableGraph == null ? null : (Object)ConfiguredGraph;

		String IApplicableConfiguration.ExpectedVersion => VERSION;

		public void DoPostDeserialization(String configurationFile) {
		}

		public MatchResult Match(Object configuredInstance) {
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);

			if (configuredInstance == null)
				throw new ArgumentNullException(nameof(configuredInstance));

			if (!(configuredInstance is GraphControl configuredControl)) {
				throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Wrong configured type {0}. Expected instance of type {1}.", configuredInstance.GetType().Name, nameof(GraphControl)), nameof(configuredInstance));
			}

			// A repeated Match first undoes the swap made by the previous successful one, so
			// ConfiguredGraph is again the graph loaded from the file.
			if (_applicableGraph != null) {
				ConfiguredGraph = _applicableGraph;
				_applicableGraph = null;
			}

			var result = new MatchResult(this);
		
			_xAxisReferences = new Dictionary<Guid, XAxis>(XAxisReferences.Count);
			_yAxisReferences = new Dictionary<Guid, YAxis>(YAxisReferences.Count);
			_plotReferences = new Dictionary<String, Plot>(PlotReferences.Count);
			_cursorReferences = new Dictionary<Guid, Cursor>(CursorReferences.Count);

			// check the axes references
			foreach (var configReferenceX in XAxisReferences) {
				try {
					_xAxisReferences.Add(configReferenceX.Id, configReferenceX);
				} catch (ArgumentException e) {
					result.Add(new MatchException($"Conflicting x axis identifier {configReferenceX.Id} detected.", this, configuredControl, e));
				}
			}
			foreach (var configReferenceY in YAxisReferences) {
				try {
					_yAxisReferences.Add(configReferenceY.Id, configReferenceY);
				} catch (ArgumentException e) {
					result.Add(new MatchException($"Conflicting y axis identifier {configReferenceY.Id} detected.", this, configuredControl, e));
				}
			}

			// check the plots references
			foreach (var configtorReference in PlotReferences) {
				// Plots are keyed by name without a duplicate check, so a later plot with the same
				// name replaces the earlier one.
				_plotReferences[configtorReference.Name] = configtorReference;
			}

			// check the cursors identifiers
			foreach (var configurationCursor in CursorReferences) {
				try {
					_cursorReferences.Add(configurationCursor.Id, configurationCursor);
				} catch (ArgumentException e) {
					result.Add(new MatchException($"Conflicting cursor identifier {configurationCursor.Id} detected.", this, configuredControl, e));
				}
			}

			// check the axes references
			if (XAxisReferences.Count != 1) {
				result.Add(new MatchException("Several x axes provided, but only one is supported.", this, configuredControl));
			}
			if (YAxisReferences.Count == 0) {
				result.Add(new MatchException("At least one y axis required.", this, configuredControl));
			}

			// check the cursors references
			if (!_cursorReferences.ContainsKey(Trigger)) {
				result.Add(new MatchException($"The trigger with id {Trigger} could not be found within the cursors.", this, configuredControl));
			} else if (!(_cursorReferences[Trigger].ConfiguredCursor is Scope.Trigger)) {
				result.Add(new MatchException($"The cursor with id {Trigger} has the wrong type.", this, configuredControl));
			}

			if (!_cursorReferences.ContainsKey(FirstCursor)) {
				result.Add(new MatchException($"The cursor with id {FirstCursor} could not be found within the cursors.", this, configuredControl));
			} else if (!(_cursorReferences[FirstCursor].ConfiguredCursor is Scope.ReferenceCursor)) {
				result.Add(new MatchException($"The cursor with id {FirstCursor} has the wrong type.", this, configuredControl));
			}

			if (!_cursorReferences.ContainsKey(SecondCursor)) {
				result.Add(new MatchException($"The cursor with id {SecondCursor} could not be found within the cursors.", this, configuredControl));
			} else if (!(_cursorReferences[SecondCursor].ConfiguredCursor is Scope.RelativeCursor)) {
				result.Add(new MatchException($"The cursor with id {SecondCursor} has the wrong type.", this, configuredControl));
			}

			// check all configuration objects that can be checked at this point
			foreach (var plotConfig in PlotReferences) {
				plotConfig.Match(this, configuredControl, result);
			}
			foreach (var cursorConfig in CursorReferences) {
				result.AddRange(cursorConfig.Match(this));
			}

			// Only on success does the target become ConfiguredGraph; the loaded graph is kept in
			// _applicableGraph for Apply to read from.
			if (result.Success) {
				_applicableGraph = ConfiguredGraph;
				ConfiguredGraph = configuredControl;
			}

			return result;
		}

		public void Apply(MatchResult matchResult)
		{
			if (_disposed)
				throw new ObjectDisposedException(this.GetType().Name);
			// _applicableGraph is only set by a successful Match.
			if (_applicableGraph == null)
				throw new InvalidOperationException("The configuration can only be applied after a successful match");
			if (matchResult == null)
				throw new ArgumentNullException(nameof(matchResult));

			// Invoke runs the application synchronously on the thread of the target control.
			if (!matchResult.CancelationPending)
				this.ConfiguredGraph.Invoke(new MethodInvoker(this.OnConfigurationApplication));
		}

		#endregion IApplicableConfiguration impl

		#region IStationProvider impl

		/// <summary>
		/// Picks the station of the plot whose Discretize of zero is largest. The result is null
		/// when no plot provides a station.
		/// </summary>
		TamStation IStationProvider.Station => ConfiguredGraph.Plots.OfType<IStationProvider>().Select(provider => provider.Station).OrderByDescending(station => station.Discretize(TimeSpan.Zero)).FirstOrDefault();

		#endregion IStationProvider impl

		#region IComponent impl

		/// <summary>
		/// Subscriptions to the Disposed event are ignored, so it is never raised.
		/// </summary>
		event EventHandler IComponent.Disposed {
			add { } // We don't need to worry about IComponent.Disposed events
			remove { } // We don't need to worry about IComponent.Disposed events
		}

		ISite IComponent.Site { get; set; }

		#endregion IComponent impl

		#region deprecated

		/// <summary>
		/// Does nothing.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(ChartingLoss.Never), XmlAttribute]
		public ChartingLoss ChartingLoss {
			// Kept so that older files with this attribute still deserialize; the value is
			// discarded.
			get => ChartingLoss.Never;
			set { }
		}

		/// <summary>
		/// Does nothing.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(0.0), XmlAttribute]
		public Double ChartingLossThreshold { get => 0; set { } }
		#endregion deprecated
	}
}
