using System;
using System.IO;

namespace Melbenex.TriaLink.Adapter.Usb
{
    /// <summary>
    /// Locates the USB monitor firmware (an Intel hex RAM image) of a product beside this library.
    /// </summary>
    internal sealed class MonitorFile : IDisposable
    {
        /// <summary>The extension of a RAM image that the FX2 loads into its external RAM.</summary>
        private const string Extension = ".hex";

        /// <param name="monitorName">The product name of the monitor, as the firmware database gives it.</param>
        public MonitorFile(string monitorName)
        {
            if (monitorName == null) throw new ArgumentNullException(nameof(monitorName));
            var path = Path.Combine(Path.GetDirectoryName(typeof(MonitorFile).Assembly.Location), monitorName + Extension);
            Location = File.Exists(path) ? path : null;
        }

        /// <summary>The full path of the firmware file, or <c>null</c> when there is none.</summary>
        public string Location { get; private set; }

        public void Dispose()
        {
            Location = null;
        }
    }
}
