/*
 * Combinable flags: Device | Axis gives 3, and None is 0.
 */
using System;

namespace Melbenex.Tam.UI
{
    [Flags]
    enum DeviceErrorKind
    {
        None = 0,
        Device = 1,
        Axis = 2,
    }
}
