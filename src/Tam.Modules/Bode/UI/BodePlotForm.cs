/*
 * Shows a Bode spectrum as two linked graphs, magnitude above and phase below, each holding one
 * plot per frequency response. The constructor creates the plot pairs, and Update later fills them
 * with the spectrum's frequencies and magnitude/phase values. Legend items point at the magnitude
 * plots, so the property grid edits those. OnAbsPlotPropertyChanged then copies each edit to the
 * phase plot at the same index, which depends on both graphs keeping their plots in matching
 * order. Saving writes the spectrum to a CSV file from the dialog's FileOk handler and closes the
 * window once the write succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Ookii.Dialogs.WinForms;
using Melbenex.Configuration;
using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;
using static Melbenex.Windows.Forms.FormsExtensions;

namespace Melbenex.Bode.UI {
    sealed partial class BodePlotForm : ExtendedForm {
        /// <summary>
        /// InitializeComponent has to run first, because the plots built below refer to the axis
        /// fields it creates.
        /// </summary>
        internal BodePlotForm(BodeSpectrum spectrum) {
            this.InitializeComponent();
            this.Spectrum = spectrum ?? throw new ArgumentNullException(nameof(spectrum));

            if (spectrum != null) {
                var responses = spectrum.Axis.FrequencyResponses;
                var responseCount = responses.Count;

                var absPlots = new WaveformPlot[responseCount];
                var anglePlots = new WaveformPlot[responseCount];
                var legendItems = new LegendItem[responseCount];

                for (var i = 0; i < absPlots.Length; i++) {
                    var response = responses[i];
                    // The point size is the line width cut to an int and raised to at least 1, so
                    // a width of 0.5 gives 1 and a width of 2.7 gives 2.
                    var size = Math.Max(1, (int)response.LineWidth);
                    var sizeSize = new Size(size, size);
                    var absPlot = new WaveformPlot {
                        AntiAliased = true,
                        LineColor = response.LineColor,
                        LineColorPrecedence = ColorPrecedence.UserDefinedColor,
                        LineWidth = response.LineWidth,
                        PointStyle = PointStyle.SolidCircle,
                        PointSize = sizeSize,
                        ProcessSpecialValues = true,
                        ToolTipsEnabled = true,
                        XAxis = this.absXAxis,
                        YAxis = this.absYAxis,
                    };
                    // PointColor is set after the initializer so it takes the line color that was
                    // just assigned.
                    absPlot.PointColor = absPlot.LineColor;
                    absPlots[i] = absPlot;
                    // Only the magnitude plot is watched, because edits to the phase plot come
                    // from this handler mirroring the magnitude plot.
                    absPlot.PropertyChanged += this.OnAbsPlotPropertyChanged;

                    var anglePlot = new WaveformPlot {
                        AntiAliased = true,
                        LineColor = response.LineColor,
                        LineColorPrecedence = ColorPrecedence.UserDefinedColor,
                        LineWidth = response.LineWidth,
                        PointSize = sizeSize,
                        PointStyle = PointStyle.SolidCircle,
                        ProcessSpecialValues = true,
                        ToolTipsEnabled = true,
                        XAxis = this.angleXAxis,
                        YAxis = this.angleYAxis,
                    };
                    anglePlot.PointColor = anglePlot.LineColor;
                    anglePlots[i] = anglePlot;

                    // The legend item uses the magnitude plot as its source, which is the object a
                    // double-click later puts in the property grid.
                    var legendItem = new LegendItem(absPlot, response.Name);
                    legendItems[i] = legendItem;
                }

                this.absGraph.Plots.AddRange(absPlots);
                this.angleGraph.Plots.AddRange(anglePlots);
                this.legend.Items.AddRange(legendItems);
            }
        }

        internal BodeSpectrum Spectrum { get; }

        /// <summary>
        /// This runs while the dialog is still open. On success it stores the chosen directory as
        /// the last measurement path and closes the form. On a BodeException it shows the failure
        /// and sets e.Cancel, which keeps the dialog open so another name can be picked.
        /// </summary>
        void OnSaveFileDialogFileOk(object sender, CancelEventArgs e) {
            if (!e.Cancel) {
                try {
                    this.Spectrum.Save(this.saveFileDialog.FileName);
                    Settings.Instance.SetLastPath(Workspace.MeasurementArtifactType, System.IO.Path.GetDirectoryName(this.saveFileDialog.FileName));
                    this.Close();
                } catch (BodeException exception) {
                    this.ShowFailure("Saving Bode Spectrum", exception);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The custom place, the starting folder and the date-stamped default name are set again on
        /// every click, so they follow the current workspace and the last saved path.
        /// </summary>
        void OnSaveButtonClick(object sender, EventArgs e) {
            this.saveFileDialog.CustomPlaces.Clear();
            this.saveFileDialog.CustomPlaces.Add(new FileDialogCustomPlace(Workspace.Current.MeasurementPath));
            this.saveFileDialog.InitialDirectory = Settings.Instance.GetLastPath(Workspace.MeasurementArtifactType);
            this.saveFileDialog.FileName = Workspace.AddDateTime("Bode " + this.Spectrum.Axis.ShortCharacteristics);
            // The window closes only once the user has saved; cancelling keeps it open.
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                this.Close();
        }

        void OnCloseButtonClick(object sender, EventArgs e)
            => this.Close();

        /// <summary>
        /// Only a hit on a legend item acts. The first time the properties panel opens, the window
        /// grows 300 pixels taller; later double-clicks only change the selected plot and the
        /// caption.
        /// </summary>
        void OnLegendDoubleClick(object sender, MouseEventArgs e) {
            if (this.legend.HitTest(e.X, e.Y) != LegendHitTestInfo.None) {
                var item = this.legend.GetItemAt(e.X, e.Y);
                if (item != null) {
                    this.propertyGrid.SelectedObject = item.Source;
                    if (this.splitContainer.Panel2Collapsed) {
                        this.splitContainer.Panel2Collapsed = false;
                        this.Size = new Size(this.Size.Width, this.Size.Height + 300);
                    }
                    this.propertyGridCaption.Text = item.Text + " Properties";
                }
            }
        }

        /// <summary>
        /// The window height is cut back to the splitter distance plus 15 before the lower panel is
        /// collapsed, so a distance of 396 gives a height of 411.
        /// </summary>
        void OnPropertyLabelDoubleClick(object sender, EventArgs e) {
            this.Size = new Size(this.Size.Width, this.splitContainer.SplitterDistance + 15);
            this.splitContainer.Panel2Collapsed = true;
        }

        /// <summary>
        /// Reflection looks up the changed property by name, and only properties that can be both
        /// read and written are copied. The sender's index among the magnitude plots picks the
        /// phase plot that receives the value.
        /// </summary>
        void OnAbsPlotPropertyChanged(object sender, PropertyChangedEventArgs e) {
            var property = typeof(WaveformPlot).GetProperty(e.PropertyName);
            if (property.CanWrite && property.CanRead) {
                object angle = null;
                for (var i = 0; i < this.absGraph.Plots.Count; i++)
                    if (sender == this.absGraph.Plots[i]) {
                        angle = this.angleGraph.Plots[i];
                        break;
                    }
                property.SetValue(angle, property.GetValue(sender, null), null);
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate wrap the changes so both graphs redraw only once. With fewer
        /// than two points, only the scale type changes and the axis ranges and plots keep their
        /// old contents. Plot index and response index are assumed to be the same.
        /// </summary>
        internal void Update() {
            this.Text = "Bode Measurement Result of " + this.Spectrum.Axis.ShortCharacteristics;
            this.absGraph.BeginUpdate();
            this.angleGraph.BeginUpdate();

            this.absXAxis.ScaleType = this.Spectrum.Parameterization.Spacing;
            this.angleXAxis.ScaleType = this.Spectrum.Parameterization.Spacing;
            if (this.Spectrum.Count > 1) {
                var count = this.absGraph.Plots.Count;
                var points = this.Spectrum.Count;
                var start = this.Spectrum.GetFrequency(0);
                var end = this.Spectrum.GetFrequency(points - 1);
                this.absXAxis.Range = new Range(start, end);
                this.angleXAxis.Range = new Range(start, end);

                for (var index = 0; index < count; index++) {
                    var absPlot = this.absGraph.Plots[index];
                    var anglePlot = this.angleGraph.Plots[index];
                    absPlot.DefaultStart = start;
                    anglePlot.DefaultStart = start;
                    absPlot.HistoryCapacity = points;
                    anglePlot.HistoryCapacity = points;

                    // Row 0 holds the magnitudes and row 1 the phases, each with one entry per
                    // point. Each later point uses the gap to the previous frequency as its step,
                    // so frequencies 10, 20 and 40 give steps 10 and 20, which lets unevenly
                    // spaced frequencies land correctly.
                    var magAndPhase = this.Spectrum.GetMagnitudeAndPhase(index);
                    absPlot.PlotY(magAndPhase[0][0]);
                    anglePlot.PlotY(magAndPhase[1][0]);

                    for (var j = 1; j < points; j++) {
                        var step = this.Spectrum.GetFrequency(j) - this.Spectrum.GetFrequency(j - 1);
                        absPlot.PlotYAppend(magAndPhase[0][j], step);
                        anglePlot.PlotYAppend(magAndPhase[1][j], step);
                    }
                }
            }

            this.absGraph.EndUpdate();
            this.angleGraph.EndUpdate();
        }
    }
}
