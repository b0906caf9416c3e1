/*
 * Polls an axis on a background timer and reports its state text, colour and formatted position to
 * UpdateState subscribers. The designer-wired MarshallingTimer runs OnReadState as its work step
 * and OnViewState on completion, which calls Synchronize. The last read position is kept in a
 * field between the two steps. ForceUpdateState starts polling, and StopUpdate halts it. Reading
 * also halts itself once the Marshal control is hidden or has no handle, so Marshal must be set
 * before the timer runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Melbenex.Tam;
using Melbenex.Tam.UI;
using Melbenex.Threading;

namespace Melbenex.Tam.Modules.UI {
  internal partial class AxisStateReader : Component {

    static readonly TimeSpan StateUpdateMaxPeriod = TimeSpan.FromSeconds(1);
    Double _positionToView;
    int _positionReadSkipCount;
    int _positionReadFraction;

    public AxisStateReader() {
      InitializeComponent();
    }

    public AxisStateReader(IContainer container) {
      container.Add(this);
      InitializeComponent();
    }

    public event EventHandler<AxisStateEventArgs> UpdateState;

    /// <summary>
    /// Takes the smaller of one second and the timer's default refresh period.
    /// </summary>
    static TimeSpan StateUpdatePeriod => new TimeSpan(Math.Min(StateUpdateMaxPeriod.Ticks, MarshallingTimer.DefaultRefreshPeriod.Ticks));
    [Category("Design"), Description("The instance to marshal the GUI event to")]
    public Control Marshal {
      get => (Control)_timer.Marshal;
      set => _timer.Marshal = value;
    }

    public Axis Axis {
      get; set;
    }


    void OnReadState(Object sender, EventArgs e) {
      Control marshal = Marshal;
      if(marshal.Visible && marshal.IsHandleCreated) {
        // Because StateUpdatePeriod never exceeds the default period, this ratio is at least 1. It
        // exceeds 1 only when the default period is longer than a second: for example, 2 s / 1 s
        // gives 2.
        int positionReadFraction = (Int32)Math.Round((Single)MarshallingTimer.DefaultRefreshPeriod.Ticks / StateUpdatePeriod.Ticks);
        if(positionReadFraction != _positionReadFraction) {
          _positionReadFraction = positionReadFraction;
          // Resetting to -1 makes the next increment land on 0, so the first cycle after a change
          // reads the position at once.
          _positionReadSkipCount = -1;
        }
        try {
          if(positionReadFraction > 1) {
            // Counts 0 to fraction-1 and reads only on 0. With a fraction of 2 the count runs 0
            // (read), 1 (skip), 0 (read).
            _positionReadSkipCount = ++_positionReadSkipCount % positionReadFraction;
            if(_positionReadSkipCount == 0) {
              _positionToView = Axis.ActualPosition;
            }
          }
          else {
            _positionToView = Axis.ActualPosition;
          }
          Axis.Listener.Listen();
        } catch(TamException) {
          // A failed read shows NaN as the position. Listen is skipped on that cycle because it
          // sits after the read inside the try.
          _positionToView = Double.NaN;
        }
      }
      else {
        // Pane was changed since last UI cycle
        StopUpdate();
      }
    }

    void OnViewState(Object sender, EventArgs e) {
      Synchronize();
    }

    #region Public Methods

    static private String FormatPosition(Double position, String positionUnit) {
      return position.ToString("F6", CultureInfo.CurrentCulture) + " " + positionUnit;
    }

    public void ForceUpdateState() {
      // A zero due time fires the first read immediately, and later reads repeat every
      // StateUpdatePeriod.
      _timer.Change(TimeSpan.Zero, StateUpdatePeriod);
    }

    public void Synchronize() {
      if(Axis != null) {
        Object state = Axis.State;
        // Only AxisState and DeviceState values get a full description with a colour. Any other
        // state object is shown through its ToString with the regular colour.
        Boolean isStateValid = state is Melbenex.TriaLink.AxisState || state is Melbenex.TriaLink.DeviceState;
        String stateText;
        Color stateColor;
        if(isStateValid) {
          AxisStateDescription axisStateDescription = new AxisStateDescription(Axis.Listener, Axis.AxisIndex);
          stateText = axisStateDescription.Text;
          stateColor = axisStateDescription.Color;
        }
        else {
          stateText = state.ToString();
          stateColor = AxisStateDescription.RegularColor;
        }
        String positionUnit = Axis.CachedTamAxis.GetPositionUnit();
        // The position is whatever the last OnReadState stored, so it may be stale or NaN.
        UpdateState?.Invoke(this, new AxisStateEventArgs(stateText, FormatPosition(_positionToView, positionUnit), positionUnit, stateColor));
      }
    }

    public void StopUpdate() {
      // Passes -1 for both due time and period, the infinite-timeout convention of
      // System.Threading.Timer.
      _timer.Change(-1, -1);
    }

    #endregion
  }
}
