/*
 * Merges two axes that share a parent node into one axis whose axis numbers are both axes' numbers
 * OR-ed together. Each request pairs a request from each underlying axis, both made on the same
 * session.
 */
using System.Diagnostics;

using Melbenex.Tam.Requests;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam {

   /// <summary>
   /// Combines the requests of two axes of the same drive to a single group request.
   /// </summary>
   sealed class CombinedTamAxis : TamAxis {

      readonly TamAxis _axis0;
      readonly TamAxis _axis1;

      /// <summary>
      /// Called from the base constructor argument, so the checks run before the base is built. The
      /// drive comes from the first axis.
      /// </summary>
      static TamDrive AssertAxesAndGetDrive(TamAxis axis1, TamAxis axis2) {
         Trace.Assert(axis1 != null);
         Trace.Assert(axis2 != null);
         Trace.Assert(axis1.ParentNode == axis2.ParentNode);
         return (TamDrive)axis1.Drive;
      }

      internal CombinedTamAxis(TamAxis axis0, TamAxis axis1)
         : base(AssertAxesAndGetDrive(axis0, axis1), axis0.AxisNumbers | axis1.AxisNumbers) {
         _axis0 = axis0;
         _axis1 = axis1;
      }

      internal override TamRequest CreateRequest(ITimedSession session) {
         return new CombinedTamRequest(
            _axis0.CreateRequest(session),
            _axis1.CreateRequest(session));
      }
   }

}
