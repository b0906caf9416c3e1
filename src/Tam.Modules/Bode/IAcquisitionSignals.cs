using System.IO;

namespace Melbenex.Bode {

  /// <summary>
  /// Abstracts the container for acquired physical quantity buffers.
  /// </summary>
  public interface IAcquisitionSignals {
    /// <summary>
    /// Gets the buffer of the signal value at the specified index.
    /// </summary>
    /// <param name="signalIndex"></param>
    /// <returns></returns>
    double[] GetSignalBuffers(int signalIndex);
    /// <summary>
    /// Saves the content into a text stream.
    /// </summary>
    /// <param name="writer">The text stream to save to.</param>
    /// <param name="customPrefix">Used as prefix on the first string of every lines.</param>
    void Save(TextWriter writer, string customPrefix);
  }
}
