/*
 * Writes trace output to a file through a CircularStream whose size is limited by a quota taken
 * from the listener's maxFileSize attribute. Every write first checks the quota, and when the
 * stream reports it is over quota the writer is flushed and the stream is told to switch files.
 * The _lineStarted flag ties Write and WriteLine together, so a line gets one quota check and one
 * optional timestamp however many pieces it is written in. TraceEvent splits messages into lines
 * and prefixes each with its severity before they reach that path.
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Melbenex.Diagnostics {

    internal class CircularFileTraceListener : TextWriterTraceListener {
        private static readonly string[] newLineSplitter = new[] { System.Environment.NewLine };
        internal const long DefaultMaxQuota = 10000000L;
        public const string DefaultTraceFile = "trace.log";
        public const string FileQuotaAttribute = "maxFileSize";

        private CircularStream _stream;
        private bool _maxQuotaInitialized;
        private bool _lineStarted;

        public CircularFileTraceListener(string file) {
            InitializeInternal(file);
        }

        public CircularFileTraceListener()
            : this(DefaultTraceFile) {
        }

        /// <summary>
        /// Parsed with int.Parse, so values beyond the int range fall back to the default. For
        /// example, a missing, non-numeric, "0" or negative attribute all yield DefaultMaxQuota,
        /// while "5000" yields 5000.
        /// </summary>
        internal long MaxQuotaSize {
            get {
                long maxFileSize = 0;
                string maxFileSizeAttribute = Attributes[FileQuotaAttribute];
                if (maxFileSizeAttribute == null) {
                    maxFileSize = DefaultMaxQuota;
                } else {
                    try {
                        maxFileSize = int.Parse(maxFileSizeAttribute, CultureInfo.InvariantCulture);
                    } catch (System.FormatException) {
                        maxFileSize = DefaultMaxQuota;
                    } catch (System.OverflowException) {
                        maxFileSize = DefaultMaxQuota;
                    }
                }
                // If MaxFileSize is 0 or less, we default back to our default max quota.
                // A circular quota less than or equal 0 could be a mistake.
                if (maxFileSize <= 0) {
                    maxFileSize = CircularFileTraceListener.DefaultMaxQuota;
                }
                
                return maxFileSize;
            }
        }

        private void SetStreamQuota() {
            // Half of the configured size is handed to the stream, with a floor of 1; for example,
            // 5000 gives 2500 and 1 gives Max(1, 0) = 1.
            _stream.MaxQuotaSize = System.Math.Max(1, this.MaxQuotaSize / 2);
        }

        private void DetermineOverQuota() {
            // The quota is set again on the first write, so a maxFileSize attribute that was
            // present by then is applied and not just the one seen in the constructor.
            if (!_maxQuotaInitialized) {
                SetStreamQuota();
                _maxQuotaInitialized = true;
            }
            if (_stream.IsOverQuota) {
                // Flushing first pushes buffered text into the current file before the stream
                // switches.
                Flush();
                _stream.SwitchFiles();
            }
        }

        private void WriteDate(TraceEventCache eventCache) {
            // When enabled, writes a tab, the time to hundredths of a second, and another tab. The
            // time comes from the event cache converted to local time, or from the current time
            // when the cache is null.
            if ((TraceOutputOptions & TraceOptions.DateTime) == TraceOptions.DateTime) {
                System.DateTime dateTime = (eventCache == null) ? System.DateTime.Now : eventCache.DateTime.ToLocalTime();
                Write("\t" + dateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss'.'ff", CultureInfo.InvariantCulture));
                Write("\t");
            }
        }

        private void WriteLine(TraceEventCache eventCache, string message) {
            // Only the first piece of a line does the quota check and the date; clearing the flag
            // afterwards makes the next write start a new line.
            if (!_lineStarted) {
                DetermineOverQuota();
                _lineStarted = true;
                WriteDate(eventCache);
            }
            base.WriteLine(message);
            _lineStarted = false;
        }

        private void InitializeInternal(string file) {
            CircularStream newStream = new CircularStream(file);
            // The new stream is published before the old one is disposed, so _stream never refers
            // to a disposed stream.
            CircularStream oldStream = Interlocked.Exchange(ref _stream, newStream);
            if (oldStream != null) {
                oldStream.Dispose();
            }
            SetStreamQuota();
            this.Writer = new StreamWriter(newStream);
        }

        /// <summary>
        /// Initializes the stream to the file specified by the
        /// <see cref="P:TextWriterTraceListener.Writer"/> property.
        /// </summary>
        /// <param name="file">The file that the trace should write to.</param>
        /// <exception cref="IOException">The specified file could not be opened for
        /// write access.</exception>
        /// <exception cref="System.ArgumentNullException">If the specified file is null.</exception>
        protected void Initialize(string file) {
            // Re-initializes only for a different file name; the flush sends pending text to the
            // old file before its stream is disposed.
            if (file != _stream.File) {
                Flush();
                InitializeInternal(file);
            }
        }

        protected override string[] GetSupportedAttributes() {
            return new[] { FileQuotaAttribute };
        }

        public override void Write(string message) {
            if (!_lineStarted) {
                DetermineOverQuota();
                _lineStarted = true;
                WriteDate(new TraceEventCache());
            }
            base.Write(message);
        }

        public override void WriteLine(string message) {
            WriteLine(new TraceEventCache(), message);
        }

        /// <summary>
        /// Writes trace information, a data object and event information to the listener specific output.
        /// </summary>
        /// <param name="eventCache">The context information provided by <see cref="TraceSource"/>.</param>
        /// <param name="source">The trace source name.</param>
        /// <param name="eventType">The type of event.</param>
        /// <param name="id">The id of the event.</param>
        /// <param name="message">A message to write.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
            // Critical events are labelled "Fatal: ", and any type not listed gets "Info: ". For
            // example, an Error message "a", blank line, "b" is split on Environment.NewLine with
            // empty entries dropped and writes "Error: a" and "Error: b" as two lines.
            if ((Filter == null) || Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null)) {
                if (message != null) {
                    string messagePrefix;
                    switch (eventType) {
                    case TraceEventType.Critical:
                        messagePrefix = "Fatal: ";
                        break;
                    case TraceEventType.Verbose:
                        messagePrefix = "Verbose: ";
                        break;
                    case TraceEventType.Warning:
                        messagePrefix = "Warning: ";
                        break;
                    case TraceEventType.Error:
                        messagePrefix = "Error: ";
                        break;
                    default:
                        messagePrefix = "Info: ";
                        break;
                    }
                    foreach (var line in message.Split(newLineSplitter, System.StringSplitOptions.RemoveEmptyEntries))
                        WriteLine(messagePrefix + line);
                }
            }
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) {
            // With null args, the format string is written as it is, so braces in it are not
            // treated as placeholders.
            if (args != null) {
                TraceEvent(eventCache, source, eventType, id, string.Format(CultureInfo.InvariantCulture, format, args));
            } else {
                TraceEvent(eventCache, source, eventType, id, format);
            }
        }
    }
}
