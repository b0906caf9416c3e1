namespace Melbenex.Tam.UI.Native
{
    /// <summary>
    ///     Some defined common control messages.
    /// </summary>
    enum CommonControlMessage
    {
        /// <summary>
        ///     All common control message numbers are greater than this value.
        /// </summary>
        First = 8192,

        /// <summary>
        ///     Sets the control's notification message format.
        /// </summary>
        SetUnicodeFormat = 8197,

        /// <summary>
        ///     Gets the control's notification message format.
        /// </summary>
        GetUnicodeFormat = 8198,

        /// <summary>
        ///     Emulates the Microsoft Internet Explorer version used by the control for theming.
        /// </summary>
        SetVersion = 8199,

        /// <summary>
        ///     Retrieves the version number of the control DLL (not the Internet Explorer version).
        /// </summary>
        GetVersion = 8200,

        /// <summary>
        ///     Sets the visual style engine applied to a control.
        /// </summary>
        SetWindowTheme = 8203,

        /// <summary>
        ///     Notifies a control of changes in the system's DPI setting.
        /// </summary>
        DpiScale = 8204
    }
}
