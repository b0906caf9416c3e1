/// <summary>
/// provides an easy way a unit-convenient display of a number
/// </summary>
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Collections;

namespace Melbenex.Tam.Modules.UI {
  /// <summary>
  /// Defines a user control tha can switch different units for the same value.
  /// </summary>
  public partial class UnitConverterControl : UserControl {

    public event EventHandler ValueChanged;

    /// <summary>
    /// Kept parallel to comboBoxUnit.Items. The factor at index i multiplies the SI value to give
    /// the value in unit i, and index 0 is the SI unit with factor 1.0.
    /// </summary>
    readonly ArrayList _conversionFactors;
    double _siValue;
    double _textBoxNumber;
    /// <summary>
    /// Set while ShowSIValue writes the text box, so the resulting TextChanged does not parse the
    /// value back.
    /// </summary>
    bool _settingText;

    public string SIUnitString {
      get {
        return comboBoxUnit.Items[0].ToString();
      }
      set {
        // Drops every added unit. The factor 1.0 is added before SelectedIndex is set because that
        // assignment raises SelectedIndexChanged, and ShowSIValue then reads the factor at index
        // 0.
        _conversionFactors.Clear();
        _conversionFactors.Add(1.0);
        comboBoxUnit.Items.Clear();
        comboBoxUnit.Items.Add(value);
        comboBoxUnit.SelectedIndex = 0;
      }
    }

    public double SIValue {
      get {
        return _siValue;
      }
      set {
        // Double.CompareTo treats NaN as equal to NaN, so assigning NaN twice raises the event
        // only once.
        bool raise = _siValue.CompareTo(value) != 0;
        _siValue = value;
        // value has changed -> change text accordingly & raise ValueChangedEvent
        if (raise) {
          ShowSIValue();
          RaiseValueChangedEvent();
        }
      }
    }

    public void AddConversionUnit(string unit, double conversionFactor) {
      if (unit == null) {
        throw new ArgumentNullException(nameof(unit));
      }
      // Only the SI unit is checked for a clash. The same non-SI unit can be added more than once.
      if (unit.Length == 0 || unit.Equals(comboBoxUnit.Items[0])) {
        throw new ArgumentException("unit is invalid (empty or same as SI unit).", nameof(unit));
      }
      // Zero is refused because converting text back to SI divides by this factor.
      if (conversionFactor.Equals(0d)) {
        throw new ArgumentException("Conversion factor is 0.", nameof(conversionFactor));
      }
      comboBoxUnit.Items.Add(unit);
      _conversionFactors.Add(conversionFactor);
    }

    public UnitConverterControl() {
      InitializeComponent();
      _conversionFactors = new ArrayList();
      SIUnitString = "SI unit";
      // Removes the "error" message the designer attached to the text box.
      errorProvider.Clear();
    }

    #region event handler

    private void OnComboBoxUnitSelectedIndexChanged(object sender, EventArgs e) {
      ShowSIValue();
    }

    void ShowSIValue() {
      // For example, an SI value of 2 in a unit with factor 60 gives 120, which is shown as "120"
      // under G5.
      _textBoxNumber = _siValue * (double) _conversionFactors[comboBoxUnit.SelectedIndex];
      // Setting Text raises TextChanged, which is ignored while _settingText is set.
      _settingText = true;
      try {
        textBoxValue.Text = _textBoxNumber.ToString("G5", CultureInfo.CurrentCulture);
      } finally {
        _settingText = false;
      }
    }

    private void OnTextBoxValueTextChanged(object sender, EventArgs e) {
      if (_settingText) {
        return;
      }
      try {
        _textBoxNumber = Double.Parse(textBoxValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture);
        errorProvider.SetError(textBoxValue, string.Empty);
        // The float cast rounds the SI value to single precision before it is compared and stored.
        double siValue = (float) (_textBoxNumber / (double) _conversionFactors[comboBoxUnit.SelectedIndex]);
        if (_siValue.CompareTo(siValue) != 0) {
          _siValue = siValue;
          RaiseValueChangedEvent();
        }
      } catch (FormatException ex) {
        // On bad input the text is selected for retyping, and _siValue keeps its previous value.
        textBoxValue.Select(0, textBoxValue.Text.Length);
        errorProvider.SetError(textBoxValue, ex.Message);
      } catch (OverflowException oex) {
        textBoxValue.Select(0, textBoxValue.Text.Length);
        errorProvider.SetError(textBoxValue, oex.Message);
      }
    }

    private void OnTextBoxValueValidating(object sender, CancelEventArgs e) {
      try {
        Double.Parse(textBoxValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture);
      } catch (FormatException ex) {
        // Cancelling keeps focus in the text box until its text parses.
        e.Cancel = true;
        errorProvider.SetError(textBoxValue, ex.Message);
      } catch (OverflowException oex) {
        e.Cancel = true;
        errorProvider.SetError(textBoxValue, oex.Message);
      }
    }

    private void OnTextBoxValueValidated(object sender, EventArgs e) {
      errorProvider.SetError(textBoxValue, string.Empty);
    }

    #endregion

    internal void RaiseValueChangedEvent() {
      ValueChanged?.Invoke(this, EventArgs.Empty);
    }
  }
}
