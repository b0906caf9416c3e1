using System;
using System.ComponentModel;
using Melbenex.Firmware;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware;

/// <summary>
/// An object that can receive firmware from a downloader.
/// </summary>
///
/// <remarks>
/// <para>Generally, clients are not expected to implement this interface because they are provided by each TAM
/// transport implementation.</para>
/// <para>This interface is part of the TAM API level 2.0.</para>
/// </remarks>
///
/// <devdoc>
/// IMPORTANT: These types must not be declared abstract as required by the
/// <a href="https://msdn.microsoft.com/en-us/library/y1903kx5.aspx">Security Attribute Inheritance Rules</a>.
/// </devdoc>
[Obsolete("Use the new IFlashArea and IProduct APIs.")]
[EditorBrowsable(EditorBrowsableState.Never)]
public interface IUpdatable : ITamNode {
  /// <summary>
  /// Gets ID of the hardware's identification, e.g. encoded ID, speed, version.
  /// </summary>
  /// <remarks>
  /// <para>This property is part of the TAM API level 2.0.</para>
  /// </remarks>
  HardwareIdentification HardwareIdDetails { get; }

  /// <summary>
  /// Gets the hardware's revision, e.g. encoded revision.
  /// </summary>
  /// <remarks>
  /// <para>This property is part of the TAM API level 2.0.</para>
  /// </remarks>
  byte HardwareRevision { get; }

  /// <summary>
  /// Gets ID of the firmware or 0xffffffff if this updatable is a <see cref="TamDevice.Module"/>.
  /// </summary>
  /// <remarks>
  /// <para>This property is part of the TAM API level 2.0.</para>
  /// </remarks>
  uint FirmwareId { get; }

  ///<summary>Gets a preinitialized downloader, given valid <see cref="ITamNode.Tag"/>.</summary>
  FirmwareDownloader FirmwareDownloader { get; }
}
