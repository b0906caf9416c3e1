/*
 * Describes one frequency response as an immutable value: the ratio of a numerator variable to a
 * denominator variable, the positions of both in the per-measuring-point data, and how to draw it.
 * Instances can only be built inside the assembly.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Melbenex.Acquisitions;

namespace Melbenex.Bode {
   public class FrequencyResponseInfo {
      internal FrequencyResponseInfo(IVariable numerator, IVariable denominator, int numeratorIndex, int denominatorIndex,
         bool invertSign, string name, Color lineColor, float lineWidth) {
         Numerator = numerator;
         Denominator = denominator;
         NumeratorIndex = numeratorIndex;
         DenominatorIndex = denominatorIndex;
         InvertSign = invertSign;
         Name = name;
         LineColor = lineColor;
         LineWidth = lineWidth;
      }

      /// <summary>
      /// Gets the numerator variable.
      /// </summary>
      public IVariable Numerator { get; }

      /// <summary>
      /// Gets the denominator variable.
      /// </summary>
      /// <value>The denominator.</value>
      public IVariable Denominator { get; }

      /// <summary>
      /// Acquisition.ComputeBodePoints divides the complex amplitude at NumeratorIndex by the one
      /// at DenominatorIndex to get this response's point at the current frequency.
      /// </summary>
      public int NumeratorIndex { get; }

      public int DenominatorIndex { get; }

      public bool InvertSign { get; }

      public string Name { get; }

      public Color LineColor { get; }

      public float LineWidth { get; }
   }
}
