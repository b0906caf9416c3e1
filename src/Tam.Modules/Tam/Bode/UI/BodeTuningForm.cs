/*
 * Lets the user tune a drive's controllers against measured frequency spectra and shows the result
 * as a Bode or a Nyquist plot. Each controller radio button carries a baggage object in its Tag,
 * which names its controller, the register views that count toward its modified state, and the
 * controls that show that state; the clicked radio is kept in _controllerGroupBox.Tag and drives
 * SelectedController. UpdateControllers binds the selected controller's registers to the parameter
 * views with that controller's cache, and for translated controllers also binds the base
 * controller's registers. UpdatePlots then rebuilds either the magnitude and phase graphs or the
 * Nyquist graph from BodeTuning.Spectra, and each spectrum plot carries an InteractionData tag
 * that links its magnitude and phase plots, so cursor moves and legend hovers act on both graphs.
 * Parameter edits stay in controller caches until commit; revert discards them, and the compare
 * button mutes them while it is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace Melbenex.Tam.Bode.UI {
	using System.IO;
	using System.Collections.Generic;
	using System.Diagnostics;

	using Ookii.Dialogs.WinForms;

	using Windows.Forms;

	using Modules.Properties;

	using NationalInstruments.UI;

	using Melbenex.Bode;
	using Melbenex.Tam.UI;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Subscriptions;
	using Melbenex.TamMath;
	using Vector = Melbenex.TamMath.Vector;
	using Melbenex.Tam.Configuration;
	using Melbenex.TriaLink;
	using Melbenex.UI;
	using System.Numerics;
	using System.ComponentModel;
	using System.Globalization;
	using ComponentBase = NationalInstruments.ComponentBase;
	using System.Reflection;
	using System.Linq;

	/// <summary>
	/// Device dependent UI for tuning the frequency response of a drive.
	/// </summary>
	sealed class BodeTuningForm : ExtendedForm {
		/// <summary>
		/// Indexed by the position of a curve in the response array, so a response array may hold
		/// at most three curves. Index 2 is also the only curve drawn in the Nyquist plot and the
		/// one that names the signal legend entries.
		/// </summary>
		private static readonly Color[] PLOT_COLORS = { Color.CornflowerBlue, Color.LimeGreen, Color.Red };
		/// <summary>
		/// The point size uses the whole-pixel part of these widths, so the 1.6 entry draws 1-pixel
		/// points while its line stays 1.6 wide.
		/// </summary>
		private static readonly float[] PLOT_WIDTHS = { 1, 1, 1.6f };
		private static readonly Color NYQUIST_GRID_COLOR = SystemColors.ControlDark;

		/// <summary>
		/// Kept in the order Gr, Gclosed, Gopen, so UpdateBode can hand curve i of the first
		/// spectrum to the i-th system legend item as its source.
		/// </summary>
		private readonly LegendItem[] _gItems;
		/// <summary>
		/// Radii of the Nyquist grid circles. 1 is left out because Gr / (1 - Gr) divides by zero
		/// at angle 0 for r = 1; its label is placed separately in the constructor.
		/// </summary>
		private static readonly Vector NyquistGridLines = new double[] { 0.4, 0.6, 0.8, 1.1, 1.2, 1.3, 1.4, 1.6, 2, 3, 5 };
		/// <summary>
		/// The four editable parameter slots. UpdateControllers fills them in register order and
		/// hides the slots it does not need.
		/// </summary>
		private readonly TamRegisterView[] _registerViews;
		/// <summary>
		/// Read-only slots beside the editable ones. They show the base controller's values when
		/// the selected controller is a translation, and are cleared and hidden otherwise.
		/// </summary>
		private readonly TamRegisterView[] _baseRegisterViews;
		/// <summary>
		/// Views whose modified state lights a position radio; the list adds the filter selector to
		/// the four parameter views.
		/// </summary>
		private readonly TamRegisterView[] _basicPcRegisterViews;
		private readonly TamRegisterView[] _allPcRegisterViews;
		/// <summary>
		/// Enabled or disabled together in UpdatePlots, depending on whether any loaded spectrum
		/// has measured the second position controller.
		/// </summary>
		private readonly IEnumerable<Control> _secondaryPositionControllerControls;
		/// <summary>
		/// While true, UpdatePlots returns at once. Commit and revert set it around their view
		/// refreshes so that each refreshed view does not trigger its own redraw.
		/// </summary>
		private bool _suspended;

		/// <summary>
		/// Stored as the Tag of a controller radio button. GetBaggage reads it back for the
		/// selected radio, and ModificationIndicators are the controls whose BackColor
		/// UpdateGlobalModifiedState paints.
		/// </summary>
		class ControllerRadioBaggage {
			public ControllerRadioBaggage(Controller controller, IEnumerable<TamRegisterView> relatedViews, params Control[] modificationIndicators) {
				Controller = controller;
				RelatedViews = relatedViews;
				ModificationIndicators = modificationIndicators;
			}

			/// <summary>
			/// Protected so that a subclass can pick between controllers. Callers outside the class
			/// go through ActiveController.
			/// </summary>
			protected Controller Controller {
				get;
			}

			public IEnumerable<Control> ModificationIndicators {
				get;
			}

			public IEnumerable<TamRegisterView> RelatedViews {
				get;
			}

			public virtual Controller ActiveController => Controller;

		}

		/// <summary>
		/// For a base position controller, the radio holds both the listed controller, shown with
		/// the additive gain structure, and the additive time-constant controller made from it.
		/// Because the time-constant radio starts checked, the derived controller is the one
		/// plotted at first.
		/// </summary>
		sealed class PositionControllerRadioBaggage : ControllerRadioBaggage {
			private readonly BodeTuningForm _owner;
			private readonly Controller _derivedController;

			public PositionControllerRadioBaggage(BodeTuningForm owner, Controller baseController, Controller derivedController, IEnumerable<TamRegisterView> relatedViews, params Control[] modificationIndicators)
				: base(baseController, relatedViews, modificationIndicators) {
				_owner = owner;
				_derivedController = derivedController;
			}

			/// <summary>
			/// Evaluated on every access, so switching the structure radio changes which controller
			/// is plotted without rebuilding the baggage.
			/// </summary>
			public override Controller ActiveController => _owner._additiveGainRadioButton.Checked
							? Controller
							: _derivedController;
		}

		/// <summary>
		/// Stored in the Tag of every spectrum plot. CorrespondingPlot is the partner plot in the
		/// other Bode graph, for cursor syncing. Alpha and Width are the plot's base style, which
		/// hover emphasis restores. SpectrumIndex maps the plot back into BodeTuning.Spectra.
		/// </summary>
		struct InteractionData {
			/// <summary>
			/// The link Traverse follows. It is null when the plot ends a chain, as every Nyquist
			/// plot does.
			/// </summary>
			private readonly Plot _nextRelatedPlot;

			public InteractionData(
				Plot nextRelatedPlot,
				XYPlot correspondingPlot,
				int alpha,
				float width,
				int spectrumIndex) {
				_nextRelatedPlot = nextRelatedPlot;
				CorrespondingPlot = correspondingPlot;
				Width = width;
				Alpha = alpha;
				SpectrumIndex = spectrumIndex;
			}

			/// <summary>
			/// Null for Nyquist plots. The cursor handler dereferences it only for the two Bode
			/// cursors.
			/// </summary>
			public XYPlot CorrespondingPlot {
				get;
			}

			public int Alpha {
				get;
			}

			public float Width {
				get;
			}

			/// <summary>
			/// Used to turn a cursor's point index into a frequency, and to choose the spectrum
			/// whose removal the legend menu offers.
			/// </summary>
			public int SpectrumIndex {
				get;
			}

			/// <summary>
			/// Follows the chain of related plots through each plot's InteractionData tag until a
			/// link is null. Every plot on the chain must carry an InteractionData tag, or the cast
			/// fails.
			/// </summary>
			private static void Traverse(Plot plot, Action<Plot> action) {
				action(plot);
				var next = ((InteractionData)plot.Tag)._nextRelatedPlot;
				if (next != null) {
					Traverse(next, action);
				}
			}

			/// <summary>
			/// Signal legend items are built with a plot as their source. For a Bode item the walk
			/// visits four plots: the magnitude and phase plots of curve 2, then those of curve 1.
			/// For a Nyquist item the walk visits one plot.
			/// </summary>
			public static void Traverse(LegendItem item, Action<Plot> action) {
				Traverse((Plot)item.Source, action);
			}
		}

		/// <summary>
		/// Values equal the FilterType numbers so casts between the two enums keep their meaning.
		/// Notch2 is stored as FilterType.Notch2.
		/// </summary>
		private enum SimpleFilterType {
			[Description("No filtering")]
			Bypass,

			[Description("1st order low pass filter")]
			Lowpass1 = (int)FilterType.Lowpass1,

			[Description("2nd order low pass filter")]
			Lowpass2 = (int)FilterType.Lowpass2,

			[Description("Simple 2nd order notch filter with fixed damping ratio")]
			Notch2 = (int)FilterType.Notch2
		}

		/// <summary>
		/// The tuning is stored in Tag and read back by the BodeTuning property, so Tag must not be
		/// reassigned later.
		/// </summary>
		internal BodeTuningForm(BodeTuning tuning) {
			InitializeComponent();
			// Only controls that belong to the second position controller are listed. UpdatePlots
			// enables or disables these as a group.
			_secondaryPositionControllerControls = new Control[] {
				_pc1RadioButton,
				_vc1RadioButton,
				_groupBoxDualLoop,
			};
			_gItems = new[] { _itemGr, _itemGclosed, _itemGopen };
			// Each Bode cursor's tag is its partner in the other graph. OnCursorAfterMove relies
			// on this to keep both cursors together.
			_absCursor.Tag = _angleCursor;
			_angleCursor.Tag = _absCursor;
			_registerViews = new[] { _param0View, _param1View, _param2View, _param3View };
			_baseRegisterViews = new[] { _param0BaseView, _param1BaseView, _param2BaseView, _param3BaseView };
			_basicPcRegisterViews = new[] { _param0View, _param1View, _param2View, _param3View, _filterSelectTamRegisterView };
			_allPcRegisterViews = new[] { _param0View, _param1View, _param2View, _param3View, _param0BaseView, _param1BaseView, _param2BaseView, _param3BaseView, _filterSelectTamRegisterView };
			Tag = tuning;
			// Dispose removes this subscription again, so the station does not keep the form
			// alive.
			tuning.Axis.Drive.Station.NameChanged += OnStationNameChanged;
			OnStationNameChanged(this, EventArgs.Empty);
			if (!DesignMode) {
				// The filter array layout is read from the first position controller. Five or six
				// children are supported; the sixth view slot is left empty. Any other count is
				// only logged, and filter views stay unbound.
				var filterArrayComposite = ((IRegisterComponent)((PositionController)tuning.Controllers[0]).FilterRegisters[0].TypeRegister).Parent;
				var filterArrayCount = filterArrayComposite.Count;
				switch (filterArrayCount) {
					case 5:
						_filterSelectTamRegisterView.SetChildren(
							_filterTypeRegisterView,
							_fdTamRegisterView, _ddTamRegisterView,
							_fnTamRegisterView, _dnTamRegisterView);
						break;
					case 6:
						_filterSelectTamRegisterView.SetChildren(
							_filterTypeRegisterView,
							_fdTamRegisterView, _ddTamRegisterView,
							_fnTamRegisterView, _dnTamRegisterView,
							null);
						break;
					default:
						this.ShowLogMessage(TraceEventType.Error, "Getting Filters", "The filter register has an unexpected layout.");
						break;
				}

				// The last list entry is the current controller. With two controllers there is one
				// position controller, so the second pair of radios is used only when the list has
				// more than two entries.
				InitializePositionControllerRadios(0, _pc0RadioButton, _vc0RadioButton);
				var controllerCount = tuning.Controllers.Count;
				if (controllerCount > 2) {
					InitializePositionControllerRadios(1, _pc1RadioButton, _vc1RadioButton);
				} else {
					_pc1RadioButton.Visible = false;
					_vc1RadioButton.Visible = false;
					// Only the suffix length is used: the last two characters of the label are
					// removed, whatever they are.
					const string suffixForMoreThanOnePc = " 0";
					var pcText = _pc0RadioButton.Text;
					_pc0RadioButton.Text = pcText.Substring(0, pcText.Length - suffixForMoreThanOnePc.Length);
					// The velocity radio only has a tag when the first controller is a base
					// position controller.
					if (_vc0RadioButton.Tag != null) {
						var vcText = _vc0RadioButton.Text;
						_vc0RadioButton.Text = vcText.Substring(0, vcText.Length - suffixForMoreThanOnePc.Length);
					}
				}

				// The current controller is always the last entry of the controllers list.
				var currentController = tuning.Controllers[controllerCount - 1];
				// The current controller counts only the first two parameter views and indicates
				// on its own radio, so edits to other views do not mark it modified.
				_ccRadioButton.Tag = new ControllerRadioBaggage(currentController, new[] { _param0View, _param1View }, _ccRadioButton);

				// Make sure that the controllers start with no cache.
				foreach (var controller in BodeTuning.Controllers) {
					controller.RevertCache();
				}
			}

			// Create grid.

			_nyquistGraph.Plots.Clear();
			// Each grid curve is the image of a circle of radius r under G = Gr / (1 - Gr), using
			// 1000 points for a full turn. For r = 2 and angle 0 this gives 2 / (1 - 2) = -2 on
			// the real axis.
			var θ = (Vector.LinearSpace(0, 2 * Math.PI, 1000) * Complex.ImaginaryOne).Exp();
			for (int i = 0; i < NyquistGridLines.Length; i++) {
				var Gr = NyquistGridLines[i] * θ;
				var G = Gr / (1 - Gr);

				// These grid plots are added before any spectrum plot. UpdateNyquist relies on
				// them holding the first NyquistGridLines.Length slots of the plot list, and it
				// never removes them.
				var plot = new ScatterPlot {
					LineColor = NYQUIST_GRID_COLOR,
					LineStyle = LineStyle.Dot,
					Snappable = false,
				};
				_nyquistGraph.Plots.Add(plot);
				var reals = G.AsReal();
				var imags = G.AsImaginary();
				plot.PlotXY(reals, imags);

				// Point 900 of 1000 lies at about 900/999 · 2π ≈ 5.66 rad, so the label sits on
				// the same part of every curve.
				AddNyquistAnnotation(reals[900], imags[900], NyquistGridLines[i].Real);
			}

			// The r = 1 circle maps to the vertical line Re = -0.5, which is the real axis' custom
			// division, so only its label is added here.
			AddNyquistAnnotation(-0.5, -1.54, 1);
		}


		/// <summary>
		/// Position of the selected filter element among its siblings. It is -1 while the selector
		/// holds no register component, and UpdateFilters then leaves the coefficient colours
		/// alone.
		/// </summary>
		int FilterIndex => _filterSelectTamRegisterView.Value is IRegisterComponent filter
			? filter.Parent.Nodes.IndexOf(filter)
			: -1;

		/// <summary>
		/// Set only by OnControllerRadioButtonClick. It is null before the first click, which
		/// UpdateGlobalModifiedState checks for.
		/// </summary>
		Control SelectedControllerControl {
			get {
				return (Control)_controllerGroupBox.Tag;
			}
			set {
				_controllerGroupBox.Tag = value;
			}
		}

		/// <summary>
		/// Resolved through ActiveController on every read, so for a position radio the structure
		/// radios decide which controller comes back.
		/// </summary>
		Controller SelectedController => GetAssociatedController(SelectedControllerControl);

		BodeTuning BodeTuning => (BodeTuning)Tag;

		/// <summary>
		/// The first read, made before any cursor move, takes the axis maximum and stores it, so
		/// the getter also updates the label.
		/// </summary>
		double CurrentFrequency {
			get {
				var frequency = _frequencyLabel.Tag;
				if (frequency != null) {
					return (double)frequency;
				}
				// attention: Setting is made below.
				var max = _absXAxis.Range.Maximum;
				CurrentFrequency = max;
				return max;
			}
			set {
				// One decimal in the user's culture; for example, 1234.56 becomes "1234.6 Hz". The
				// Tag keeps the unrounded value for later reads.
				_frequencyLabel.Text = value.ToString("F1", CultureInfo.CurrentCulture) + " Hz";
				_frequencyLabel.Tag = value;
			}
		}

		/// <summary>
		/// Fixed x mode serves as the zoom marker. The first zoom sets it, ResetBodeZoom clears it,
		/// and UpdateBode restores autoscaling only when the mode was not fixed before a rebuild.
		/// </summary>
		bool IsBodeZoomed => _absXAxis.Mode == AxisMode.Fixed;

		/// <summary>
		/// Compares against the minima set in ResetNyquistZoom. The aspect-ratio correction only
		/// moves the maxima, so the minima alone tell whether the user zoomed or panned.
		/// </summary>
		bool IsNyquistZoomed =>
			_nyquistRealAxis.Range.Minimum != -2.5 ||
			_nyquistComplexYAxis.Range.Minimum != -2;

		/// <summary>
		/// Returns null for a radio that never got baggage, such as a velocity radio hidden because
		/// its controller is not a base position controller.
		/// </summary>
		static ControllerRadioBaggage GetBaggage(Control controllerControl) {
			return (ControllerRadioBaggage)controllerControl.Tag;
		}

		static Controller GetAssociatedController(Control controllerControl) {
			return GetBaggage(controllerControl).ActiveController;
		}

		/// <summary>
		/// These views decide the modified colour, and commit and revert refresh them.
		/// </summary>
		IEnumerable<TamRegisterView> GetActiveRegisterViews() {
			return GetBaggage(SelectedControllerControl).RelatedViews;
		}

		void InitializePositionControllerRadios(int indexOfPositionController, Control pcRadioButton, Control vcRadioButton) {
			var tuning = BodeTuning;
			var controller = tuning.Controllers[indexOfPositionController];
			// A base position controller gets two radios: the position radio, with switchable
			// structure, and a velocity radio that counts all parameter views. Any other
			// controller gets only the position radio. Its velocity radio keeps a null Tag, which
			// the constructor tests before trimming labels.
			if (controller is IBasePositionController positionController) {
				var velocityController = positionController.CreateVelocityController();
				var additiveTimeConstantController = positionController.CreateAdditiveTimeConstantPositionController();
				pcRadioButton.Tag = new PositionControllerRadioBaggage(
					this,
					controller,
					additiveTimeConstantController,
					_basicPcRegisterViews,
					new Control[] { pcRadioButton, vcRadioButton });
				// Both radios share one indicator array, so a modification shows on the position
				// and velocity radios together.
				vcRadioButton.Tag = new ControllerRadioBaggage(
					velocityController,
					_allPcRegisterViews,
					new Control[] { pcRadioButton, vcRadioButton });
			} else {
				_controlStructureGroupBox.Visible = false;
				vcRadioButton.Visible = false;
				// This baggage is of the base type, so UpdateControllers also keeps the structure
				// and dual-loop groups hidden when this radio is selected.
				pcRadioButton.Tag = new ControllerRadioBaggage(controller, _basicPcRegisterViews, pcRadioButton);
			}
		}

		void AddVerticalSpaceToSignalLegendIfHorizontalScrollBarVisible() {
			// Reads internal legend members by name through reflection. This throws if those
			// members are not found or are not unique.
			var legendManager = (NationalInstruments.Restricted.LegendManager)typeof(NationalInstruments.UI.WindowsForms.Legend).GetProperty("LegendManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_signalLegend);
			var horizontalScrollBarManager = legendManager.Children.OfType<NationalInstruments.Restricted.ControlElement>().Single(ce => ce.GetType().Name == "HorizontalScrollBarManager");
			var element = horizontalScrollBarManager.Children.OfType<NationalInstruments.Restricted.ControlElement>().Single(ce => ce.GetType().Name == "HScrollBarElement");
			// The second panel has a fixed size and holds the legends. Lowering the splitter
			// distance moves the splitter up, which gives that panel the scroll bar's height.
			if (element.Visible) {
				//Expand the splitter dist by the height
				//so that the legend doesn't need a scroll bar.
				_splitContainer.SplitterDistance -= element.Bounds.Height;
			}
		}

		void AddNyquistAnnotation(double x, double y, double value) {
			var annotations = _nyquistGraph.Annotations;
			// Only the caption is drawn. "G2" keeps two significant digits, so radius 1.1 reads
			// "1.1" and radius 5 reads "5".
			var annotation = new XYPointAnnotation(_nyquistRealAxis, _nyquistComplexYAxis, x, y) {
				Caption = value.ToString("G2", CultureInfo.CurrentCulture),
				CaptionForeColor = NYQUIST_GRID_COLOR,
				ShapeVisible = false,
				ArrowVisible = false,
				CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -5, -5),
			};
			annotations.Add(annotation);
		}

		/// <summary>
		/// This function keeps the distance |re| and |im| to 0 equal in the plot area.
		/// </summary>
		void MaintainAspectRatioInNyquistGraph() {
			if (_nyquistGraph.XAxes.Count > 0 && _nyquistGraph.YAxes.Count > 0) {
				var x = _nyquistGraph.XAxes[0];
				var y = _nyquistGraph.YAxes[0];
				var xInterval = x.Range.Interval;
				var yInterval = y.Range.Interval;
				var ratio = _nyquistGraph.PlotAreaBounds;
				var xPerPixel = xInterval / ratio.Width;
				var yPerPixel = yInterval / ratio.Height;
				// Example: a 400×200 pixel area with x from -2.5 to 1.5 and y from -2 to 2 gives
				// 0.01 and 0.02 units per pixel. The else branch then stretches x to -2.5 .. -2.5
				// + 4/0.01·0.02 = 5.5, which is 0.02 units per pixel on both axes.
				if (xPerPixel > yPerPixel) {
					var minimum = y.Range.Minimum;
					y.Range = new NationalInstruments.UI.Range(minimum, minimum + yInterval / yPerPixel * xPerPixel);
				} else if (xPerPixel < yPerPixel) {
					var minimum = x.Range.Minimum;
					x.Range = new NationalInstruments.UI.Range(minimum, minimum + xInterval / xPerPixel * yPerPixel);
				}
			}
		}

		void UpdateFilterCoefficientAvailability() {
			// A missing value is treated as no filter type, which falls into the default branch and
			// greys out all coefficients.
			var type = (FilterType)(_filterTypeRegisterView.Value ?? (FilterType)(-1));
			// Grey marks coefficients the type does not use. Bypass and 1st-order lowpass use only
			// f, the 2nd-order lowpass uses f and fn, and a notch or lead-lag uses f and D.
			// Color.Empty returns a view to its inherited colour.
			switch (type) {
				case FilterType.Bypassed:
				case FilterType.Lowpass1:
					_fdTamRegisterView.ForeColor = Color.Empty;
					_ddTamRegisterView.ForeColor = SystemColors.GrayText;
					_fnTamRegisterView.ForeColor = SystemColors.GrayText;
					_dnTamRegisterView.ForeColor = SystemColors.GrayText;
					break;

				case FilterType.Lowpass2:
					_fdTamRegisterView.ForeColor = Color.Empty;
					_ddTamRegisterView.ForeColor = SystemColors.GrayText;
					_fnTamRegisterView.ForeColor = Color.Empty;
					_dnTamRegisterView.ForeColor = SystemColors.GrayText;
					break;

				case FilterType.Notch2:
				case FilterType.LeadLag1:
					_fdTamRegisterView.ForeColor = Color.Empty;
					_ddTamRegisterView.ForeColor = Color.Empty;
					_fnTamRegisterView.ForeColor = SystemColors.GrayText;
					_dnTamRegisterView.ForeColor = SystemColors.GrayText;
					break;

				default:
					_fdTamRegisterView.ForeColor = SystemColors.GrayText;
					_ddTamRegisterView.ForeColor = SystemColors.GrayText;
					_fnTamRegisterView.ForeColor = SystemColors.GrayText;
					_dnTamRegisterView.ForeColor = SystemColors.GrayText;
					break;
			}

			// A filter that cannot be shown in simple mode forces the advanced view, so fn and Dn
			// become visible.
			if (!IsSimpleFilter && !_advancedFilterCheckBox.Checked) {
				_advancedFilterCheckBox.Checked = true;
			}

			// In simple mode a notch keeps fn and Dn tied to f and D.
			if (_filterTypeRegisterView.Register is SimpleFilterTypeRegister &&
					type == FilterType.Notch2) {
				ApplySimpleNotchFilter();
			}
		}

		/// <summary>
		/// Filters belong only to position controllers. For any other active controller, the
		/// selector and the coefficient group are hidden.
		/// </summary>
		void UpdateFilters() {
			if (SelectedController is PositionController) {
				_filterSelectTamRegisterView.Visible = true;
				_filterParametersGroupBox.Visible = true;
				if (FilterIndex >= 0) {
					UpdateFilterCoefficientAvailability();
				}
			} else {
				_filterSelectTamRegisterView.Visible = false;
				_filterParametersGroupBox.Visible = false;
			}
		}

		/// <summary>
		/// Rebinds every parameter view to the controller now selected; it must run before
		/// UpdatePlots after any change of radio or structure.
		/// </summary>
		void UpdateControllers() {
			var selectedController = SelectedController;

			var showStucture = GetBaggage(SelectedControllerControl) is PositionControllerRadioBaggage;
			_controlStructureGroupBox.Visible = showStucture;
			_groupBoxDualLoop.Visible = showStucture;

			// The translated parameters are derived from the base values before the registers are
			// bound to views.
			var translator = selectedController as IControllerTranslation;
			if (translator != null) {
				translator.Backward(false);
			}
			// Example: a controller with two registers binds and shows views 0 and 1, and the loop
			// below hides views 2 and 3. With no registers all four views are hidden.
			var index = 0;
			var activeCache = selectedController.Cache;
			var registerViewCount = _registerViews.Length;
			// At most four registers are shown; any extra ones are ignored and unused views are
			// hidden.
			foreach (var register in selectedController.Registers) {
				var registerView = _registerViews[index];
				registerView.SetCachedRegister(register, activeCache);
				registerView.Show();
				if (++index >= registerViewCount) {
					break;
				}
			}

			for (; index < registerViewCount; ++index) {
				_registerViews[index].Hide();
			}

			// All four base views are shown. Up to four of the base controller's registers are
			// bound with that controller's own cache.
			if (translator != null) {
				_labelTranslated.Show();
				foreach (var view in _baseRegisterViews) {
					view.Show();
				}
				registerViewCount = _baseRegisterViews.Length;
				index = 0;
				var baseController = translator.BaseController;
				var baseCache = baseController.Cache;

				foreach (var register in baseController.Registers) {
					var registerView = _baseRegisterViews[index];
					registerView.SetCachedRegister(register, baseCache);
					if (++index >= registerViewCount) {
						break;
					}
				}
			} else {
				_labelTranslated.Hide();
				foreach (var view in _baseRegisterViews) {
					view.Hide();
					// Clearing the registers stops hidden base views from showing stale values or
					// counting as modified.
					view.SetCachedRegister(null, null);
				}
			}

			// Binds the filter selector to the filter array, two levels above the first filter's
			// type register.
			if (selectedController is PositionController positionController) {
				// The selector is bound with the active controller's cache, the same cache as the
				// parameter views.
				_filterSelectTamRegisterView.SetCachedRegister(
					((IRegisterComponent)positionController.FilterRegisters[0].TypeRegister).Parent.Parent,
					activeCache);
			}

			UpdateFilters();
			// With null as the changed view, only the newly bound active views decide the
			// indicator colour.
			UpdateGlobalModifiedState(null);
		}

		/// <summary>
		/// Text that does not parse or overflows becomes double.MaxValue and is then clamped to the
		/// controller's maximum frequency. In that case the box is rewritten with the maximum so it
		/// shows the value actually used.
		/// </summary>
		double GetLastFrequency() {
			double selectedFrequency;
			try {
				// NumberStyles.Float accepts signs, a decimal point and exponents, so "1e4" parses
				// as 10000. Thousands separators are rejected, so "10,000" in an English culture
				// falls back to the maximum. A negative value passes through unchanged.
				selectedFrequency = double.Parse(
					_lastFrequencyInputBox.Text,
					NumberStyles.Float,
					CultureInfo.CurrentCulture);
			} catch (FormatException) {
				selectedFrequency = double.MaxValue;
			} catch (OverflowException) {
				selectedFrequency = double.MaxValue;
			}

			double maximalFrequency = BodeTuning.GetMaximalFrequency(SelectedController);
			double frequency;
			if (maximalFrequency < selectedFrequency) {
				frequency = maximalFrequency;
				_lastFrequencyInputBox.Text = maximalFrequency.ToString(CultureInfo.CurrentCulture);
			} else {
				frequency = selectedFrequency;
			}

			return frequency;
		}

		/// <summary>
		/// Returns the index of the last frequency not above the given one. Frequencies below the
		/// first sample give 0. Example: for frequencies 10, 20, 40 and frequency 30 the result is
		/// 1.
		/// </summary>
		static int GetFrequencyIndex(Vector frequencies, double frequency) {
			// The search runs from the end. A frequency below the first entry, or an empty vector,
			// leaves index at -1, which becomes 0.
			var index = frequencies.Length - 1;
			for (; index >= 0; --index) {
				if (frequency >= frequencies[index].Real)
					break;
			}
			if (index == -1) {
				index = 0;
			}
			return index;
		}

		/// <summary>
		/// Widens the range outward to multiples of 90; for example, -200 .. 10 becomes -270 .. 90.
		/// The result is already rounded, so the handler that calls this again on the range change
		/// computes the same values.
		/// </summary>
		void RoundAngleYAxis() {
			_angleYAxis.Range = new NationalInstruments.UI.Range(
				Math.Floor(_angleYAxis.Range.Minimum / 90) * 90,
				Math.Ceiling(_angleYAxis.Range.Maximum / 90) * 90);
		}

		/// <summary>
		/// Resets both Bode graphs and returns all four axes to autoscaling, which makes
		/// IsBodeZoomed false.
		/// </summary>
		void ResetBodeZoom() {
			_absGraph.ResetZoomPan();
			_angleGraph.ResetZoomPan();
			_absXAxis.Mode = AxisMode.AutoScaleExact;
			_absYAxis.Mode = AxisMode.AutoScaleExact;
			_angleXAxis.Mode = AxisMode.AutoScaleExact;
			_angleYAxis.Mode = AxisMode.AutoScaleExact;
		}

		/// <summary>
		/// The limits set here are the minima that IsNyquistZoomed compares against, and they match
		/// the initial Nyquist axis ranges set in InitializeComponent.
		/// </summary>
		void ResetNyquistZoom() {
			_nyquistGraph.ResetZoomPan();
			// Detached while the ranges are set, so the bounds handler does not correct the aspect
			// ratio halfway through; the call below then does it once.
			_nyquistGraph.PlotAreaBoundsChanged -= OnNyquistPlotAreaBoundsChanged;
			_nyquistRealAxis.Range = new NationalInstruments.UI.Range(-2.5, 1.5);
			_nyquistComplexYAxis.Range = new NationalInstruments.UI.Range(-2, 2);
			MaintainAspectRatioInNyquistGraph();
			_nyquistGraph.PlotAreaBoundsChanged += OnNyquistPlotAreaBoundsChanged;
		}

		/// <summary>
		/// One label serves both views. It also takes the plot colour, so the reading matches the
		/// curve the cursor is on.
		/// </summary>
		void UpdateCursorDisplay(double gain, double angle, Color color) {
			_gLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0:F1} dB; {1:F1}°", gain, angle);
			_gLabel.ForeColor = _absLabel.ForeColor = color;
		}

		/// <summary>
		/// The cursor point is taken as the complex value G. For example, G = (-1, 0) gives
		/// 20·log10(1) = 0 dB and a phase of 180°. Complex.Phase keeps the angle in -180 .. 180
		/// degrees.
		/// </summary>
		void UpdateCursorDisplayFromNyquist(XYCursor nyquistCursor) {
			var g = new Complex(nyquistCursor.XPosition, nyquistCursor.YPosition);
			UpdateCursorDisplay(20 * Math.Log10(g.Magnitude), g.Phase * 180 / Math.PI, nyquistCursor.Plot.LineColor);
		}

		void UpdateBode() {
			// The cursor's plot slot is remembered so that the same curve slot can be chosen again
			// once the plots are rebuilt.
			var old = _absGraph.Plots.IndexOf((WaveformPlot)_absCursor.Plot);

			var isZoomed = IsBodeZoomed;

			// The graphs and legend stay in update mode until the finally block, so the rebuild is
			// drawn once even if it throws.
			_absGraph.BeginUpdate();
			_angleGraph.BeginUpdate();
			_signalLegend.BeginUpdate();
			_systemLegend.Visible = true;

			_absGraph.Plots.Clear();
			_angleGraph.Plots.Clear();
			_signalLegend.Items.Clear();

			// The rounding and axis-sync handlers would fire on every mode and range change during
			// the rebuild. They are attached again after the final ranges are set.
			_angleYAxis.RangeChanged -= OnAngleYAxisRangeChanged;
			_absXAxis.RangeChanged -= OnAbsXAxisRangeChanged;
			_angleXAxis.RangeChanged -= OnAngleXAxisRangeChanged;

			try {
			// While the axes are fixed, adding plots does not rescale them. Whether to autoscale
			// afterwards comes from isZoomed, which was read before this point.
			_absXAxis.Mode = AxisMode.Fixed;
			_angleXAxis.Mode = AxisMode.Fixed;
			_absYAxis.Mode = AxisMode.Fixed;
			_angleYAxis.Mode = AxisMode.Fixed;

			var lastFrequency = GetLastFrequency();
			var spectrumCount = BodeTuning.Spectra.Count;
			// Later spectra are drawn more transparent. With 4 spectra the step is 50, so alpha
			// runs 255, 205, 155, 105; alpha never drops below 56. Max avoids division by zero
			// when there are no spectra.
			var colorSteps = 200 / Math.Max(1, spectrumCount);
			int pos = 0;
			// Every spectrum is plotted with the selected controller's responses. Curves whose
			// response is null are skipped.
			for (int spectrumIndex = 0; spectrumIndex < spectrumCount; ++spectrumIndex) {
				var spectrum = BodeTuning.Spectra[spectrumIndex];
				var frequencies = spectrum.Frequencies;
				var responses = SelectedController.GetResponses(spectrum);
				var lastFrequencyIndex = GetFrequencyIndex(frequencies, lastFrequency);
				var startFrequency = frequencies[0].Real;

				// Plot magnitudes.
				WaveformPlot previousAbsPlot = null;
				// Curve index selects colour, width and system legend slot. Index 2 also names the
				// spectrum in the signal legend.
				for (int curveIndex = 0; curveIndex < responses.Length; ++curveIndex) {
					var response = responses[curveIndex];
					if (response == null) continue;
					var color = Color.FromArgb(255 - spectrumIndex * colorSteps, PLOT_COLORS[curveIndex]);
					// The point size needs whole pixels, so width 1.6 becomes 1. The line itself
					// keeps the fractional width.
					var width = Math.Max(1, (int)PLOT_WIDTHS[curveIndex]);
					var pointSize = new Size(width, width);
					var absPlot = new WaveformPlot {
						LineColor = color,
						LineWidth = PLOT_WIDTHS[curveIndex],
						AntiAliased = true,
						YAxis = _absYAxis,
						ToolTipsEnabled = true,
						ProcessSpecialValues = true,
						PointStyle = PointStyle.SolidCircle,
						PointColor = color,
						PointSize = pointSize
					};
					var angleplot = new WaveformPlot {
						LineColor = color,
						LineWidth = PLOT_WIDTHS[curveIndex],
						AntiAliased = true,
						ToolTipsEnabled = true,
						ProcessSpecialValues = true,
						PointStyle = PointStyle.SolidCircle,
						PointColor = color,
						PointSize = pointSize
					};
					// The magnitude plot's tag points to its phase plot. The phase plot of curve 2
					// points back to the magnitude plot of curve 1, so walking from a legend item
					// reaches curves 2 and 1 in both graphs.
					var plotData = new InteractionData(angleplot, angleplot, color.A, absPlot.LineWidth, spectrumIndex);
					var plotAngleData = new InteractionData(curveIndex == 2 ? previousAbsPlot : null, absPlot, color.A, absPlot.LineWidth, spectrumIndex);
					previousAbsPlot = absPlot;
					angleplot.ProcessSpecialValues = true;
					absPlot.Tag = plotData;
					angleplot.Tag = plotAngleData;
					// Inserts each new spectrum's curve after the same curve of the earlier
					// spectra, so plots stay grouped by curve. Example with two spectra: spectrum
					// 0 gives positions 0, 1, 2; spectrum 1 inserts at 1, 3 and 5, so the order is
					// c0s0, c0s1, c1s0, c1s1, c2s0, c2s1. Min keeps the index inside the list.
					var insertPos = Math.Min(pos + curveIndex * (pos + 1), _absGraph.Plots.Count);
					_absGraph.Plots.Insert(insertPos, absPlot);
					_angleGraph.Plots.Insert(insertPos, angleplot);
					// Only the first spectrum's curves become the sources of the Gr, Gclosed and
					// Gopen legend items.
					if (spectrumIndex == 0) {
						_gItems[curveIndex].Source = absPlot;
					}

					// Each spectrum gets one signal legend entry, from its third curve. That plot
					// starts the chain that hover emphasis walks.
					if (curveIndex == 2) {
						_signalLegend.Items.Add(new LegendItem(absPlot, Path.GetFileNameWithoutExtension(spectrum.FileName)));
					}

					// Points start at the first measured frequency. For frequencies 10, 12 and 15,
					// the appended increments 2 and 3 place the points at 10, 12 and 15.
					absPlot.DefaultStart = startFrequency;
					angleplot.DefaultStart = startFrequency;
					// The capacity limits each plot to the points up to the last frequency; later
					// points are not drawn.
					absPlot.HistoryCapacity = lastFrequencyIndex + 1;
					angleplot.HistoryCapacity = lastFrequencyIndex + 1;
					// Element 0 holds magnitudes for the dB graph and element 1 holds phases for
					// the angle graph, indexed by frequency.
					var madTheta = BodeSpectrum.GetMagnitudeAndPhase(response);
					absPlot.PlotY(madTheta[0][0]);
					angleplot.PlotY(madTheta[1][0]);
					for (int i = 1; i <= lastFrequencyIndex; ++i) {
						// The x increment is taken from the actual frequency step, so unevenly
						// spaced spectra are drawn at their true frequencies.
						absPlot.PlotYAppend(madTheta[0][i], spectrum.GetFrequency(i) - spectrum.GetFrequency(i - 1));
						angleplot.PlotYAppend(madTheta[1][i], spectrum.GetFrequency(i) - spectrum.GetFrequency(i - 1));
					}
				}
				// Counts the spectra already plotted. The insert position above uses it to keep
				// curves grouped.
				++pos;
			}

			// Keeps the cursor on the same plot position after a rebuild, when that position still
			// exists.
			if (old > 0 && _absGraph.Plots.Count > old) {
				_absCursor.Plot = _absGraph.Plots[old];
				_angleCursor.Plot = _angleGraph.Plots[old];
			} else if (_absGraph.Plots.Count > 0) {
				_absCursor.Plot = _absGraph.Plots[0];
				_angleCursor.Plot = _angleGraph.Plots[0];
			} else {
				_absCursor.Plot = null;
				_angleCursor.Plot = null;
			}

			if (_absCursor.Plot != null) {
				// On the first read this takes the axis maximum, as CurrentFrequency describes.
				var f = CurrentFrequency;
				if (!double.IsNaN(f)) {
					_absCursor.XPosition = f;
					_angleCursor.XPosition = f;
				}
				// The cursor snaps to the nearest point, so the frequency actually reached is
				// stored back.
				if (f != _absCursor.XPosition) {
					CurrentFrequency = _absCursor.XPosition;
				}
				UpdateCursorDisplay(_absCursor.YPosition, _angleCursor.YPosition, _absCursor.Plot.LineColor);
			}

			// Expand zoomed out range to maxima. After the cursors to not stress them.
			if (!isZoomed) {
				_absXAxis.Mode = AxisMode.AutoScaleExact;
				_angleXAxis.Mode = AxisMode.AutoScaleExact;
				_absYAxis.Mode = AxisMode.AutoScaleExact;
				_angleYAxis.Mode = AxisMode.AutoScaleExact;

				var r = _absYAxis.Range;
				// Autoscaling that yields the full double range means no finite data, so a fixed
				// default range is used instead.
				if (r.Minimum == double.MinValue &&
					r.Maximum == double.MaxValue) {
					_absYAxis.Mode = AxisMode.Fixed;
					_absYAxis.Range = new NationalInstruments.UI.Range(-100, 10);
				}

				RoundAngleYAxis();
			}
			} finally {

			_angleYAxis.RangeChanged += OnAngleYAxisRangeChanged;
			_absXAxis.RangeChanged += OnAbsXAxisRangeChanged;
			_angleXAxis.RangeChanged += OnAngleXAxisRangeChanged;

			_absGraph.EndUpdate();
			_angleGraph.EndUpdate();
			_signalLegend.EndUpdate();
			}
		}

		void UpdateNyquist() {
			// The index counts the grid plots too, so only values from NyquistGridLines.Length
			// upward point at a spectrum plot.
			var old = _nyquistGraph.Plots.IndexOf((ScatterPlot)_nyquistCursor.Plot);
			_nyquistGraph.BeginUpdate();
			_signalLegend.BeginUpdate();

			try {
			// We keep the grid plots.
			var plots = _nyquistGraph.Plots;
			// The first plots are the grid circles made in the constructor. Only the spectrum
			// plots after them are rebuilt.
			while (plots.Count > NyquistGridLines.Length) {
				plots.RemoveAt(NyquistGridLines.Length);
			}

			// The system legend shows Gr, Gclosed and Gopen. Because they change so much,
			// we hide them.
			_systemLegend.Visible = false;

			// We start from zero.
			_signalLegend.Items.Clear();

			var controller = SelectedController;
			// Display instablity boundaries.
			var overshootBoundary = controller.OvershootBoundary;
			// Only the first grid circle with a radius at or above the controller's overshoot
			// boundary is filled toward the point (-1, 0). All other circles have their fill
			// removed.
			bool boundaryCircleFilled = false;
			// Example: an overshoot boundary of 1.25 skips radii 0.4 to 1.2, fills the 1.3 circle
			// toward (-1, 0), and clears the fill on every later circle. A boundary above 5 fills
			// no circle.
			for (int i = 0; i < NyquistGridLines.Length; ++i) {
				var plot = plots[i];
				if (!boundaryCircleFilled) {
					if (NyquistGridLines[i].Real >= overshootBoundary) {
						boundaryCircleFilled = true;
						plot.BaseXValue = -1;
						plot.BaseYValue = 0;
						plot.FillBase = XYPlotFillBase.Point;
						plot.FillMode = PlotFillMode.BaseLine;
						plot.FillToBaseColor = Color.FromArgb(50, Color.CadetBlue);
						plot.FillToBaseStyle = FillStyle.Solid;
						continue;
					}
				}
				plot.FillMode = PlotFillMode.None;
			}

			var lastFrequency = GetLastFrequency();
			int spectrumCount = BodeTuning.Spectra.Count;
			// Uses the same alpha step as the Bode plot, so a spectrum has the same transparency
			// in both views.
			int colorSteps = 200 / Math.Max(1, spectrumCount);
			for (int i = 0; i < spectrumCount; ++i) {
				var spectrum = BodeTuning.Spectra[i];
				var frequencies = spectrum.Frequencies;
				var responses = controller.GetResponses(spectrum);
				// Only the third response is drawn, which matches the Gopen axis captions. Spectra
				// without it add no plot and no legend entry.
				var pos = responses[2];
				if (pos == null) continue;
				var lastFrequencyIndex = GetFrequencyIndex(frequencies, lastFrequency);

				int alpha = 255 - i * colorSteps;
				var color = Color.FromArgb(alpha, PLOT_COLORS[2]);
				var pointSize = new Size(1, 1);
				var plot = new ScatterPlot {
					LineColor = color,
					AntiAliased = true,
					ToolTipsEnabled = true,
					PointColor = color,
					PointSize = pointSize,
					PointStyle = PointStyle.SolidCircle,
					ProcessSpecialValues = true,
				};
				// With no next plot and no partner, hover emphasis stays on this plot, and the
				// cursor uses only SpectrumIndex.
				plot.Tag = new InteractionData(null, null, color.A, plot.LineWidth, i);

				plots.Add(plot);

				_signalLegend.Items.Add(new LegendItem(plot, Path.GetFileNameWithoutExtension(spectrum.FileName)));

				// Infinite value occur as placeholders when no data are calculated, but
				// not as result. Thus we change them to NaN, which is no marker values
				// and supported by the Nyquist plot too.
				for (int j = 0; j < pos.Length; ++j) {
					var g = pos[j];
					// Exact zero is treated like a missing value. A point becomes NaN only when
					// both its parts are infinite or NaN.
					if (g == 0) {
						g = new Complex(double.NaN, 0);
					}
					if (double.IsInfinity(g.Real) || double.IsNaN(g.Real)) {
						if (double.IsInfinity(g.Imaginary) || double.IsNaN(g.Imaginary)) {
							pos[j] = new Complex(double.NaN, 0);
						}
					}
				}

				// Only points 0 to lastFrequencyIndex are drawn, so frequencies above the
				// last-frequency box are left out.
				plot.PlotXY(pos.AsReal(), pos.AsImaginary(), 0, lastFrequencyIndex + 1);
			}

			// Keeps the cursor in the same slot if that slot is still a spectrum plot. Otherwise
			// it moves to the newest spectrum plot, or to none when only the grid remains.
			if (old >= NyquistGridLines.Length && plots.Count > old) {
				_nyquistCursor.Plot = plots[old];
			} else if (plots.Count > NyquistGridLines.Length) {
				_nyquistCursor.Plot = plots[plots.Count - 1];
			} else {
				_nyquistCursor.Plot = null;
			}

			// Restore cursor properties.
			if (_nyquistCursor.Plot != null) {
				// Select last plot of curve
				var tag = _nyquistCursor.Plot.Tag;
				var maxIndex = _nyquistCursor.Plot.GetXData().Length - 1;
				if (tag != null && maxIndex >= 0) {
					var spectrumIndex = ((InteractionData)tag).SpectrumIndex;
					var oldIndex = GetFrequencyIndex(BodeTuning.Spectra[spectrumIndex].Frequencies, CurrentFrequency);
					// The cursor index is clamped to the points actually plotted, and the shown
					// frequency follows.
					if (maxIndex < oldIndex) {
						oldIndex = maxIndex;
						CurrentFrequency = BodeTuning.Spectra[spectrumIndex].Frequencies[maxIndex].Real;
					}
					_nyquistCursor.MoveCursor(oldIndex);
					UpdateCursorDisplayFromNyquist(_nyquistCursor);
				}
			}
			} finally {

			_nyquistGraph.EndUpdate();
			_signalLegend.EndUpdate();
			}
		}

		/// <summary>
		/// Entry point for every redraw. It applies the loop mode, updates the availability of the
		/// second controller, and rebuilds only the view that is visible.
		/// </summary>
		internal void UpdatePlots() {
			if (_suspended) return;

			if (SelectedController is PositionController positionController) {
				// The loop mode is pushed into the controller before its responses are computed.
				positionController.DualLoop = _dualLoopRadioBox.Checked;
			}

			// Help user deciding which controller can be chosen.
			if (_pc1RadioButton.Visible) {
				var pc1 = GetAssociatedController(_pc1RadioButton);
				// The second position controller is offered only when at least one loaded spectrum
				// has measured it.
				var isEnabled = BodeTuning.Spectra.Any(pc1.IsMeasured);
				foreach (var control in _secondaryPositionControllerControls) {
					control.Enabled = isEnabled;
				}
				_secondaryPcControlEnablementPictureBox.Visible = !isEnabled;
			} else {
				_secondaryPcControlEnablementPictureBox.Visible = false;
			}

			// The graph being shown is made visible only after its rebuild, and the other one is
			// hidden after that.
			Control show, hide;
			if (_bodeRadioButton.Checked) {
				show = _plotTableLayoutPanel;
				hide = _nyquistGraph;
				UpdateBode();
			} else {
				show = _nyquistGraph;
				hide = _plotTableLayoutPanel;
				UpdateNyquist();
			}

			// A lighter background marks that stored values are shown instead of edited ones.
			var backColor = SelectedController.MuteCache ? SystemColors.ControlLightLight : DefaultBackColor;
			_splitContainer.Panel1.BackColor = backColor;

			show.Visible = true;
			hide.Visible = false;
		}

		/// <summary>
		/// A null changedView means that only the active views are checked.
		/// </summary>
		void UpdateGlobalModifiedState(TamRegisterView changedView) {
			var controlControl = SelectedControllerControl;
			if (controlControl == null) return;
			// The changed view counts even when it is not among the active controller's views.
			var color = changedView?.IsModified == true || GetActiveRegisterViews().Any(view => view.IsModified)
							? TamRegisterView.ModifiedColor
							: Color.Empty;
			// The same colour goes to every indicator of the selected radio, so for a base
			// position controller both the position and velocity radios change.
			foreach (var indicator in GetBaggage(controlControl).ModificationIndicators) {
				indicator.BackColor = color;
			}
		}

		/// <summary>
		/// Also wired to the single-loop radio, so switching between single and dual loop redraws
		/// through here, and UpdatePlots pushes the new loop mode into the controller.
		/// </summary>
		void OnBodeViewCheckedChanged(object sender, EventArgs e) {
			_zoomResetButton.Enabled = _bodeRadioButton.Checked
				? IsBodeZoomed
				: IsNyquistZoomed;
			UpdatePlots();
		}

		/// <summary>
		/// Order matters: the selection is stored before the views are bound, and both happen
		/// before the redraw, which reads SelectedController.
		/// </summary>
		void OnControllerRadioButtonClick(object sender, EventArgs e) {
			SelectedControllerControl = (Control)sender;
			UpdateControllers();
			if (IsBodeZoomed) {
				// This should avoid two redraws.
				ResetBodeZoom();
			}
			if (IsNyquistZoomed) {
				ResetNyquistZoom();
			}
			_zoomResetButton.Enabled = false;
			UpdatePlots();
		}

		/// <summary>
		/// A structure radio changes what ActiveController returns, so the views are rebound to the
		/// other controller's registers before the redraw.
		/// </summary>
		void OnPcControllerRadioButtonClick(object sender, EventArgs e) {
			UpdateControllers();
			UpdatePlots();
		}

		/// <summary>
		/// While suspended, refreshing the views does not re-plot for each view.
		/// </summary>
		void OnCommitButtonClick(object sender, EventArgs e) {
			// The cache is flushed before the views refresh, so the refresh happens after the
			// flush.
			SelectedController.FlushCache();
			_suspended = true;
			foreach (var view in GetActiveRegisterViews()) {
				view.RefreshAfterCommitOrRevert();
			}
			_suspended = false;
		}

		/// <summary>
		/// Plots are redrawn once, after all views show the reverted values.
		/// </summary>
		void OnRevertButtonClick(object sender, EventArgs e) {
			_suspended = true;
			SelectedController.RevertCache();
			foreach (var view in GetActiveRegisterViews()) {
				view.RefreshAfterCommitOrRevert();
			}
			_suspended = false;
			UpdatePlots();
		}

		/// <summary>
		/// While the button is held, by key or by mouse, all controllers ignore their caches, so
		/// the plots show the stored parameters.
		/// </summary>
		void OnCompareButtonDown(object sender, EventArgs e) {
			foreach (var controller in BodeTuning.Controllers) {
				controller.MuteCache = true;
			}
			// Only timeouts are reported here; any other exception leaves the handler. The caches
			// stay muted until the button is released.
			try {
				UpdatePlots();
			} catch (TimeoutException ex) {
				this.ShowFailure("Comparing Frequency Response", ex, false, false);
			}
		}

		/// <summary>
		/// Unmutes every controller and redraws, which also restores the normal background that
		/// UpdatePlots picks from MuteCache.
		/// </summary>
		void OnCompareButtonUp(object sender, EventArgs e) {
			foreach (var controller in BodeTuning.Controllers) {
				controller.MuteCache = false;
			}
			UpdatePlots();
		}

		/// <summary>
		/// Changing the selected filter element only updates the filter views' visibility and
		/// colours; no redraw is started here.
		/// </summary>
		void OnFilterSelectTamRegisterViewValueChanged(object sender, EventArgs e) {
			UpdateFilters();
		}

		void OnRegisterViewValueChanged(object sender, EventArgs e) {
			UpdatePlots();
		}

		/// <summary>
		/// Wired to the four editable parameter views. The read-only base views show values derived
		/// from them, so those views refresh their appearance before the plot is rebuilt.
		/// </summary>
		void OnControllerRegisterViewValueChanged(object sender, EventArgs e) {
			if (SelectedController is IControllerTranslation) {
				foreach (var view in _baseRegisterViews) {
					view.UpdateAppearance();
				}
			}
			UpdatePlots();
		}

		/// <summary>
		/// Greys the unused coefficients first, because that step can also switch to advanced mode
		/// or tie fn and Dn to f and D before plotting.
		/// </summary>
		void OnFilterTypeRegisterViewValueChanged(object sender, EventArgs e) {
			UpdateFilterCoefficientAvailability();
			UpdatePlots();
		}

		/// <summary>
		/// Wired to the filter selector. The sender counts as modified even when it is not among
		/// the active views.
		/// </summary>
		void OnRegisterViewModifiedChanged(object sender, EventArgs e) {
			UpdateGlobalModifiedState((TamRegisterView)sender);
		}

		/// <summary>
		/// The base views recompute their modified flags from the edited translated values before
		/// the indicator colour is decided.
		/// </summary>
		void OnControllerRegisterViewModifiedChanged(object sender, EventArgs e) {
			if (SelectedController is IControllerTranslation) {
				foreach (var view in _baseRegisterViews) {
					view.RefreshModified();
				}
			}
			OnRegisterViewModifiedChanged(sender, e);
		}

		/// <summary>
		/// Validated runs only after the box loses focus with valid input; GetLastFrequency then
		/// reads and clamps the text.
		/// </summary>
		void OnLastFrequencyTextBoxValidated(object sender, EventArgs e) {
			UpdatePlots();
		}

		/// <summary>
		/// Resets only the view that is showing; the zoom of the hidden view stays as it was.
		/// </summary>
		void OnZoomResetClick(object sender, EventArgs e) {
			if (_nyquistRadioButton.Checked) {
				ResetNyquistZoom();
			} else {
				ResetBodeZoom();
			}
			_zoomResetButton.Enabled = false;
		}

		/// <summary>
		/// Keeps the 90° rounding after the user zooms or pans the phase axis.
		/// </summary>
		void OnAngleYAxisRangeChanged(object sender, EventArgs e) {
			RoundAngleYAxis();
		}

		/// <summary>
		/// The partner handler is detached during the copy so the two axes do not keep setting each
		/// other.
		/// </summary>
		void OnAbsXAxisRangeChanged(object sender, EventArgs e) {
			_angleXAxis.RangeChanged -= OnAngleXAxisRangeChanged;
			_angleXAxis.Range = _absXAxis.Range;
			_angleXAxis.RangeChanged += OnAngleXAxisRangeChanged;
		}

		void OnAngleXAxisRangeChanged(object sender, EventArgs e) {
			_absXAxis.RangeChanged -= OnAbsXAxisRangeChanged;
			_absXAxis.Range = _angleXAxis.Range;
			_absXAxis.RangeChanged += OnAbsXAxisRangeChanged;
		}

		/// <summary>
		/// Example for a curve-2 plot 1.6 wide: the emphasis makes it 4.8 wide, and this restores
		/// it to 1.6. An item thinned to about 0.53 likewise goes back to 1.6.
		/// </summary>
		void OnLegendActiveItemChanging(object sender, EventArgs e) {
			var legend = (HoverLegend)sender;
			var activeItem = legend.ActiveItem;
			if (activeItem != null) {
				// Restores width, point size and alpha from the stored values rather than undoing
				// the emphasis, so repeated hovers do not add up.
				InteractionData.Traverse(activeItem, oldPlot => {
					var data = (InteractionData)oldPlot.Tag;
					// Width 1.6 gives 1-pixel points, undoing the doubling from the emphasis.
					var pointWidth = Math.Max(1, (int)data.Width);
					oldPlot.LineWidth = data.Width;
					oldPlot.PointSize = new Size(pointWidth, pointWidth);
					oldPlot.LineColor = Color.FromArgb(data.Alpha, oldPlot.LineColor);
					oldPlot.PointColor = oldPlot.LineColor;
				});
				foreach (LegendItem otherItem in legend.Items) {
					if (otherItem != activeItem) {
						InteractionData.Traverse(otherItem, otherPlot => {
							var data = (InteractionData)otherPlot.Tag;
							otherPlot.LineWidth = data.Width;
							otherPlot.LineColor = Color.FromArgb(data.Alpha, otherPlot.LineColor);
							otherPlot.PointColor = otherPlot.LineColor;
						});
					}
				}
			}
		}

		void OnLegendActiveItemChanged(object sender, EventArgs e) {
			var legend = (HoverLegend)sender;
			var activeItem = legend.ActiveItem;
			if (activeItem != null) {
				// Emphasis: the active item gets triple width, double point size and full opacity.
				// Other items get a third of their width and alpha 40.
				InteractionData.Traverse(activeItem, newPlot => {
					// Point size is added to itself, so 1×1 points become 2×2. Line alpha is
					// forced to 255.
					newPlot.LineWidth *= 3;
					newPlot.PointSize += newPlot.PointSize;
					newPlot.LineColor = Color.FromArgb(255, newPlot.LineColor);
					newPlot.PointColor = newPlot.LineColor;
				});
				foreach (LegendItem otherItem in legend.Items) {
					if (otherItem != activeItem) {
						InteractionData.Traverse(otherItem, otherPlot => {
							otherPlot.LineWidth *= 0.33F;
							otherPlot.LineColor = Color.FromArgb(40, otherPlot.LineColor);
							otherPlot.PointColor = otherPlot.LineColor;
						});
					}
				}
			}
		}

		void OnCursorAfterMove(object sender, AfterMoveXYCursorEventArgs e) {
			// Preview moves are ignored; only final positions update the labels and the frequency.
			if (e.Action == Action.Preview) {
				return;
			}
			if (e.Cursor == _nyquistCursor) {
				UpdateCursorDisplayFromNyquist(e.Cursor);
			} else {
				// Moves the partner cursor to the matching plot in the other graph.
				var otherCursor = (XYCursor)e.Cursor.Tag;
				otherCursor.XPosition = e.XPosition;
				var otherPlot = ((InteractionData)e.Cursor.Plot.Tag).CorrespondingPlot;
				if (otherCursor.Plot != otherPlot) {
					otherCursor.Plot = otherPlot;
				}

				// The label always shows magnitude first and phase second, whichever of the two
				// cursors the user moved.
				if (e.Cursor == _absCursor) {
					UpdateCursorDisplay(e.Cursor.YPosition, otherCursor.YPosition, e.Cursor.Plot.LineColor);
				} else {
					UpdateCursorDisplay(otherCursor.YPosition, e.Cursor.YPosition, e.Cursor.Plot.LineColor);
				}
			}

			// Freeze current frequency.
			var plot = e.Cursor.Plot;
			if (plot != null) {
				var tag = (InteractionData)plot.Tag;
				// Plots start at the spectrum's first frequency, so a point index equals a
				// frequency index of that spectrum.
				var frequency = e.Cursor.GetCurrentIndex();
				// Converts the cursor's point index into the frequency of the spectrum that plot
				// belongs to.
				CurrentFrequency = BodeTuning.Spectra[tag.SpectrumIndex].Frequencies[frequency].Real;
			}
		}

		/// <summary>
		/// Decides on each opening whether removal is possible. The menu item's Tag holds the
		/// spectrum index to remove, or null.
		/// </summary>
		void OnLegendContextMenuStripOpening(object sender, CancelEventArgs e) {
			_removeSpectrumToolStripMenuItem.Tag = null;
			var item = _signalLegend.ActiveItem;
			if (item != null) {
				var spectrumIndex = ((InteractionData)((Plot)item.Source).Tag).SpectrumIndex;
				var spectra = BodeTuning.Spectra;
				// Removal is offered only while more than one spectrum remains.
				if (spectra.Count > spectrumIndex && spectra.Count > 1) {
					// Example: with two spectra and the pointer on the second one's entry, Tag
					// becomes 1 and the item is enabled; with one spectrum it stays disabled.
					_removeSpectrumToolStripMenuItem.Tag = spectrumIndex;
				}
			}
			_removeSpectrumToolStripMenuItem.Enabled = _removeSpectrumToolStripMenuItem.Tag != null;
		}

		void OnOpenSpectrumClick(object sender, EventArgs e) {
			var bodeTuning = BodeTuning;
			// Spectra may have been cleared or partly added even when loading failed, so the plots
			// are redrawn either way.
			BodeTuningControl.OpenSpectrum(this, bodeTuning);
			UpdatePlots();
		}

		/// <summary>
		/// Removes the spectrum index that the menu opening stored.
		/// </summary>
		void OnRemoveSpectrumClick(object sender, EventArgs e) {
			BodeTuning.Spectra.RemoveAt((int)((ToolStripMenuItem)sender).Tag);
			UpdatePlots();
		}

		void OnStationNameChanged(object sender, EventArgs e) {
			// The station may rename itself from another thread, so the title is updated on the UI
			// thread.
			if (InvokeRequired) {
				BeginInvoke(new EventHandler(OnStationNameChanged), sender, e);
				return;
			}
			// Also runs once from the constructor, before any rename, to set the initial title.
			Text = "Bode Tuning of " + BodeTuning.Axis.ShortDescription;
		}

		void OnBodeInteractionHistoryCountChanged(object sender, EventArgs e) {
			// On the first zoom or pan the axes are fixed, so autoscaling does not undo it.
			if (((NationalInstruments.UI.WindowsForms.Graph)sender).InteractionHistoryCount == 1) {
				_absXAxis.Mode = AxisMode.Fixed;
				_absYAxis.Mode = AxisMode.Fixed;
				_angleXAxis.Mode = AxisMode.Fixed;
				_angleYAxis.Mode = AxisMode.Fixed;
				_zoomResetButton.Enabled = true;
			}
		}

		/// <summary>
		/// The old image is disposed after the scaled copy has been made from it.
		/// </summary>
		static void ScaleButtonImage(Button button, SizeF factor) {
			using (var image = button.Image) {
				// Example: a 16×16 image with factor 1.5 becomes 24×24.
				var width = (int)Math.Round((double)(image.Width * factor.Width));
				var height = (int)Math.Round((double)(image.Height * factor.Height));
				button.Image = new Bitmap(button.Image, width, height);
			}
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
			base.ScaleControl(factor, specified);
			// An unscaled pass is skipped. Example: 586·1.25 = 732.5, which Math.Round rounds to
			// even, giving 732.
			if (factor.Height != 1 || factor.Width != 1) {
				AutoScrollMinSize = new Size(
					(int)Math.Round((double)(AutoScrollMinSize.Width * factor.Width)),
					(int)Math.Round((double)(AutoScrollMinSize.Height * factor.Height)));
				ScaleButtonImage(_zoomResetButton, factor);
				ScaleButtonImage(_commitButton, factor);
				ScaleButtonImage(_revertButton, factor);
				ScaleButtonImage(_compareButton, factor);
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Selecting the current controller at load binds the parameter views and draws the
			// first plots.
			_ccRadioButton.PerformClick();
		}

		protected override void OnShown(EventArgs e) {
			// Must run once the legend is laid out, so its scroll bar state is known.
			AddVerticalSpaceToSignalLegendIfHorizontalScrollBarVisible();
			base.OnShown(e);
		}

		/// <summary>
		/// Bold is rebuilt from the new caption font after every font change, so the graph captions
		/// stay bold.
		/// </summary>
		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			_nyquistGraph.CaptionFont = new Font(_nyquistGraph.CaptionFont, FontStyle.Bold);
			_absGraph.CaptionFont = new Font(_absGraph.CaptionFont, FontStyle.Bold);
		}

		/// <summary>
		/// Shift plus wheel over a focused graph belongs to the graph and does not scroll the form.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			var graphFocused = _absGraph.Focused || _angleGraph.Focused || _nyquistGraph.Focused;
			if (!graphFocused || e.Delta == 0 || (ModifierKeys & Keys.Shift) != Keys.Shift) {
				base.OnMouseWheel(e);
			}
		}

		/// <summary>
		/// Removes the station handler added in the constructor before the components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				BodeTuning.Axis.Drive.Station.NameChanged -= OnStationNameChanged;
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _controlParameterGroupBox;
		private System.Windows.Forms.GroupBox _filterParametersGroupBox;
		private Melbenex.UI.Scope.Forms.BetterWaveformGraph _absGraph;
		private NationalInstruments.UI.XAxis _absXAxis;
		private NationalInstruments.UI.YAxis _absYAxis;
		private System.Windows.Forms.TableLayoutPanel _plotTableLayoutPanel;
		private Melbenex.UI.Scope.Forms.BetterWaveformGraph _angleGraph;
		private NationalInstruments.UI.XAxis _angleXAxis;
		private NationalInstruments.UI.YAxis _angleYAxis;
		private Melbenex.UI.HoverLegend _systemLegend;
		private NationalInstruments.UI.LegendItem _itemGr;
		private NationalInstruments.UI.LegendItem _itemGclosed;
		private NationalInstruments.UI.LegendItem _itemGopen;
		private Melbenex.Tam.UI.TamRegisterView _param3View;
		private Melbenex.Tam.UI.TamRegisterView _param2View;
		private Melbenex.Tam.UI.TamRegisterView _param1View;
		private Melbenex.Tam.UI.TamRegisterView _param0View;
		private Melbenex.Tam.UI.TamRegisterView _fdTamRegisterView;
		private Melbenex.Tam.UI.TamRegisterView _fnTamRegisterView;
		private Melbenex.Tam.UI.TamRegisterView _ddTamRegisterView;
		private Melbenex.Tam.UI.TamRegisterView _dnTamRegisterView;
		private Melbenex.Tam.UI.TamRegisterView _filterTypeRegisterView;
		private Melbenex.Tam.UI.TamRegisterView _filterSelectTamRegisterView;
		private System.Windows.Forms.GroupBox _controllerGroupBox;
		private System.Windows.Forms.RadioButton _ccRadioButton;
		private System.Windows.Forms.RadioButton _pc0RadioButton;
		/// <summary>
		/// Its text is the upper limit of the plotted frequencies. GetLastFrequency parses it and
		/// may rewrite it with the controller's maximum.
		/// </summary>
		private Melbenex.Windows.Forms.InputBox _lastFrequencyInputBox;
		private System.Windows.Forms.Label _lastFrequencyLabel;
		private System.Windows.Forms.SplitContainer _splitContainer;
		private System.Windows.Forms.GroupBox _viewGroupBox;
		private System.Windows.Forms.RadioButton _bodeRadioButton;
		private System.Windows.Forms.RadioButton _nyquistRadioButton;
		private NationalInstruments.UI.WindowsForms.Wrapper.ScatterGraphLicenseWrapper _nyquistGraph;
		private NationalInstruments.UI.ScatterPlot _nyquistPlot1;
		private NationalInstruments.UI.XAxis _nyquistRealAxis;
		private NationalInstruments.UI.YAxis _nyquistComplexYAxis;
		private NationalInstruments.UI.XYCursor _absCursor;
		private NationalInstruments.UI.XYCursor _angleCursor;
		/// <summary>
		/// Besides the text, its Tag holds the current cursor frequency as a double, which
		/// CurrentFrequency reads back.
		/// </summary>
		private System.Windows.Forms.Label _frequencyLabel;
		private System.Windows.Forms.Label _freqLabel;
		private NationalInstruments.UI.XYCursor _nyquistCursor;
		private System.Windows.Forms.ContextMenuStrip _legendContextMenuStrip;
		/// <summary>
		/// Its Tag carries the spectrum index, set when the context menu opens.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem _removeSpectrumToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _openSpectrumToolStripMenuItem;
		private System.Windows.Forms.Button _commitButton;
		private System.Windows.Forms.Panel _commitPanel;
		private System.Windows.Forms.Button _compareButton;
		private System.Windows.Forms.Button _revertButton;
		private System.Windows.Forms.Button _acceptButton;
		private System.Windows.Forms.Label _absLabel;
		private System.Windows.Forms.Label _gLabel;
		private System.Windows.Forms.RadioButton _pc1RadioButton;
		private System.Windows.Forms.RadioButton _vc1RadioButton;
		private System.Windows.Forms.RadioButton _vc0RadioButton;
		private Melbenex.Tam.UI.TamRegisterView _param3BaseView;
		private Melbenex.Tam.UI.TamRegisterView _param2BaseView;
		private Melbenex.Tam.UI.TamRegisterView _param1BaseView;
		private Melbenex.Tam.UI.TamRegisterView _param0BaseView;
		private System.Windows.Forms.Label _labelTranslated;
		private System.Windows.Forms.GroupBox _controlStructureGroupBox;
		private System.Windows.Forms.RadioButton _additiveTimeConstRadioButton;
		private System.Windows.Forms.RadioButton _additiveGainRadioButton;
		private System.Windows.Forms.GroupBox _groupBoxDualLoop;
		private System.Windows.Forms.RadioButton _dualLoopRadioBox;
		private System.Windows.Forms.RadioButton _singleLoopRadioBox;
		private System.Windows.Forms.PictureBox _secondaryPcControlEnablementPictureBox;
		private System.Windows.Forms.CheckBox _advancedFilterCheckBox;
		private System.Windows.Forms.Button _zoomResetButton;
		private Melbenex.UI.HoverLegend _signalLegend;

		/// <summary>
		/// Builds the layout and wires every event handler of the form, so a renamed handler must
		/// be renamed here too. The Nyquist axes start with the same fixed ranges that
		/// ResetNyquistZoom sets, and the compare button's key and mouse events both feed the down
		/// and up handlers.
		/// </summary>
		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			NationalInstruments.UI.XYPointAnnotation xyPointAnnotation2 = new NationalInstruments.UI.XYPointAnnotation();
			NationalInstruments.UI.AxisCustomDivision axisCustomDivision1 = new NationalInstruments.UI.AxisCustomDivision();
			NationalInstruments.UI.XYPointAnnotation xyPointAnnotation1 = new NationalInstruments.UI.XYPointAnnotation();
			System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip(this.components);
			NationalInstruments.UI.AxisCustomDivision axisCustomDivision2 = new NationalInstruments.UI.AxisCustomDivision();
			NationalInstruments.UI.AxisCustomDivision axisCustomDivision3 = new NationalInstruments.UI.AxisCustomDivision();
			NationalInstruments.UI.AxisCustomDivision axisCustomDivision4 = new NationalInstruments.UI.AxisCustomDivision();
			NationalInstruments.UI.AxisCustomDivision axisCustomDivision5 = new NationalInstruments.UI.AxisCustomDivision();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BodeTuningForm));
			this._nyquistRealAxis = new NationalInstruments.UI.XAxis();
			this._nyquistComplexYAxis = new NationalInstruments.UI.YAxis();
			this._secondaryPcControlEnablementPictureBox = new System.Windows.Forms.PictureBox();
			this._controlParameterGroupBox = new System.Windows.Forms.GroupBox();
			this._labelTranslated = new System.Windows.Forms.Label();
			this._param0View = new Melbenex.Tam.UI.TamRegisterView();
			this._param0BaseView = new Melbenex.Tam.UI.TamRegisterView();
			this._param1View = new Melbenex.Tam.UI.TamRegisterView();
			this._param1BaseView = new Melbenex.Tam.UI.TamRegisterView();
			this._param2View = new Melbenex.Tam.UI.TamRegisterView();
			this._param2BaseView = new Melbenex.Tam.UI.TamRegisterView();
			this._param3View = new Melbenex.Tam.UI.TamRegisterView();
			this._param3BaseView = new Melbenex.Tam.UI.TamRegisterView();
			this._filterParametersGroupBox = new System.Windows.Forms.GroupBox();
			this._advancedFilterCheckBox = new System.Windows.Forms.CheckBox();
			this._filterTypeRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._dnTamRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._fnTamRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._ddTamRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._fdTamRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._absGraph = new Melbenex.UI.Scope.Forms.BetterWaveformGraph();
			this._absCursor = new NationalInstruments.UI.XYCursor();
			this._absXAxis = new NationalInstruments.UI.XAxis();
			this._absYAxis = new NationalInstruments.UI.YAxis();
			this._plotTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._angleGraph = new Melbenex.UI.Scope.Forms.BetterWaveformGraph();
			this._angleCursor = new NationalInstruments.UI.XYCursor();
			this._angleXAxis = new NationalInstruments.UI.XAxis();
			this._angleYAxis = new NationalInstruments.UI.YAxis();
			this._legendContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._openSpectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._removeSpectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._controllerGroupBox = new System.Windows.Forms.GroupBox();
			this._ccRadioButton = new System.Windows.Forms.RadioButton();
			this._vc1RadioButton = new System.Windows.Forms.RadioButton();
			this._pc1RadioButton = new System.Windows.Forms.RadioButton();
			this._vc0RadioButton = new System.Windows.Forms.RadioButton();
			this._pc0RadioButton = new System.Windows.Forms.RadioButton();
			this._lastFrequencyLabel = new System.Windows.Forms.Label();
			this._splitContainer = new System.Windows.Forms.SplitContainer();
			this._gLabel = new System.Windows.Forms.Label();
			this._absLabel = new System.Windows.Forms.Label();
			this._frequencyLabel = new System.Windows.Forms.Label();
			this._freqLabel = new System.Windows.Forms.Label();
			this._lastFrequencyInputBox = new Melbenex.Windows.Forms.InputBox();
			this._zoomResetButton = new System.Windows.Forms.Button();
			this._nyquistGraph = new NationalInstruments.UI.WindowsForms.Wrapper.ScatterGraphLicenseWrapper();
			this._nyquistCursor = new NationalInstruments.UI.XYCursor();
			this._nyquistPlot1 = new NationalInstruments.UI.ScatterPlot();
			this._systemLegend = new Melbenex.UI.HoverLegend();
			this._itemGr = new NationalInstruments.UI.LegendItem();
			this._itemGclosed = new NationalInstruments.UI.LegendItem();
			this._itemGopen = new NationalInstruments.UI.LegendItem();
			this._viewGroupBox = new System.Windows.Forms.GroupBox();
			this._nyquistRadioButton = new System.Windows.Forms.RadioButton();
			this._bodeRadioButton = new System.Windows.Forms.RadioButton();
			this._commitButton = new System.Windows.Forms.Button();
			this._commitPanel = new System.Windows.Forms.Panel();
			this._revertButton = new System.Windows.Forms.Button();
			this._compareButton = new System.Windows.Forms.Button();
			this._acceptButton = new System.Windows.Forms.Button();
			this._controlStructureGroupBox = new System.Windows.Forms.GroupBox();
			this._additiveTimeConstRadioButton = new System.Windows.Forms.RadioButton();
			this._additiveGainRadioButton = new System.Windows.Forms.RadioButton();
			this._groupBoxDualLoop = new System.Windows.Forms.GroupBox();
			this._dualLoopRadioBox = new System.Windows.Forms.RadioButton();
			this._singleLoopRadioBox = new System.Windows.Forms.RadioButton();
			this._filterSelectTamRegisterView = new Melbenex.Tam.UI.TamRegisterView();
			this._signalLegend = new Melbenex.UI.HoverLegend();
			((System.ComponentModel.ISupportInitialize)(this._secondaryPcControlEnablementPictureBox)).BeginInit();
			this._controlParameterGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._param0View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param0BaseView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param1BaseView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param2View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param2BaseView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param3View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._param3BaseView)).BeginInit();
			this._filterParametersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._filterTypeRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dnTamRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._fnTamRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ddTamRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._fdTamRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._absGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._absCursor)).BeginInit();
			this._plotTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._angleGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._angleCursor)).BeginInit();
			this._legendContextMenuStrip.SuspendLayout();
			this._controllerGroupBox.SuspendLayout();
			this._splitContainer.Panel1.SuspendLayout();
			this._splitContainer.Panel2.SuspendLayout();
			this._splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nyquistGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nyquistCursor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._systemLegend)).BeginInit();
			this._viewGroupBox.SuspendLayout();
			this._commitPanel.SuspendLayout();
			this._controlStructureGroupBox.SuspendLayout();
			this._groupBoxDualLoop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._filterSelectTamRegisterView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._signalLegend)).BeginInit();
			this.SuspendLayout();
			// 
			// xyPointAnnotation2
			// 
			xyPointAnnotation2.ArrowVisible = false;
			xyPointAnnotation2.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.None, 0F, 25F);
			xyPointAnnotation2.CaptionVisible = false;
			xyPointAnnotation2.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
			xyPointAnnotation2.ShapeFillStyle = NationalInstruments.UI.FillStyle.None;
			xyPointAnnotation2.ShapeLineColor = System.Drawing.Color.Black;
			xyPointAnnotation2.ShapeSize = new System.Drawing.Size(5, 5);
			xyPointAnnotation2.ShapeStyle = NationalInstruments.UI.ShapeStyle.Oval;
			xyPointAnnotation2.ShapeZOrder = NationalInstruments.UI.AnnotationZOrder.OverScale;
			xyPointAnnotation2.ToolTip = "instable";
			xyPointAnnotation2.ToolTipMode = NationalInstruments.UI.AnnotationToolTipMode.Dialog;
			xyPointAnnotation2.XAxis = this._nyquistRealAxis;
			xyPointAnnotation2.XPosition = -1D;
			xyPointAnnotation2.YAxis = this._nyquistComplexYAxis;
			xyPointAnnotation2.YPosition = 0D;
			// 
			// _nyquistRealAxis
			// 
			this._nyquistRealAxis.Caption = "Real(Gopen) [-]";
			axisCustomDivision1.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.TickAndGridLine;
			axisCustomDivision1.GridColor = System.Drawing.Color.Olive;
			axisCustomDivision1.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			axisCustomDivision1.GridVisible = true;
			axisCustomDivision1.TickColor = System.Drawing.SystemColors.ControlText;
			axisCustomDivision1.Value = -0.5D;
			this._nyquistRealAxis.CustomDivisions.AddRange(new NationalInstruments.UI.AxisCustomDivision[] {
			axisCustomDivision1});
			this._nyquistRealAxis.EndLabelsAlwaysVisible = false;
			this._nyquistRealAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.User;
			this._nyquistRealAxis.MajorDivisions.Base = -0.5D;
			this._nyquistRealAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._nyquistRealAxis.MajorDivisions.Interval = 0.5D;
			this._nyquistRealAxis.MinorDivisions.Base = -0.5D;
			this._nyquistRealAxis.MinorDivisions.GridColor = System.Drawing.Color.Olive;
			this._nyquistRealAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._nyquistRealAxis.MinorDivisions.Interval = 1000D;
			this._nyquistRealAxis.MinorDivisions.TickVisible = true;
			this._nyquistRealAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
			this._nyquistRealAxis.Range = new NationalInstruments.UI.Range(-2.5D, 1.5D);
			// 
			// _nyquistComplexYAxis
			// 
			this._nyquistComplexYAxis.Caption = "Imag(Gopen) [-]";
			this._nyquistComplexYAxis.EndLabelsAlwaysVisible = false;
			this._nyquistComplexYAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.User;
			this._nyquistComplexYAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
			this._nyquistComplexYAxis.OriginLineColor = System.Drawing.Color.Olive;
			this._nyquistComplexYAxis.OriginLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._nyquistComplexYAxis.OriginLineVisible = true;
			this._nyquistComplexYAxis.Range = new NationalInstruments.UI.Range(-2D, 2D);
			// 
			// xyPointAnnotation1
			// 
			xyPointAnnotation1.ArrowVisible = false;
			xyPointAnnotation1.Caption = "xyPointAnnotation1";
			xyPointAnnotation1.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.None, 0F, 25F);
			xyPointAnnotation1.CaptionVisible = false;
			xyPointAnnotation1.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
			xyPointAnnotation1.ShapeFillStyle = NationalInstruments.UI.FillStyle.None;
			xyPointAnnotation1.ShapeLineColor = System.Drawing.Color.Black;
			xyPointAnnotation1.ShapeSize = new System.Drawing.Size(5, 5);
			xyPointAnnotation1.ShapeStyle = NationalInstruments.UI.ShapeStyle.Oval;
			xyPointAnnotation1.ShapeZOrder = NationalInstruments.UI.AnnotationZOrder.OverScale;
			xyPointAnnotation1.ToolTip = "stable";
			xyPointAnnotation1.ToolTipMode = NationalInstruments.UI.AnnotationToolTipMode.Dialog;
			xyPointAnnotation1.XAxis = this._nyquistRealAxis;
			xyPointAnnotation1.XPosition = 0D;
			xyPointAnnotation1.YAxis = this._nyquistComplexYAxis;
			xyPointAnnotation1.YPosition = 0D;
			// 
			// _secondaryPcControlEnablementPictureBox
			// 
			this._secondaryPcControlEnablementPictureBox.Image = global::Melbenex.Tam.Modules.Properties.Resources.InfoTip;
			this._secondaryPcControlEnablementPictureBox.Location = new System.Drawing.Point(254, 20);
			this._secondaryPcControlEnablementPictureBox.Name = "_secondaryPcControlEnablementPictureBox";
			this._secondaryPcControlEnablementPictureBox.Size = new System.Drawing.Size(16, 16);
			this._secondaryPcControlEnablementPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._secondaryPcControlEnablementPictureBox.TabIndex = 5;
			this._secondaryPcControlEnablementPictureBox.TabStop = false;
			toolTip.SetToolTip(this._secondaryPcControlEnablementPictureBox, "Active only if Bode plot contains second position measurements.");
			// 
			// _controlParameterGroupBox
			// 
			this._controlParameterGroupBox.Controls.Add(this._labelTranslated);
			this._controlParameterGroupBox.Controls.Add(this._param0View);
			this._controlParameterGroupBox.Controls.Add(this._param0BaseView);
			this._controlParameterGroupBox.Controls.Add(this._param1View);
			this._controlParameterGroupBox.Controls.Add(this._param1BaseView);
			this._controlParameterGroupBox.Controls.Add(this._param2View);
			this._controlParameterGroupBox.Controls.Add(this._param2BaseView);
			this._controlParameterGroupBox.Controls.Add(this._param3View);
			this._controlParameterGroupBox.Controls.Add(this._param3BaseView);
			this._controlParameterGroupBox.Location = new System.Drawing.Point(12, 157);
			this._controlParameterGroupBox.Name = "_controlParameterGroupBox";
			this._controlParameterGroupBox.Size = new System.Drawing.Size(296, 136);
			this._controlParameterGroupBox.TabIndex = 2;
			this._controlParameterGroupBox.TabStop = false;
			this._controlParameterGroupBox.Text = "&Control Parameters";
			// 
			// _labelTranslated
			// 
			this._labelTranslated.AutoSize = true;
			this._labelTranslated.Location = new System.Drawing.Point(148, 16);
			this._labelTranslated.Name = "_labelTranslated";
			this._labelTranslated.Size = new System.Drawing.Size(60, 13);
			this._labelTranslated.TabIndex = 4;
			this._labelTranslated.Text = "Translated:";
			// 
			// _param0View
			// 
			this._param0View.Location = new System.Drawing.Point(6, 32);
			this._param0View.Name = "_param0View";
			this._param0View.Register = null;
			this._param0View.Size = new System.Drawing.Size(139, 20);
			this._param0View.TabIndex = 0;
			this._param0View.ValueChanged += new System.EventHandler(this.OnControllerRegisterViewValueChanged);
			this._param0View.ModifiedChanged += new System.EventHandler(this.OnControllerRegisterViewModifiedChanged);
			// 
			// _param0BaseView
			// 
			this._param0BaseView.Location = new System.Drawing.Point(151, 32);
			this._param0BaseView.Name = "_param0BaseView";
			this._param0BaseView.ReadOnly = true;
			this._param0BaseView.Register = null;
			this._param0BaseView.Size = new System.Drawing.Size(139, 20);
			this._param0BaseView.TabIndex = 0;
			this._param0BaseView.TabStop = false;
			// 
			// _param1View
			// 
			this._param1View.Location = new System.Drawing.Point(6, 58);
			this._param1View.Name = "_param1View";
			this._param1View.Register = null;
			this._param1View.Size = new System.Drawing.Size(139, 20);
			this._param1View.TabIndex = 1;
			this._param1View.ValueChanged += new System.EventHandler(this.OnControllerRegisterViewValueChanged);
			this._param1View.ModifiedChanged += new System.EventHandler(this.OnControllerRegisterViewModifiedChanged);
			// 
			// _param1BaseView
			// 
			this._param1BaseView.Location = new System.Drawing.Point(151, 58);
			this._param1BaseView.Name = "_param1BaseView";
			this._param1BaseView.ReadOnly = true;
			this._param1BaseView.Register = null;
			this._param1BaseView.Size = new System.Drawing.Size(139, 20);
			this._param1BaseView.TabIndex = 0;
			this._param1BaseView.TabStop = false;
			// 
			// _param2View
			// 
			this._param2View.Location = new System.Drawing.Point(6, 84);
			this._param2View.Name = "_param2View";
			this._param2View.Register = null;
			this._param2View.Size = new System.Drawing.Size(139, 20);
			this._param2View.TabIndex = 2;
			this._param2View.ValueChanged += new System.EventHandler(this.OnControllerRegisterViewValueChanged);
			this._param2View.ModifiedChanged += new System.EventHandler(this.OnControllerRegisterViewModifiedChanged);
			// 
			// _param2BaseView
			// 
			this._param2BaseView.Location = new System.Drawing.Point(151, 84);
			this._param2BaseView.Name = "_param2BaseView";
			this._param2BaseView.ReadOnly = true;
			this._param2BaseView.Register = null;
			this._param2BaseView.Size = new System.Drawing.Size(139, 20);
			this._param2BaseView.TabIndex = 0;
			this._param2BaseView.TabStop = false;
			// 
			// _param3View
			// 
			this._param3View.Location = new System.Drawing.Point(6, 110);
			this._param3View.Name = "_param3View";
			this._param3View.Register = null;
			this._param3View.Size = new System.Drawing.Size(139, 20);
			this._param3View.TabIndex = 3;
			this._param3View.ValueChanged += new System.EventHandler(this.OnControllerRegisterViewValueChanged);
			this._param3View.ModifiedChanged += new System.EventHandler(this.OnControllerRegisterViewModifiedChanged);
			// 
			// _param3BaseView
			// 
			this._param3BaseView.Location = new System.Drawing.Point(151, 110);
			this._param3BaseView.Name = "_param3BaseView";
			this._param3BaseView.ReadOnly = true;
			this._param3BaseView.Register = null;
			this._param3BaseView.Size = new System.Drawing.Size(139, 20);
			this._param3BaseView.TabIndex = 0;
			this._param3BaseView.TabStop = false;
			// 
			// _filterParametersGroupBox
			// 
			this._filterParametersGroupBox.Controls.Add(this._advancedFilterCheckBox);
			this._filterParametersGroupBox.Controls.Add(this._filterTypeRegisterView);
			this._filterParametersGroupBox.Controls.Add(this._dnTamRegisterView);
			this._filterParametersGroupBox.Controls.Add(this._fnTamRegisterView);
			this._filterParametersGroupBox.Controls.Add(this._ddTamRegisterView);
			this._filterParametersGroupBox.Controls.Add(this._fdTamRegisterView);
			this._filterParametersGroupBox.Location = new System.Drawing.Point(12, 371);
			this._filterParametersGroupBox.Name = "_filterParametersGroupBox";
			this._filterParametersGroupBox.Size = new System.Drawing.Size(296, 123);
			this._filterParametersGroupBox.TabIndex = 4;
			this._filterParametersGroupBox.TabStop = false;
			this._filterParametersGroupBox.Text = "&Filter Parameters";
			// 
			// _advancedFilterCheckBox
			// 
			this._advancedFilterCheckBox.Location = new System.Drawing.Point(6, 94);
			this._advancedFilterCheckBox.Name = "_advancedFilterCheckBox";
			this._advancedFilterCheckBox.Size = new System.Drawing.Size(139, 24);
			this._advancedFilterCheckBox.TabIndex = 3;
			this._advancedFilterCheckBox.Text = "Advanc&ed";
			this._advancedFilterCheckBox.UseVisualStyleBackColor = true;
			this._advancedFilterCheckBox.CheckedChanged += new System.EventHandler(this.OnFilterAdvancedCheckBoxCheckedChanged);
			// 
			// _filterTypeRegisterView
			// 
			this._filterTypeRegisterView.Appearance = Melbenex.Tam.UI.RegisterViewFlavor.ListBox;
			this._filterTypeRegisterView.DisplayName = "Type";
			this._filterTypeRegisterView.Location = new System.Drawing.Point(6, 19);
			this._filterTypeRegisterView.Name = "_filterTypeRegisterView";
			this._filterTypeRegisterView.Register = null;
			this._filterTypeRegisterView.ShowUnit = Melbenex.Tam.UI.RegisterViewUnitDisplay.Never;
			this._filterTypeRegisterView.Size = new System.Drawing.Size(139, 72);
			this._filterTypeRegisterView.TabIndex = 4;
			this._filterTypeRegisterView.ValueChanged += new System.EventHandler(this.OnFilterTypeRegisterViewValueChanged);
			this._filterTypeRegisterView.RegisterChanced += new System.EventHandler(this.OnFilterTypeRegisterViewRegisterChanged);
			// 
			// _dnTamRegisterView
			// 
			this._dnTamRegisterView.DisplayName = "Dn";
			this._dnTamRegisterView.Location = new System.Drawing.Point(151, 97);
			this._dnTamRegisterView.Name = "_dnTamRegisterView";
			this._dnTamRegisterView.Register = null;
			this._dnTamRegisterView.Size = new System.Drawing.Size(139, 20);
			this._dnTamRegisterView.TabIndex = 8;
			this._dnTamRegisterView.Visible = false;
			this._dnTamRegisterView.ValueChanged += new System.EventHandler(this.OnRegisterViewValueChanged);
			// 
			// _fnTamRegisterView
			// 
			this._fnTamRegisterView.DisplayName = "fn";
			this._fnTamRegisterView.Location = new System.Drawing.Point(151, 71);
			this._fnTamRegisterView.Name = "_fnTamRegisterView";
			this._fnTamRegisterView.Register = null;
			this._fnTamRegisterView.Size = new System.Drawing.Size(139, 20);
			this._fnTamRegisterView.TabIndex = 7;
			this._fnTamRegisterView.Visible = false;
			this._fnTamRegisterView.ValueChanged += new System.EventHandler(this.OnRegisterViewValueChanged);
			// 
			// _ddTamRegisterView
			// 
			this._ddTamRegisterView.DisplayName = "D";
			this._ddTamRegisterView.Location = new System.Drawing.Point(151, 45);
			this._ddTamRegisterView.Name = "_ddTamRegisterView";
			this._ddTamRegisterView.Register = null;
			this._ddTamRegisterView.Size = new System.Drawing.Size(139, 20);
			this._ddTamRegisterView.TabIndex = 6;
			this._ddTamRegisterView.ValueChanged += new System.EventHandler(this.OnSimpleFilterRegisterViewValueChanged);
			// 
			// _fdTamRegisterView
			// 
			this._fdTamRegisterView.DisplayName = "f";
			this._fdTamRegisterView.Location = new System.Drawing.Point(151, 19);
			this._fdTamRegisterView.Name = "_fdTamRegisterView";
			this._fdTamRegisterView.Register = null;
			this._fdTamRegisterView.Size = new System.Drawing.Size(139, 20);
			this._fdTamRegisterView.TabIndex = 5;
			this._fdTamRegisterView.ValueChanged += new System.EventHandler(this.OnSimpleFilterRegisterViewValueChanged);
			// 
			// _absGraph
			// 
			this._absGraph.Border = NationalInstruments.UI.Border.None;
			this._absGraph.Caption = "Bode Diagram";
			this._absGraph.CaptionBackColor = System.Drawing.Color.Transparent;
			this._absGraph.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this._absGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
			this._absCursor});
			this._absGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this._absGraph.Location = new System.Drawing.Point(3, 3);
			this._absGraph.Name = "_absGraph";
			this._absGraph.PlotAreaColor = System.Drawing.Color.Azure;
			this._absGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
			this._absGraph.Size = new System.Drawing.Size(485, 268);
			this._absGraph.TabIndex = 0;
			this._absGraph.TabStop = false;
			this._absGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this._absXAxis});
			this._absGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this._absYAxis});
			this._absGraph.ZoomAnimation = false;
			this._absGraph.InteractionHistoryCountChanged += new System.EventHandler(this.OnBodeInteractionHistoryCountChanged);
			// 
			// _absCursor
			// 
			this._absCursor.Color = System.Drawing.Color.RoyalBlue;
			this._absCursor.LineStyle = NationalInstruments.UI.LineStyle.DashDot;
			this._absCursor.PointSize = new System.Drawing.Size(5, 5);
			this._absCursor.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
			this._absCursor.AfterMove += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.OnCursorAfterMove);
			// 
			// _absXAxis
			// 
			this._absXAxis.AutoSpacing = false;
			this._absXAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._absXAxis.MajorDivisions.GridVisible = true;
			this._absXAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
			this._absXAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._absXAxis.MinorDivisions.GridVisible = true;
			this._absXAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			this._absXAxis.Range = new NationalInstruments.UI.Range(10D, 10000D);
			this._absXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
			this._absXAxis.RangeChanged += new System.EventHandler(this.OnAbsXAxisRangeChanged);
			// 
			// _absYAxis
			// 
			this._absYAxis.AutoSpacing = false;
			this._absYAxis.Caption = "abs(G) [dB]";
			this._absYAxis.EndLabelsAlwaysVisible = false;
			this._absYAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.User;
			this._absYAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._absYAxis.MajorDivisions.GridVisible = true;
			this._absYAxis.MajorDivisions.Interval = 10D;
			this._absYAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
			this._absYAxis.MinimumWidth = 57;
			this._absYAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
			this._absYAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._absYAxis.MinorDivisions.Interval = 5D;
			this._absYAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			this._absYAxis.OriginLineColor = System.Drawing.Color.Olive;
			this._absYAxis.OriginLineVisible = true;
			this._absYAxis.Range = new NationalInstruments.UI.Range(-100D, 10D);
			// 
			// _plotTableLayoutPanel
			// 
			this._plotTableLayoutPanel.ColumnCount = 1;
			this._plotTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._plotTableLayoutPanel.Controls.Add(this._angleGraph, 0, 1);
			this._plotTableLayoutPanel.Controls.Add(this._absGraph, 0, 0);
			this._plotTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._plotTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._plotTableLayoutPanel.Name = "_plotTableLayoutPanel";
			this._plotTableLayoutPanel.RowCount = 2;
			this._plotTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this._plotTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this._plotTableLayoutPanel.Size = new System.Drawing.Size(491, 499);
			this._plotTableLayoutPanel.TabIndex = 2;
			// 
			// _angleGraph
			// 
			this._angleGraph.Border = NationalInstruments.UI.Border.None;
			this._angleGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
			this._angleCursor});
			this._angleGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this._angleGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((NationalInstruments.UI.GraphInteractionModes.ZoomY | NationalInstruments.UI.GraphInteractionModes.PanY)
					| NationalInstruments.UI.GraphInteractionModes.DragCursor)
					| NationalInstruments.UI.GraphInteractionModes.EditRange)));
			this._angleGraph.Location = new System.Drawing.Point(3, 277);
			this._angleGraph.Name = "_angleGraph";
			this._angleGraph.PlotAreaColor = System.Drawing.Color.Azure;
			this._angleGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
			this._angleGraph.Size = new System.Drawing.Size(485, 219);
			this._angleGraph.TabIndex = 1;
			this._angleGraph.TabStop = false;
			this._angleGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this._angleXAxis});
			this._angleGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this._angleYAxis});
			this._angleGraph.ZoomAnimation = false;
			this._angleGraph.InteractionHistoryCountChanged += new System.EventHandler(this.OnBodeInteractionHistoryCountChanged);
			// 
			// _angleCursor
			// 
			this._angleCursor.Color = System.Drawing.Color.RoyalBlue;
			this._angleCursor.LineStyle = NationalInstruments.UI.LineStyle.DashDot;
			this._angleCursor.PointSize = new System.Drawing.Size(5, 5);
			this._angleCursor.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
			this._angleCursor.AfterMove += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.OnCursorAfterMove);
			// 
			// _angleXAxis
			// 
			this._angleXAxis.Caption = "frequency [Hz]";
			this._angleXAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.User;
			this._angleXAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._angleXAxis.MajorDivisions.GridVisible = true;
			this._angleXAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
			this._angleXAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._angleXAxis.MinorDivisions.GridVisible = true;
			this._angleXAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			this._angleXAxis.Range = new NationalInstruments.UI.Range(10D, 10000D);
			this._angleXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
			this._angleXAxis.RangeChanged += new System.EventHandler(this.OnAngleXAxisRangeChanged);
			// 
			// _angleYAxis
			// 
			this._angleYAxis.AutoSpacing = false;
			this._angleYAxis.Caption = "angle(G) [grad]";
			axisCustomDivision2.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.TickAndGridLine;
			axisCustomDivision2.GridColor = System.Drawing.Color.Olive;
			axisCustomDivision2.GridVisible = true;
			axisCustomDivision2.TickColor = System.Drawing.SystemColors.ControlText;
			axisCustomDivision2.Value = -180D;
			axisCustomDivision3.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.TickAndGridLine;
			axisCustomDivision3.GridColor = System.Drawing.Color.Olive;
			axisCustomDivision3.GridVisible = true;
			axisCustomDivision3.TickColor = System.Drawing.SystemColors.ControlText;
			axisCustomDivision3.Value = 180D;
			axisCustomDivision4.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.TickAndGridLine;
			axisCustomDivision4.GridColor = System.Drawing.Color.Olive;
			axisCustomDivision4.GridVisible = true;
			axisCustomDivision4.TickColor = System.Drawing.SystemColors.ControlText;
			axisCustomDivision4.Value = -540D;
			axisCustomDivision5.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.TickAndGridLine;
			axisCustomDivision5.GridColor = System.Drawing.Color.Olive;
			axisCustomDivision5.GridVisible = true;
			axisCustomDivision5.TickColor = System.Drawing.SystemColors.ControlText;
			axisCustomDivision5.Value = -900D;
			this._angleYAxis.CustomDivisions.AddRange(new NationalInstruments.UI.AxisCustomDivision[] {
			axisCustomDivision2,
			axisCustomDivision3,
			axisCustomDivision4,
			axisCustomDivision5});
			this._angleYAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._angleYAxis.MajorDivisions.GridVisible = true;
			this._angleYAxis.MajorDivisions.Interval = 180D;
			this._angleYAxis.MinimumWidth = 57;
			this._angleYAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
			this._angleYAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this._angleYAxis.MinorDivisions.GridVisible = true;
			this._angleYAxis.MinorDivisions.Interval = 90D;
			this._angleYAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			this._angleYAxis.Range = new NationalInstruments.UI.Range(-360D, 0D);
			this._angleYAxis.RangeChanged += new EventHandler(this.OnAngleYAxisRangeChanged);
			// 
			// _legendContextMenuStrip
			// 
			this._legendContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._openSpectrumToolStripMenuItem,
			this._removeSpectrumToolStripMenuItem});
			this._legendContextMenuStrip.Name = "legendContextMenuStrip";
			this._legendContextMenuStrip.Size = new System.Drawing.Size(172, 48);
			this._legendContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnLegendContextMenuStripOpening);
			// 
			// _openSpectrumToolStripMenuItem
			// 
			this._openSpectrumToolStripMenuItem.Name = "_openSpectrumToolStripMenuItem";
			this._openSpectrumToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this._openSpectrumToolStripMenuItem.Text = "&Open Bode Plot…";
			this._openSpectrumToolStripMenuItem.Click += new System.EventHandler(this.OnOpenSpectrumClick);
			// 
			// _removeSpectrumToolStripMenuItem
			//
			this._removeSpectrumToolStripMenuItem.Image = global::Melbenex.Tam.Modules.Properties.Resources.Delete;
			this._removeSpectrumToolStripMenuItem.Name = "_removeSpectrumToolStripMenuItem";
			this._removeSpectrumToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this._removeSpectrumToolStripMenuItem.Text = "&Remove Bode Plot";
			this._removeSpectrumToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveSpectrumClick);
			// 
			// _controllerGroupBox
			// 
			this._controllerGroupBox.Controls.Add(this._secondaryPcControlEnablementPictureBox);
			this._controllerGroupBox.Controls.Add(this._ccRadioButton);
			this._controllerGroupBox.Controls.Add(this._vc1RadioButton);
			this._controllerGroupBox.Controls.Add(this._pc1RadioButton);
			this._controllerGroupBox.Controls.Add(this._vc0RadioButton);
			this._controllerGroupBox.Controls.Add(this._pc0RadioButton);
			this._controllerGroupBox.Location = new System.Drawing.Point(12, 13);
			this._controllerGroupBox.Name = "_controllerGroupBox";
			this._controllerGroupBox.Padding = new System.Windows.Forms.Padding(0);
			this._controllerGroupBox.Size = new System.Drawing.Size(296, 66);
			this._controllerGroupBox.TabIndex = 0;
			this._controllerGroupBox.TabStop = false;
			this._controllerGroupBox.Text = "Select Controller";
			// 
			// _ccRadioButton
			// 
			this._ccRadioButton.Checked = true;
			this._ccRadioButton.Location = new System.Drawing.Point(3, 16);
			this._ccRadioButton.Margin = new System.Windows.Forms.Padding(0);
			this._ccRadioButton.Name = "_ccRadioButton";
			this._ccRadioButton.Padding = new System.Windows.Forms.Padding(3);
			this._ccRadioButton.Size = new System.Drawing.Size(88, 23);
			this._ccRadioButton.TabIndex = 0;
			this._ccRadioButton.TabStop = true;
			this._ccRadioButton.Text = "C&urrent";
			this._ccRadioButton.UseVisualStyleBackColor = false;
			this._ccRadioButton.Click += new System.EventHandler(this.OnControllerRadioButtonClick);
			// 
			// _vc1RadioButton
			// 
			this._vc1RadioButton.Location = new System.Drawing.Point(181, 39);
			this._vc1RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this._vc1RadioButton.Name = "_vc1RadioButton";
			this._vc1RadioButton.Padding = new System.Windows.Forms.Padding(3);
			this._vc1RadioButton.Size = new System.Drawing.Size(89, 23);
			this._vc1RadioButton.TabIndex = 4;
			this._vc1RadioButton.TabStop = true;
			this._vc1RadioButton.Text = "V&elocity 1";
			this._vc1RadioButton.UseVisualStyleBackColor = false;
			this._vc1RadioButton.Click += new System.EventHandler(this.OnControllerRadioButtonClick);
			// 
			// _pc1RadioButton
			// 
			this._pc1RadioButton.Location = new System.Drawing.Point(181, 16);
			this._pc1RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this._pc1RadioButton.Name = "_pc1RadioButton";
			this._pc1RadioButton.Padding = new System.Windows.Forms.Padding(3);
			this._pc1RadioButton.Size = new System.Drawing.Size(89, 23);
			this._pc1RadioButton.TabIndex = 2;
			this._pc1RadioButton.TabStop = true;
			this._pc1RadioButton.Text = "P&osition &1";
			this._pc1RadioButton.UseVisualStyleBackColor = false;
			this._pc1RadioButton.Click += new System.EventHandler(this.OnControllerRadioButtonClick);
			// 
			// _vc0RadioButton
			// 
			this._vc0RadioButton.Location = new System.Drawing.Point(92, 39);
			this._vc0RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this._vc0RadioButton.Name = "_vc0RadioButton";
			this._vc0RadioButton.Padding = new System.Windows.Forms.Padding(3);
			this._vc0RadioButton.Size = new System.Drawing.Size(89, 23);
			this._vc0RadioButton.TabIndex = 3;
			this._vc0RadioButton.TabStop = true;
			this._vc0RadioButton.Text = "&Velocity 0";
			this._vc0RadioButton.UseVisualStyleBackColor = false;
			this._vc0RadioButton.Click += new System.EventHandler(this.OnControllerRadioButtonClick);
			// 
			// _pc0RadioButton
			// 
			this._pc0RadioButton.Location = new System.Drawing.Point(92, 16);
			this._pc0RadioButton.Margin = new System.Windows.Forms.Padding(0);
			this._pc0RadioButton.Name = "_pc0RadioButton";
			this._pc0RadioButton.Padding = new System.Windows.Forms.Padding(3);
			this._pc0RadioButton.Size = new System.Drawing.Size(89, 23);
			this._pc0RadioButton.TabIndex = 1;
			this._pc0RadioButton.TabStop = true;
			this._pc0RadioButton.Text = "Position &0";
			this._pc0RadioButton.UseVisualStyleBackColor = false;
			this._pc0RadioButton.Click += new System.EventHandler(this.OnControllerRadioButtonClick);
			// 
			// _lastFrequencyLabel
			// 
			this._lastFrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._lastFrequencyLabel.AutoSize = true;
			this._lastFrequencyLabel.Location = new System.Drawing.Point(305, 479);
			this._lastFrequencyLabel.Name = "_lastFrequencyLabel";
			this._lastFrequencyLabel.Size = new System.Drawing.Size(105, 13);
			this._lastFrequencyLabel.TabIndex = 10;
			this._lastFrequencyLabel.Text = "Last Frequency [Hz]:";
			// 
			// _splitContainer
			// 
			this._splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this._splitContainer.BackColor = System.Drawing.SystemColors.ControlDark;
			this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this._splitContainer.Location = new System.Drawing.Point(314, 12);
			this._splitContainer.Name = "_splitContainer";
			this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _splitContainer.Panel1
			// 
			this._splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this._splitContainer.Panel1.Controls.Add(this._gLabel);
			this._splitContainer.Panel1.Controls.Add(this._absLabel);
			this._splitContainer.Panel1.Controls.Add(this._frequencyLabel);
			this._splitContainer.Panel1.Controls.Add(this._freqLabel);
			this._splitContainer.Panel1.Controls.Add(this._lastFrequencyInputBox);
			this._splitContainer.Panel1.Controls.Add(this._zoomResetButton);
			this._splitContainer.Panel1.Controls.Add(this._lastFrequencyLabel);
			this._splitContainer.Panel1.Controls.Add(this._plotTableLayoutPanel);
			this._splitContainer.Panel1.Controls.Add(this._nyquistGraph);
			this._splitContainer.Panel1MinSize = 400;
			// 
			// _splitContainer.Panel2
			// 
			this._splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this._splitContainer.Panel2.Controls.Add(this._signalLegend);
			this._splitContainer.Panel2.Controls.Add(this._systemLegend);
			this._splitContainer.Panel2MinSize = 32;
			this._splitContainer.Size = new System.Drawing.Size(491, 574);
			this._splitContainer.SplitterDistance = 499;
			this._splitContainer.SplitterIncrement = 5;
			this._splitContainer.SplitterWidth = 3;
			this._splitContainer.TabIndex = 7;
			// 
			// _gLabel
			// 
			this._gLabel.AutoSize = true;
			this._gLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this._gLabel.Location = new System.Drawing.Point(160, 4);
			this._gLabel.Name = "_gLabel";
			this._gLabel.Size = new System.Drawing.Size(84, 13);
			this._gLabel.TabIndex = 15;
			this._gLabel.Text = "-100.4 dB; -560°";
			// 
			// _absLabel
			// 
			this._absLabel.AutoSize = true;
			this._absLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this._absLabel.Location = new System.Drawing.Point(136, 4);
			this._absLabel.Name = "_absLabel";
			this._absLabel.Size = new System.Drawing.Size(18, 13);
			this._absLabel.TabIndex = 14;
			this._absLabel.Text = "G:";
			// 
			// _frequencyLabel
			// 
			this._frequencyLabel.AutoSize = true;
			this._frequencyLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this._frequencyLabel.Location = new System.Drawing.Point(69, 4);
			this._frequencyLabel.Name = "_frequencyLabel";
			this._frequencyLabel.Size = new System.Drawing.Size(53, 13);
			this._frequencyLabel.TabIndex = 13;
			this._frequencyLabel.Text = "25000 Hz";
			// 
			// _freqLabel
			// 
			this._freqLabel.AutoSize = true;
			this._freqLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this._freqLabel.Location = new System.Drawing.Point(3, 4);
			this._freqLabel.Name = "_freqLabel";
			this._freqLabel.Size = new System.Drawing.Size(60, 13);
			this._freqLabel.TabIndex = 12;
			this._freqLabel.Text = "Frequency:";
			// 
			// _lastFrequencyInputBox
			// 
			this._lastFrequencyInputBox.AcceptsReturn = true;
			this._lastFrequencyInputBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._lastFrequencyInputBox.Location = new System.Drawing.Point(416, 476);
			this._lastFrequencyInputBox.Name = "_lastFrequencyInputBox";
			this._lastFrequencyInputBox.Size = new System.Drawing.Size(42, 20);
			this._lastFrequencyInputBox.TabIndex = 0;
			this._lastFrequencyInputBox.Text = "100000";
			this._lastFrequencyInputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this._lastFrequencyInputBox.WordWrap = false;
			this._lastFrequencyInputBox.Validated += new System.EventHandler(this.OnLastFrequencyTextBoxValidated);
			// 
			// _zoomResetButton
			// 
			this._zoomResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._zoomResetButton.AutoSize = true;
			this._zoomResetButton.Enabled = false;
			this._zoomResetButton.Image = global::Melbenex.Tam.Modules.Properties.Resources.ZoomReset;
			this._zoomResetButton.Location = new System.Drawing.Point(461, 475);
			this._zoomResetButton.Name = "_zoomResetButton";
			this._zoomResetButton.Size = new System.Drawing.Size(31, 23);
			this._zoomResetButton.TabIndex = 8;
			this._zoomResetButton.UseVisualStyleBackColor = true;
			this._zoomResetButton.Click += new System.EventHandler(this.OnZoomResetClick);
			// 
			// _nyquistGraph
			// 
			this._nyquistGraph.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
			xyPointAnnotation2,
			xyPointAnnotation1});
			this._nyquistGraph.Border = NationalInstruments.UI.Border.None;
			this._nyquistGraph.Caption = "Nyquist Plot";
			this._nyquistGraph.CaptionBackColor = System.Drawing.Color.Transparent;
			this._nyquistGraph.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this._nyquistGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
			this._nyquistCursor});
			this._nyquistGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this._nyquistGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY)
					| NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint)
					| NationalInstruments.UI.GraphInteractionModes.PanX)
					| NationalInstruments.UI.GraphInteractionModes.PanY)
					| NationalInstruments.UI.GraphInteractionModes.DragCursor)));
			this._nyquistGraph.Location = new System.Drawing.Point(0, 0);
			this._nyquistGraph.Name = "_nyquistGraph";
			this._nyquistGraph.PlotAreaColor = System.Drawing.Color.Azure;
			this._nyquistGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
			this._nyquistPlot1});
			this._nyquistGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
			this._nyquistGraph.Size = new System.Drawing.Size(491, 499);
			this._nyquistGraph.TabIndex = 11;
			this._nyquistGraph.Visible = false;
			this._nyquistGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this._nyquistRealAxis});
			this._nyquistGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this._nyquistComplexYAxis});
			this._nyquistGraph.ZoomAnimation = false;
			this._nyquistGraph.PlotAreaBoundsChanged += new EventHandler(this.OnNyquistPlotAreaBoundsChanged);
			this._nyquistGraph.Zoom += new NationalInstruments.UI.ActionEventHandler(OnNyquistGraphZoom);
			this._nyquistGraph.InteractionHistoryCountChanged += new EventHandler(this.OnNyquistInteractionHistoryCountChanged);
			// 
			// _nyquistCursor
			// 
			this._nyquistCursor.Color = System.Drawing.Color.RoyalBlue;
			this._nyquistCursor.LineStyle = NationalInstruments.UI.LineStyle.DashDot;
			this._nyquistCursor.Plot = this._nyquistPlot1;
			this._nyquistCursor.PointSize = new System.Drawing.Size(5, 5);
			this._nyquistCursor.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
			this._nyquistCursor.AfterMove += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.OnCursorAfterMove);
			// 
			// _nyquistPlot1
			// 
			this._nyquistPlot1.XAxis = this._nyquistRealAxis;
			this._nyquistPlot1.YAxis = this._nyquistComplexYAxis;
			// 
			// _systemLegend
			// 
			this._systemLegend.CaptionVisible = false;
			this._systemLegend.Dock = System.Windows.Forms.DockStyle.Top;
			this._systemLegend.ItemLayoutMode = NationalInstruments.UI.LegendItemLayoutMode.Table;
			this._systemLegend.Items.AddRange(new NationalInstruments.UI.LegendItem[] {
			this._itemGr,
			this._itemGclosed,
			this._itemGopen});
			this._systemLegend.ItemSize = new System.Drawing.Size(32, 16);
			this._systemLegend.Location = new System.Drawing.Point(0, 0);
			this._systemLegend.Name = "_systemLegend";
			this._systemLegend.Size = new System.Drawing.Size(491, 32);
			this._systemLegend.TabIndex = 7;
			// 
			// _itemGr
			// 
			this._itemGr.Text = "Gr";
			// 
			// _itemGclosed
			// 
			this._itemGclosed.Text = "Gclosed";
			// 
			// _itemGopen
			// 
			this._itemGopen.Text = "Gopen";
			// 
			// _viewGroupBox
			// 
			this._viewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._viewGroupBox.Controls.Add(this._nyquistRadioButton);
			this._viewGroupBox.Controls.Add(this._bodeRadioButton);
			this._viewGroupBox.Location = new System.Drawing.Point(677, 0);
			this._viewGroupBox.Name = "_viewGroupBox";
			this._viewGroupBox.Size = new System.Drawing.Size(128, 37);
			this._viewGroupBox.TabIndex = 6;
			this._viewGroupBox.TabStop = false;
			// 
			// _nyquistRadioButton
			// 
			this._nyquistRadioButton.AutoSize = true;
			this._nyquistRadioButton.Location = new System.Drawing.Point(62, 14);
			this._nyquistRadioButton.Name = "_nyquistRadioButton";
			this._nyquistRadioButton.Size = new System.Drawing.Size(60, 17);
			this._nyquistRadioButton.TabIndex = 1;
			this._nyquistRadioButton.Text = "&Nyquist";
			this._nyquistRadioButton.UseVisualStyleBackColor = true;
			// 
			// _bodeRadioButton
			// 
			this._bodeRadioButton.AutoSize = true;
			this._bodeRadioButton.Checked = true;
			this._bodeRadioButton.Location = new System.Drawing.Point(6, 14);
			this._bodeRadioButton.Name = "_bodeRadioButton";
			this._bodeRadioButton.Size = new System.Drawing.Size(50, 17);
			this._bodeRadioButton.TabIndex = 0;
			this._bodeRadioButton.TabStop = true;
			this._bodeRadioButton.Text = "&Bode";
			this._bodeRadioButton.UseVisualStyleBackColor = true;
			this._bodeRadioButton.CheckedChanged += new System.EventHandler(this.OnBodeViewCheckedChanged);
			// 
			// _commitButton
			// 
			this._commitButton.Image = global::Melbenex.Tam.Modules.Properties.Resources.Commit;
			this._commitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._commitButton.Location = new System.Drawing.Point(2, 3);
			this._commitButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 2);
			this._commitButton.MaximumSize = new System.Drawing.Size(296, 91);
			this._commitButton.MinimumSize = new System.Drawing.Size(190, 23);
			this._commitButton.Name = "_commitButton";
			this._commitButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this._commitButton.Size = new System.Drawing.Size(190, 53);
			this._commitButton.TabIndex = 0;
			this._commitButton.Text = "Co&mmit Parameters";
			this._commitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._commitButton.UseVisualStyleBackColor = true;
			this._commitButton.Click += new System.EventHandler(this.OnCommitButtonClick);
			// 
			// _commitPanel
			// 
			this._commitPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._commitPanel.Controls.Add(this._commitButton);
			this._commitPanel.Controls.Add(this._revertButton);
			this._commitPanel.Controls.Add(this._compareButton);
			this._commitPanel.Location = new System.Drawing.Point(10, 500);
			this._commitPanel.MaximumSize = new System.Drawing.Size(298, 155);
			this._commitPanel.MinimumSize = new System.Drawing.Size(194, 89);
			this._commitPanel.Name = "_commitPanel";
			this._commitPanel.Size = new System.Drawing.Size(298, 89);
			this._commitPanel.TabIndex = 5;
			this._commitPanel.TabStop = true;
			// 
			// _revertButton
			//
			this._revertButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._revertButton.Image = global::Melbenex.Tam.Modules.Properties.Resources.Revert;
			this._revertButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._revertButton.Location = new System.Drawing.Point(2, 61);
			this._revertButton.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this._revertButton.Name = "_revertButton";
			this._revertButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this._revertButton.Size = new System.Drawing.Size(92, 23);
			this._revertButton.TabIndex = 1;
			this._revertButton.Text = "&Revert";
			this._revertButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._revertButton.UseVisualStyleBackColor = true;
			this._revertButton.Click += new System.EventHandler(this.OnRevertButtonClick);
			// 
			// _compareButton
			// 
			this._compareButton.Image = global::Melbenex.Tam.Modules.Properties.Resources.Refresh;
			this._compareButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._compareButton.Location = new System.Drawing.Point(100, 61);
			this._compareButton.Margin = new System.Windows.Forms.Padding(3, 3, 2, 2);
			this._compareButton.Name = "_compareButton";
			this._compareButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this._compareButton.Size = new System.Drawing.Size(92, 23);
			this._compareButton.TabIndex = 2;
			this._compareButton.Text = "Com&pare";
			this._compareButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._compareButton.UseVisualStyleBackColor = true;
			this._compareButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCompareButtonDown);
			this._compareButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnCompareButtonUp);
			this._compareButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCompareButtonDown);
			this._compareButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCompareButtonUp);
			// 
			// _acceptButton
			// 
			this._acceptButton.Location = new System.Drawing.Point(52, 177);
			this._acceptButton.Name = "_acceptButton";
			this._acceptButton.Size = new System.Drawing.Size(95, 23);
			this._acceptButton.TabIndex = 9;
			this._acceptButton.TabStop = false;
			this._acceptButton.Text = "accept";
			this._acceptButton.UseVisualStyleBackColor = true;
			// 
			// _controlStructureGroupBox
			// 
			this._controlStructureGroupBox.Controls.Add(this._additiveTimeConstRadioButton);
			this._controlStructureGroupBox.Controls.Add(this._additiveGainRadioButton);
			this._controlStructureGroupBox.Location = new System.Drawing.Point(12, 86);
			this._controlStructureGroupBox.Name = "_controlStructureGroupBox";
			this._controlStructureGroupBox.Size = new System.Drawing.Size(172, 65);
			this._controlStructureGroupBox.TabIndex = 1;
			this._controlStructureGroupBox.TabStop = false;
			this._controlStructureGroupBox.Text = "Select Controller Structure";
			// 
			// _additiveTimeConstRadioButton
			// 
			this._additiveTimeConstRadioButton.AutoSize = true;
			this._additiveTimeConstRadioButton.Checked = true;
			this._additiveTimeConstRadioButton.Location = new System.Drawing.Point(6, 19);
			this._additiveTimeConstRadioButton.Name = "_additiveTimeConstRadioButton";
			this._additiveTimeConstRadioButton.Size = new System.Drawing.Size(137, 17);
			this._additiveTimeConstRadioButton.TabIndex = 1;
			this._additiveTimeConstRadioButton.TabStop = true;
			this._additiveTimeConstRadioButton.Text = "Additive, &Time Constant";
			this._additiveTimeConstRadioButton.UseVisualStyleBackColor = true;
			this._additiveTimeConstRadioButton.Click += new System.EventHandler(this.OnPcControllerRadioButtonClick);
			// 
			// _additiveGainRadioButton
			// 
			this._additiveGainRadioButton.AutoSize = true;
			this._additiveGainRadioButton.Location = new System.Drawing.Point(6, 42);
			this._additiveGainRadioButton.Name = "_additiveGainRadioButton";
			this._additiveGainRadioButton.Size = new System.Drawing.Size(91, 17);
			this._additiveGainRadioButton.TabIndex = 0;
			this._additiveGainRadioButton.TabStop = true;
			this._additiveGainRadioButton.Text = "&Additive, Gain";
			this._additiveGainRadioButton.UseVisualStyleBackColor = true;
			this._additiveGainRadioButton.Click += new System.EventHandler(this.OnPcControllerRadioButtonClick);
			// 
			// _groupBoxDualLoop
			// 
			this._groupBoxDualLoop.Controls.Add(this._dualLoopRadioBox);
			this._groupBoxDualLoop.Controls.Add(this._singleLoopRadioBox);
			this._groupBoxDualLoop.Location = new System.Drawing.Point(190, 86);
			this._groupBoxDualLoop.Name = "_groupBoxDualLoop";
			this._groupBoxDualLoop.Size = new System.Drawing.Size(118, 65);
			this._groupBoxDualLoop.TabIndex = 11;
			this._groupBoxDualLoop.TabStop = false;
			// 
			// _dualLoopRadioBox
			// 
			this._dualLoopRadioBox.AutoSize = true;
			this._dualLoopRadioBox.Location = new System.Drawing.Point(6, 42);
			this._dualLoopRadioBox.Name = "_dualLoopRadioBox";
			this._dualLoopRadioBox.Size = new System.Drawing.Size(74, 17);
			this._dualLoopRadioBox.TabIndex = 1;
			this._dualLoopRadioBox.TabStop = true;
			this._dualLoopRadioBox.Text = "&Dual Loop";
			this._dualLoopRadioBox.UseVisualStyleBackColor = true;
			// 
			// _singleLoopRadioBox
			// 
			this._singleLoopRadioBox.AutoSize = true;
			this._singleLoopRadioBox.Checked = true;
			this._singleLoopRadioBox.Location = new System.Drawing.Point(6, 19);
			this._singleLoopRadioBox.Name = "_singleLoopRadioBox";
			this._singleLoopRadioBox.Size = new System.Drawing.Size(81, 17);
			this._singleLoopRadioBox.TabIndex = 0;
			this._singleLoopRadioBox.TabStop = true;
			this._singleLoopRadioBox.Text = "Single &Loop";
			this._singleLoopRadioBox.UseVisualStyleBackColor = true;
			this._singleLoopRadioBox.CheckedChanged += new System.EventHandler(this.OnBodeViewCheckedChanged);
			// 
			// _filterSelectTamRegisterView
			// 
			this._filterSelectTamRegisterView.Appearance = Melbenex.Tam.UI.RegisterViewFlavor.RadioButtons;
			this._filterSelectTamRegisterView.DisplayName = "&Select Filter";
			this._filterSelectTamRegisterView.Location = new System.Drawing.Point(12, 299);
			this._filterSelectTamRegisterView.Name = "_filterSelectTamRegisterView";
			this._filterSelectTamRegisterView.Register = null;
			this._filterSelectTamRegisterView.Size = new System.Drawing.Size(296, 66);
			this._filterSelectTamRegisterView.TabIndex = 3;
			this._filterSelectTamRegisterView.ToolTip = "Choose filter parameters to be shown in the below control.";
			this._filterSelectTamRegisterView.ValueChanged += new System.EventHandler(this.OnFilterSelectTamRegisterViewValueChanged);
			this._filterSelectTamRegisterView.ModifiedChanged += new System.EventHandler(this.OnRegisterViewModifiedChanged);
			// 
			// _signalLegend
			// 
			this._signalLegend.ContextMenuStrip = this._legendContextMenuStrip;
			this._signalLegend.Dock = System.Windows.Forms.DockStyle.Fill;
			this._signalLegend.HorizontalScrollMode = NationalInstruments.UI.ScrollMode.Auto;
			this._signalLegend.ItemSize = new System.Drawing.Size(32, 16);
			this._signalLegend.Location = new System.Drawing.Point(0, 32);
			this._signalLegend.Name = "_signalLegend";
			this._signalLegend.Size = new System.Drawing.Size(491, 40);
			this._signalLegend.TabIndex = 8;
			this._signalLegend.ActiveItemChanging += new System.EventHandler(this.OnLegendActiveItemChanging);
			this._signalLegend.ActiveItemChanged += new System.EventHandler(this.OnLegendActiveItemChanged);
			// 
			// BodeTuningForm
			// 
			this.AcceptButton = this._acceptButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(559, 586);
			this.CancelButton = this._revertButton;
			this.ClientSize = new System.Drawing.Size(817, 593);
			this.Controls.Add(this._groupBoxDualLoop);
			this.Controls.Add(this._controlStructureGroupBox);
			this.Controls.Add(this._viewGroupBox);
			this.Controls.Add(this._splitContainer);
			this.Controls.Add(this._controllerGroupBox);
			this.Controls.Add(this._controlParameterGroupBox);
			this.Controls.Add(this._commitPanel);
			this.Controls.Add(this._filterSelectTamRegisterView);
			this.Controls.Add(this._acceptButton);
			this.Controls.Add(this._filterParametersGroupBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BodeTuningForm";
			this.Text = "Bode Tuning";
			this.UseSystemFont = true;
			((System.ComponentModel.ISupportInitialize)(this._secondaryPcControlEnablementPictureBox)).EndInit();
			this._controlParameterGroupBox.ResumeLayout(false);
			this._controlParameterGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._param0View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param0BaseView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param1BaseView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param2View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param2BaseView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param3View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._param3BaseView)).EndInit();
			this._filterParametersGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._filterTypeRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dnTamRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._fnTamRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ddTamRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._fdTamRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._absGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._absCursor)).EndInit();
			this._plotTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._angleGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._angleCursor)).EndInit();
			this._legendContextMenuStrip.ResumeLayout(false);
			this._controllerGroupBox.ResumeLayout(false);
			this._splitContainer.Panel1.ResumeLayout(false);
			this._splitContainer.Panel1.PerformLayout();
			this._splitContainer.Panel2.ResumeLayout(false);
			this._splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._nyquistGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nyquistCursor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._systemLegend)).EndInit();
			this._viewGroupBox.ResumeLayout(false);
			this._viewGroupBox.PerformLayout();
			this._commitPanel.ResumeLayout(false);
			this._controlStructureGroupBox.ResumeLayout(false);
			this._controlStructureGroupBox.PerformLayout();
			this._groupBoxDualLoop.ResumeLayout(false);
			this._groupBoxDualLoop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._filterSelectTamRegisterView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._signalLegend)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The Nyquist axes are already fixed, so the first interaction only enables the zoom reset
		/// button, without any mode change.
		/// </summary>
		void OnNyquistInteractionHistoryCountChanged(object sender, EventArgs e) {
			if (((NationalInstruments.UI.WindowsForms.Graph)sender).InteractionHistoryCount == 1) {
				_zoomResetButton.Enabled = true;
			}
		}

		void OnNyquistPlotAreaBoundsChanged(object sender, EventArgs e) {
			MaintainAspectRatioInNyquistGraph();
		}

		/// <summary>
		/// Preview steps are skipped; the aspect ratio is corrected once the zoom is final.
		/// </summary>
		void OnNyquistGraphZoom(object sender, ActionEventArgs e) {
			if (e.Action == Action.Preview)
				return;
			MaintainAspectRatioInNyquistGraph();
		}

		#region Bode filter controls
		/// <summary>
		/// A notch counts as simple only when fn equals fd and Dn equals 0.1 · Dd; for example Dd
		/// 0.5 needs Dn 0.05. Any value that is not a FilterType counts as simple.
		/// </summary>
		bool IsSimpleFilter {
			get {
				object value = _filterTypeRegisterView.Value;
				if (value is FilterType) {
					var type = (FilterType)value;
					switch (type) {
						case FilterType.Bypassed:
						case FilterType.Lowpass1:
						case FilterType.Lowpass2:
							return true;
						case FilterType.Notch2:
							// The comparison is exact: Dn must equal the float product Dd·0.1, the
							// same product ApplySimpleNotchFilter writes, so a hand-typed Dn that
							// rounds differently counts as advanced.
							return
								object.Equals(_fnTamRegisterView.Value, _fdTamRegisterView.Value)
								&& (((Single)_ddTamRegisterView.Value) * 0.1F).Equals(_dnTamRegisterView.Value);
						default:
							return false;
					}
				}
				return true;
			}
		}


		/// <summary>
		/// Sets the coupling that IsSimpleFilter checks for a simple notch.
		/// </summary>
		void ApplySimpleNotchFilter() {
			_fnTamRegisterView.Value = _fdTamRegisterView.Value;
			_dnTamRegisterView.Value = (Single)_ddTamRegisterView.Value * 0.1F;
		}

		void OnFilterAdvancedCheckBoxCheckedChanged(object sender, EventArgs e) {
			var checkBox = (CheckBox)sender;
			var advanced = checkBox.Checked;

			// Simple mode shows the labels f and d; advanced mode shows fd and Dd, beside the fn
			// and Dn views it also shows.
			_fdTamRegisterView.DisplayName = advanced ? "fd" : "f";
			_ddTamRegisterView.DisplayName = advanced ? "Dd" : "d";

			_fnTamRegisterView.Visible = advanced;
			_dnTamRegisterView.Visible = advanced;
			var type = (FilterType)_filterTypeRegisterView.Value;
			// Leaving advanced mode with a filter the simple view cannot show sets the type to
			// bypass.
			if (!advanced && !IsSimpleFilter) {
				_filterTypeRegisterView.Value = FilterType.Bypassed;
			}

			var filterTypeRegister = _filterTypeRegisterView.Register;
			var simpleModeByRegister = filterTypeRegister is SimpleFilterTypeRegister;
			// Swaps the view between the simple wrapper and the full register, keeping the other
			// one in the tag. The handler is detached so the swap does not re-run the
			// register-change logic.
			if (advanced && simpleModeByRegister ||
					!advanced && !simpleModeByRegister) {
				// The Tag always holds the register and cache pair that is not bound. Example:
				// checking Advanced while the wrapper is bound moves the wrapper pair into the Tag
				// and binds the full register from it.
				var simpleFilter = (KeyValuePair<IRegisterComponent, IRegisterSet>)_filterTypeRegisterView.Tag;
				_filterTypeRegisterView.Tag = new KeyValuePair<IRegisterComponent, IRegisterSet>(
					_filterTypeRegisterView.Register,
					_filterTypeRegisterView.Cache);
				_filterTypeRegisterView.RegisterChanced -= OnFilterTypeRegisterViewRegisterChanged;
				_filterTypeRegisterView.SetCachedRegister(simpleFilter.Key, simpleFilter.Value);
				_filterTypeRegisterView.RegisterChanced += OnFilterTypeRegisterViewRegisterChanged;
			}
		}

		/// <summary>
		/// Each newly bound type register is wrapped once. Simple filters show the wrapper and keep
		/// the full register in the tag; others do the opposite.
		/// </summary>
		void OnFilterTypeRegisterViewRegisterChanged(object sender, EventArgs e) {
			var registerView = (TamRegisterView)sender;
			var register = (ITamRegister<FilterType>)registerView.Register;
			var activeCache = SelectedController.Cache;
			// A new wrapper and cache are made for every bound register. Both forward to the
			// active controller's cache, so edits through either one land in the same place.
			var simpleRegister = new SimpleFilterTypeRegister(register);
			var simpleCache = new SimpleFilterRegisterCache(simpleRegister, register, activeCache);
			if (IsSimpleFilter) {
				registerView.Tag = new KeyValuePair<IRegisterComponent, IRegisterSet>(
					register, activeCache);
				registerView.RegisterChanced -= OnFilterTypeRegisterViewRegisterChanged;
				registerView.SetCachedRegister(simpleRegister, simpleCache);
				registerView.RegisterChanced += OnFilterTypeRegisterViewRegisterChanged;
				// Changing the check box runs the advanced handler. That handler finds the view
				// already in the matching mode and does not swap, and the same holds for the else
				// branch.
				_advancedFilterCheckBox.Checked = false;
			} else {
				registerView.Tag = new KeyValuePair<IRegisterComponent, IRegisterSet>(
					simpleRegister, simpleCache);
				_advancedFilterCheckBox.Checked = true;
			}
		}

		void OnSimpleFilterRegisterViewValueChanged(object sender, EventArgs e) {
			// In simple notch mode, f and D edits are copied into fn and Dn before re-plotting.
			if (_filterTypeRegisterView.Register is SimpleFilterTypeRegister &&
					(SimpleFilterType)_filterTypeRegisterView.Value ==
						SimpleFilterType.Notch2) {
				ApplySimpleNotchFilter();
			}
			OnRegisterViewValueChanged(sender, e);
		}

		/// <summary>
		/// Presents a FilterType register as SimpleFilterType for the type view. Only the members
		/// that view uses are implemented; the others throw.
		/// </summary>
		sealed class SimpleFilterTypeRegister : ITamRegister<SimpleFilterType>, ITamRegister {
			/// <summary>
			/// The full register that reads, writes, names and units are forwarded to; Equals also
			/// compares against it.
			/// </summary>
			private readonly ITamRegister<FilterType> _register;

			public SimpleFilterTypeRegister(ITamRegister<FilterType> register) {
				_register = register;
			}

			#region IRegisterComponent Members

			RegisterComposite IRegisterComponent.Parent {
				get { throw new NotSupportedException(); }
			}

			uint IRegisterComponent.Size {
				get { throw new NotSupportedException(); }
			}

			uint ISubscribable.Size {
				get { throw new NotSupportedException(); }
			}

			uint IRegisterComponent.Offset {
				get { throw new NotSupportedException(); }
			}

			uint ISubscribable.Offset {
				get { throw new NotSupportedException(); }
			}

			uint IRegisterComponent.ShadowOffset {
				get { throw new NotSupportedException(); }
			}

			/// <summary>
			/// Reports a 4-byte value size, while any other size or offset query throws.
			/// </summary>
			uint IRegisterComponent.SingleSize {
				get { return 4; }
			}

			bool IRegisterComponent.IsCommittable {
				get { return false; }
			}

			bool IRegisterComponent.IsArray {
				get { throw new NotSupportedException(); }
			}

			bool IRegisterComponent.IsEnum {
				get { throw new NotSupportedException(); }
			}

			RegisterAccess IRegisterComponent.Access {
				get { throw new NotSupportedException(); }
			}

			bool IRegisterComponent.IsPersistent {
				get { throw new NotSupportedException(); }
			}

			IEnumerable<RegisterTagAttribute> IRegisterComponent.Tags {
				get { throw new NotSupportedException(); }
			}

			RegisterValueConverter IRegisterComponent.Converter {
				get {
					throw new NotSupportedException();
				}
				set {
					throw new NotSupportedException();
				}
			}

			public string Unit {
				get { return _register.Unit; }
			}
			/// <summary>
			/// Uses the wrapped register's name as the description.
			/// </summary>
			string IRegisterComponent.Description {
				get { return Name; }
			}

			uint IRegisterComponent.Padding {
				get { throw new NotSupportedException(); }
			}

			#endregion

			#region ITamDeviceComponent Members

			ITamDevice ITamDeviceComponent.Device {
				get { throw new NotSupportedException(); }
			}

			#endregion

			#region ITamNode<IRegisterParent> Members

			IRegisterParent ITamNode<IRegisterParent>.ParentNode {
				get { throw new NotSupportedException(); }
			}

			#endregion

			#region ITamNode Members
			ITamNodeComposite ITamNode.ParentNode {
				get { throw new NotSupportedException(); }
			}

			TamNodeImage ITamNode.PredefinedImage {
				get { throw new NotSupportedException(); }
			}

			System.Drawing.Image ITamNode.CustomImage {
				get { throw new NotSupportedException(); }
			}

			EditorBrowsableState ITamNode.BrowsableState {
				get { throw new NotSupportedException(); }
			}

			event EventHandler ITamNode.NameChanged {
				add { throw new NotSupportedException(); }
				remove { throw new NotSupportedException(); }
			}

			object ITamNode.Tag {
				get {
					throw new NotSupportedException();
				}
				set {
					throw new NotSupportedException();
				}
			}

			string ITamNode.DisplayName {
				get { return _register.DisplayName; }
			}

			bool ITamNode.CanEditName {
				get { throw new NotSupportedException(); }
			}

			public string Name {
				get {
					return _register.Name;
				}
				set {
					_register.Name = value;
				}
			}

			string ITamNode.ShortDescription {
				get { throw new NotSupportedException(); }
			}

			string ITamNode.ShortDescriptionOrName {
				get { throw new NotSupportedException(); }
			}

			Uri ITamNode.Address {
				get { throw new NotSupportedException(); }
			}


			#endregion

			#region ISubscribable Members

			TamStation ISubscribable.Station {
				get { throw new NotSupportedException(); }
			}

			/// <summary>
			/// Makes views treat the value as the shorter enum, so the type list offers only its
			/// members.
			/// </summary>
			Type ISubscribable.ValueType {
				get { return typeof(SimpleFilterType); }
			}

			#endregion

			#region ITamRegister<SimpleFilterType> Members

			object ITamReadonlyRegister.ConvertRawValue(int valueIndex, TamValue32[] value) {
				return value[valueIndex].AsSingle;
			}

			void IRegisterComponent.Commit() {
				throw new NotSupportedException();
			}

			void IRegisterComponent.Commit(string commitGroup) {
				throw new NotSupportedException();
			}

			object ITamNode.CreateConfiguration(TamSerializer serializer) {
				throw new NotSupportedException();
			}

			RegisterComposite IRegisterComponent.FindAncestorArrayElement() {
				throw new NotSupportedException();
			}

			string[] IRegisterComponent.FindCommitGroups() {
				throw new NotSupportedException();
			}

			int IRegisterComponent.FindTagCount(object key) {
				throw new NotSupportedException();
			}

			int IRegisterComponent.FindTagCount(object key, object value) {
				throw new NotSupportedException();
			}

			IRegisterComponent IRegisterComponent.FindTaggedComponent(string key) {
				throw new NotSupportedException();
			}

			IRegisterComponent IRegisterComponent.FindTaggedComponent(string key, string value) {
				throw new NotSupportedException();
			}

			void IRegisterComponent.FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents) {
				throw new NotSupportedException();
			}

			void IRegisterComponent.FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents) {
				throw new NotSupportedException();
			}

			ITamNode ITamNode.FindTamNode(Uri address) {
				throw new NotSupportedException();
			}

			Func<TamValue32[], TamValue32[], SimpleFilterType> ITamReadonlyRegister<SimpleFilterType>.GetTamValueConverter(int valueIndex, bool shrinkFloat40) {
				// Reads the raw word as an integer and casts it to the shorter enum, mirroring the
				// numeric equality of the two enums.
				return new Func<TamValue32[], TamValue32[], SimpleFilterType>((TamValue32[] v, TamValue32[] _) => (SimpleFilterType)v[valueIndex].AsInt32);
			}

			bool IRegisterComponent.IsDescendantOf(IRegisterComponent ancestor) {
				throw new NotSupportedException();
			}

			void ITamNode.Load(string path) {
				throw new NotSupportedException();
			}

			IConvertible ITamRegister.Parse(string value) {
				throw new NotSupportedException();
			}

			IConvertible ITamRegister.Parse(string value, IFormatProvider provider) {
				// Parses by member name, such as "Lowpass2", and ignores the provider. Enum.Parse
				// also accepts numeric text.
				return (SimpleFilterType)Enum.Parse(typeof(SimpleFilterType), value);
			}

			/// <summary>
			/// A FilterType without a matching member, such as LeadLag1, comes back as an unnamed
			/// SimpleFilterType with the same number.
			/// </summary>
			public SimpleFilterType Read() {
				return (SimpleFilterType)_register.Read();
			}

			object ITamReadonlyRegister.ReadAsObject() {
				return Read();
			}

			SimpleFilterType ITamReadonlyRegister<SimpleFilterType>.ReadShadow() {
				throw new NotSupportedException();
			}

			object ITamReadonlyRegister.ReadShadowAsObject() {
				throw new NotSupportedException();
			}

			void IRegisterComponent.Revert() {
				throw new NotSupportedException();
			}

			void ITamNode.Save(string path) {
				throw new NotSupportedException();
			}

			/// <summary>
			/// Writes the same number back as a FilterType.
			/// </summary>
			public void Write(SimpleFilterType value) {
				_register.Write((FilterType)value);
			}

			void ITamRegister.Write(string value) {
				throw new NotSupportedException();
			}

			void ITamRegister.WriteFromObject(object value) {
				Write((SimpleFilterType)value);
			}

			#endregion

			/// <summary>
			/// Equal to the wrapped register, so lookups by the real register match the wrapper.
			/// </summary>
			public override bool Equals(object obj) {
				return obj == _register;
			}

			/// <summary>
			/// Matches Equals, so the wrapper hashes the same as the wrapped register.
			/// </summary>
			public override int GetHashCode() {
				return _register.GetHashCode();
			}
		}

		/// <summary>
		/// Forwards all cache access to the real filter register's cache, converting between the
		/// two enums. The register argument is ignored.
		/// </summary>
		sealed class SimpleFilterRegisterCache : IRegisterSet {
			/// <summary>
			/// Stored but never read; every member works through the base register and the base
			/// cache.
			/// </summary>
			private readonly ITamRegister<SimpleFilterType> _register;
			private readonly ITamRegister<FilterType> _baseRegister;
			private readonly IRegisterSet _baseCache;

			public SimpleFilterRegisterCache(ITamRegister<SimpleFilterType> register, ITamRegister<FilterType> baseRegister, IRegisterSet baseCache) {
				_register = register;
				_baseRegister = baseRegister;
				_baseCache = baseCache;
			}

			#region IRegisterSet Members

			public object this[ITamReadonlyRegister register] {
				// Conversions here are numeric casts. Reading a FilterType that has no simple
				// member yields an unnamed SimpleFilterType value.
				get { return (SimpleFilterType)_baseCache[_baseRegister]; }
				set { _baseCache[_baseRegister] = (FilterType)value; }
			}

			public T GetCache<T>(ITamReadonlyRegister<T> register) where T : struct, IConvertible {
				return (T)(object)_baseCache.GetCache(_baseRegister);
			}

			/// <summary>
			/// Reads or writes the whole base cache, so every register held there is affected, not
			/// only the filter type.
			/// </summary>
			public void Read() {
				_baseCache.Read();
			}

			public void SetCache<T>(ITamRegister<T> register, T value) where T : struct, IConvertible {
				_baseCache.SetCache(_baseRegister, (FilterType)(object)value);
			}

			public void Write() {
				_baseCache.Write();
			}

			#endregion
		}
		#endregion

	}
}
