using System;

namespace Melbenex {
    internal static class UriExtensions {
        internal static Uri ChangeHost(this Uri address, string newHost) =>
            new Uri(address.GetLeftPart(UriPartial.Scheme) + newHost + "/");
    }
}
