using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Firmware;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules {
  /// <summary>
  /// Persistable configuration of the coupling manager's master.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public sealed class CouplingManagerConfiguration
  {
    /// <summary>
    /// <see cref="MatchException.ErrorCode"/> used when the configuration
    /// doesn't match the hardware.
    /// </summary>
    const int MISMATCH_CODE = unchecked((int)0xDFDEFF55);
    
    string _stationType;
    string _stationSerialNumber;
    int _masterAxisIndex;
    TamStation _stationCache;
    
    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="CouplingManagerConfiguration"/>.
    /// </summary>
    public CouplingManagerConfiguration() {}

    internal CouplingManagerConfiguration(
      TamStation master,
      int masterAxisIndex,
      CouplingStyle coupling,
      ISubscribable positionRegister,
      ISubscribable velocityRegister,
      ISubscribable accelerationRegister) {

      // This check runs before any field is touched, so a negative index leaves no partly built
      // configuration. The MasterAxisIndex setter would otherwise reject it with
      // ArgumentOutOfRangeException.
      if (masterAxisIndex < 0)
        throw new InvalidOperationException("The master axis index is negative");

      if (master != null) {
        _stationType = master.ProductInfo.Name;
        // This goes through the property setter, which clears _stationCache. The cache is assigned
        // after both identity fields are set for that reason.
        StationSerialNumber = master.HardwareSerialNumber.ToString();
      }

      // The cache is set even when master is null. It stays null in that case.
      _stationCache = master;
      MasterAxisIndex = masterAxisIndex;

      Coupling = coupling;

      PositionRegister = GetRelativeAddress(positionRegister);
      VelocityRegister = GetRelativeAddress(velocityRegister);
      AccelerationRegister = GetRelativeAddress(accelerationRegister);
    }

    /// <summary>
    /// Gets or sets the master tam station type.
    /// </summary>
    /// <value>The type of the master station.</value>
    /// <remarks>
    /// THe empty string means there is no master.
    /// </remarks>
    [XmlAttribute]
    public string StationType {
      get {
        return _stationType;
      }
      set {
        // Changing the station identity clears the cached station so that GetStation searches the
        // link again. Setting the same value keeps the cache.
        if (_stationType == null || _stationType != value) {
          _stationCache = null;
          _stationType = value;
        }
      }
    }

    /// <summary>
    /// Gets or sets the master hardware serial number.
    /// </summary>
    /// <value>The master station serial number.</value>
    /// <remarks>
    /// The empty string means there is no master.
    /// <para>
    /// We cannot persist <see cref="UniqueDeviceId"/> because it is a struct
    /// and does not have a default constructor.
    /// </para>
    /// </remarks>
    [XmlAttribute]
    public string StationSerialNumber {
      get {
        return _stationSerialNumber;
      }
      set {
        // This mirrors StationType. A changed serial number drops the cached station.
        if (_stationSerialNumber != value) {
          _stationCache = null;
          _stationSerialNumber = value;
        }
      }
    }

    /// <summary>
    /// Gets or sets the master axis index.
    /// </summary>
    /// <value>The master axis index.</value>
    [XmlAttribute]
    public int MasterAxisIndex {
      get {
        return _masterAxisIndex;
      }
      set {
        if (value < 0)
          throw new ArgumentOutOfRangeException("value", "The index is negative");

        _masterAxisIndex = value;
      }
    }

    /// <summary>
    /// Gets or sets the coupling style.
    /// </summary>
    /// <value>The coupling style.</value>
    [XmlAttribute]
    public CouplingStyle Coupling { get; set; }

    /// <summary>
    /// Gets or sets the position register uri.
    /// </summary>
    /// <value>The position register uri.</value>
    /// <remarks>
    /// This is the uri relative to the master axis.
    /// </remarks>
    [XmlAttribute]
    public string PositionRegister { get; set; }

    /// <summary>
    /// Gets or sets the velocity register uri.
    /// </summary>
    /// <value>The velocity register uri.</value>
    /// <remarks>
    /// This is the uri relative to the master axis.
    /// </remarks>
    [XmlAttribute]
    public string VelocityRegister { get; set; }

    /// <summary>
    /// Gets or sets the acceleration register uri.
    /// </summary>
    /// <value>The acceleration register uri.</value>
    /// <remarks>
    /// This is the uri relative to the master axis.
    /// </remarks>
    [XmlAttribute]
    public string AccelerationRegister { get; set; }

    /// <summary>
    /// Resolves a register address relative to the master station's device. An empty or null
    /// address means the register is not used and yields null without touching the link. Hardware
    /// mismatches are reported as MatchException with MISMATCH_CODE.
    /// </summary>
    ISubscribable GetSubscribable(TamLink parentLink, string relativeAddress, string registerName) {
      ISubscribable result = null;

      if (!string.IsNullOrEmpty(relativeAddress)) {
        var station = GetStation(parentLink);
        if (station == null)
          throw new MatchException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: No TAM station is configured, but the {0} register is specified.", 
              registerName),
            MISMATCH_CODE,
            null,
            parentLink);

        var device = station.Device;
        if (device == null)
          throw new NotSupportedException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: Cannot use master {0} for coupling configuration because it doesn't has a CPU.",
              station.Address));

        Uri remainder;
        try {
          remainder = new Uri(relativeAddress, UriKind.Relative);
        } catch (UriFormatException exception) {
          throw new MatchException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: The {0} register has wrong format.", 
              registerName),
            MISMATCH_CODE,
            null,
            station,
            exception);
        }  
        
        ITamNode node;
        try {
          // The cast assumes the device's register root is a RegisterComponent. Any other type
          // fails with InvalidCastException instead of a MatchException.
          node = ((RegisterComponent)device.Register).FindTamNode(remainder);
        } catch (ArgumentException exception) {
          throw new MatchException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: The {0} register address does not exist.", 
              registerName),
            MISMATCH_CODE,
            null,
            station,
            exception);
        } 
                              
        // The address may exist but name a node that cannot be subscribed to, such as a container.
        // That case is rejected here.
        result = node as ISubscribable;
        if (result == null)
          throw new MatchException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: The {0} register does not address a subscribable instance.", 
              registerName),
            MISMATCH_CODE,
            null,
            station);
      }

      return result;
    }

    /// <summary>
    /// Returns null for a register that is not an IRegisterComponent, including a null register.
    /// The result is stored unescaped, so it reads as plain text in XML and is escaped again when
    /// it is parsed as a relative Uri.
    /// </summary>
    internal static string GetRelativeAddress(ISubscribable register) {
      var component = register as IRegisterComponent;
      return component != null ? Uri.UnescapeDataString(component.RelativeAddress().OriginalString) : null;
    }

    /// <summary>
    /// Finds the master among the link's stations by matching both product name and hardware serial
    /// number. The first match is cached.
    /// </summary>
    internal TamStation GetStation(TamLink parentLink) {
      var station = _stationCache;
      // Resolution is skipped when a station is already cached, or when the type is the default
      // product name or "Illegal", or when there is no serial number. In those cases a null is
      // returned and no MatchException is thrown.
      if (station == null && _stationType != ProductSpec.Default.Name &&
        _stationType != "Illegal" && !string.IsNullOrEmpty(_stationSerialNumber)) {

        // Parse runs only after the serial number is known to be non-empty. A malformed serial
        // number throws from here before the link is searched.
        var masterSerialNumber = UniqueDeviceId.Parse(_stationSerialNumber);
        foreach (TamStation childStation in parentLink) {
          var validSlave =
            childStation.ProductInfo.Name == _stationType &&
            childStation.HardwareSerialNumber == masterSerialNumber;

          if (validSlave) {
            _stationCache = childStation;
            station = _stationCache;
            break;
          }
        }
        // This checks the cache rather than the local variable. Both are set together in the loop,
        // so either check works, but they must stay in step if one is changed.
        if (_stationCache == null)
          throw new MatchException(
            string.Format(
              CultureInfo.InvariantCulture, 
              "Coupling manager: No real TAM station found for configured hardware type {0} and serial number {1}",
              _stationType, 
              _stationSerialNumber),
            MISMATCH_CODE,
            null,
            parentLink);
      }
      return station;
    }

    internal ISubscribable GetPosition(TamLink parentLink) {
      return GetSubscribable(parentLink, PositionRegister, "position");
    }

    internal ISubscribable GetVelocity(TamLink parentLink) {
      return GetSubscribable(parentLink, VelocityRegister, "velocity");
    }

    internal ISubscribable GetAcceleration(TamLink parentLink) {
      return GetSubscribable(parentLink, AccelerationRegister, "acceleration");
    }

    /// <inheritdoc/>
    public override string ToString() {
      return "Configuration";
    }
  }
}
