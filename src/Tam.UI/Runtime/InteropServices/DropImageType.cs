namespace Melbenex.Runtime.InteropServices
{
    /// <summary>
    /// The image shown with a drop description (the shell's DROPIMAGETYPE). The values of the
    /// drop effects coincide with those of <see cref="System.Windows.Forms.DragDropEffects"/>.
    /// </summary>
    enum DropImageType
    {
        Invalid = -1,
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4,
        Label = 6,
        Warning = 7,
        NoImage = 8
    }
}
