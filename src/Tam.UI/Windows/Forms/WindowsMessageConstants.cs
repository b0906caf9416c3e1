namespace Melbenex.Windows.Forms {
    /// <summary>
    /// Windows messages enum.
    /// </summary>
    static class WindowsMessageConstants {
        /// <summary>
        /// Posted when the user moves the mouse.
        /// </summary>
        public const uint WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// Sent when the cursor is in an inactive window and the user presses a mouse button. The parent window receives this message only if the child window passes it to the DefWindowProc function.
        /// </summary>
        /// <remarks>
        /// For more information, see the following Remarks section.
        /// </remarks>
        public const uint WM_MOUSEACTIVATE = 0x0021;
        /// <summary>
        /// Return values for WM_MOUSEACTIVATE; the EAT variants also discard the mouse message.
        /// </summary>
        public const uint MA_ACTIVATE = 1;
        public const uint MA_ACTIVATEANDEAT = 2;
        /// <summary>
        /// NOACTIVATE lets a click reach the window without activating it.
        /// </summary>
        public const uint MA_NOACTIVATE = 3;
        public const uint MA_NOACTIVATEANDEAT = 4;
    }
}
