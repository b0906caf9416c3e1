/*
 * Forwards trace output of one category to a progress dialog as log lines of a fixed event type.
 * Categorized Write calls buffer their text, and the matching categorized WriteLine joins buffer
 * and message behind a tab and sends the line, through BeginInvoke when called off the dialog's
 * thread. Uncategorized writes are dropped, except the indent text that WriteIndent emits through
 * Write(string) while _writingIndent is set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Melbenex.Tam.UI {
    sealed class ProgressDialogTraceListener : TraceListener {
        private readonly ProgressDialog _progressDialog;
        private readonly string _traceCategory;
        private readonly TraceEventType _type;
        private System.Text.StringBuilder _accumulator;
        /// <summary>
        /// True only while WriteIndent runs, letting its indent text through the otherwise ignored
        /// Write(string).
        /// </summary>
        private bool _writingIndent;

        internal ProgressDialogTraceListener(ProgressDialog dialog, string traceCategory, TraceEventType type)
            : base("ProgressDialog") {
            _progressDialog = dialog;
            _traceCategory = traceCategory;
            _type = type;
            NeedIndent = true;
        }

        private void WriteInternal(string message) {
            if (_accumulator == null)
                _accumulator = new System.Text.StringBuilder();
            _accumulator.Append(message);
        }

        private void WriteLineInternal(string message) {
            if (NeedIndent) {
                _writingIndent = true;
                WriteIndent();
                _writingIndent = false;
            }
            NeedIndent = true;
            string composedMessage;
            if (_accumulator != null) {
                // At indent level zero, Write("a", category) then WriteLine("b", category) sends a
                // tab followed by ab.
                composedMessage = "\t" + _accumulator.ToString() + message;
                _accumulator = null;
            } else {
                composedMessage = "\t" + message;
            }
            // BeginInvoke does not wait for the dialog to log the line.
            if (_progressDialog.InvokeRequired)
                _progressDialog.BeginInvoke(new Action<string, TraceEventType>(_progressDialog.Log), composedMessage, _type);
            else
                _progressDialog.Log(composedMessage, _type);
        }

        public override void Write(string message) {
            if (_writingIndent)
                WriteInternal(message);
        }

        public override void Write(string message, string category) {
            if (category == _traceCategory) {
                if (NeedIndent) {
                    _writingIndent = true;
                    WriteIndent();
                    _writingIndent = false;
                }
                WriteInternal(message);
            }
        }

        public override void WriteLine(string message) {
        }

        public override void WriteLine(string message, string category) {
            if (category == _traceCategory)
                WriteLineInternal(message);
        }
    }
}
