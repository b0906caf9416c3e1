/*
 * Joins IAcquisition with IDisposable and adds two settable flags.
 */
using System;

namespace Melbenex.Acquisitions
{
    interface IDurableAcquisition : IAcquisition, IDisposable
    {
        bool OmitDisable { get; set; }
        bool OmitDispose { get; set; }
    }
}
