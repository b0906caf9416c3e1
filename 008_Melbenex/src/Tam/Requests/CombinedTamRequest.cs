/*
 * Defines a request subtype with only a private constructor that passes the owner to the base
 * class.
 */
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    sealed internal class CombinedTamRequest : TamRequest
    {
        CombinedTamRequest(DeviceStateObserver owner) : base(owner)
        {
        }
    }
}
