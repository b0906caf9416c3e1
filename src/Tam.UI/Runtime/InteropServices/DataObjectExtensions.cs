using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// Sets the description that the shell shows beside the drag image.
    /// </summary>
    static class DataObjectExtensions
    {
        /// <summary>
        /// The clipboard format the shell reads the DROPDESCRIPTION from.
        /// </summary>
        const string DropDescriptionFormat = "DropDescription";

        /// <summary>
        /// Stores a drop description in the data object. The data goes out as a stream, which the
        /// data object hands to the shell as the raw DROPDESCRIPTION structure.
        /// </summary>
        /// <param name="dataObject">The dragged data.</param>
        /// <param name="type">The image to show.</param>
        /// <param name="message">The text; "%1" is replaced by <paramref name="insert"/>.</param>
        /// <param name="insert">The text to insert into <paramref name="message"/>.</param>
        public static void SetDropDescription(this IDataObject dataObject, DropImageType type, string message = null, string insert = null)
        {
            var description = new DropDescription
            {
                type = (int)type,
                szMessage = message,
                szInsert = insert,
            };
            var size = Marshal.SizeOf(typeof(DropDescription));
            var buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(description, buffer, false);
                var bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                dataObject.SetData(DropDescriptionFormat, new MemoryStream(bytes));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
