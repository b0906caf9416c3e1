/*
 * Opens the native Kithara driver when constructed, closes it when disposed, and exposes driver
 * queries (version, name, PCI bus) and a few native services as managed members. Every native call
 * returns an ErrorCode, and any value other than Ok is turned into a KitharaException carrying the
 * native function name. Errors raised after construction are looked up in the instance's
 * LanguageId, while the open step always uses the default language. The PciBus wrapper is created
 * on first access and shares this driver's lifetime, being disposed before the driver is closed.
 */
using System;
using System.Globalization;
using IoData = Melbenex.Kithara;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melbenex.Kithara.IoPort.Pci;

namespace Melbenex.Kithara.Base
{
    /// <summary>
    /// Wrapper for the native Kithara driver interface.
    /// </summary>
    public sealed class KitharaDriver : System.ComponentModel.Component
    {        
        internal const uint OK = 0;
        public const uint DEFAULT_LANGUAGE_ID = 0;
        private const uint KSCONFIG_DRIVER_NAME = 1;
        public const uint MILLISECOND = 10 * 1000;
        /// <summary>
        /// Language used to look up the text of errors thrown by instance members; it can be
        /// changed at any time through LanguageId.
        /// </summary>
        private uint languageId  = DEFAULT_LANGUAGE_ID;
        private bool disposed;

        /// <summary>
        /// Stays null until PciBusInstance is first read, so Dispose only disposes a bus that was
        /// actually created.
        /// </summary>
        private PciBus pciBus;
        
        #region construction
        /// <summary>
        /// The language is stored before the driver is opened, and the component is added to the
        /// container only after init succeeds, so a failed open never leaves the instance
        /// registered.
        /// </summary>
        public KitharaDriver(IContainer container, string customerNumber, uint languageId)
        {        
            this.languageId = languageId;
            init(customerNumber);

            if (container != null)
            {
                container.Add(this);
            }
        }

        public KitharaDriver(IContainer container, string customerNumber)
            : this(container, customerNumber, DEFAULT_LANGUAGE_ID)
        { }

        public KitharaDriver(string customerNumber)
            : this(null, customerNumber)
        { }
        
        /// <summary>
        /// Static, so it cannot see the instance language and reports a failed open with
        /// DEFAULT_LANGUAGE_ID.
        /// </summary>
        private static void init(string customerNumber)
        {
            try
            {
                ErrorCode result = NativeMethods.KS_openDriver(customerNumber);
                if (result != ErrorCode.Ok)
                    throw new KitharaException(result, "KS_openDriver", DEFAULT_LANGUAGE_ID, "Maybe incorrect customer number?");
            }
            catch (System.DllNotFoundException ex) // redirect native exception to managed one
            {
                // A missing native library is rethrown through the message-and-inner-exception
                // constructor, which tolerates the library being absent while it builds its error
                // text.
                throw new KitharaException("Failed to initialize the Kithara driver.", ex);
            }
        }

        /// <summary>
        /// Runs its body once: disposed is set in the finally block, so even if disposing the bus
        /// or closing the driver throws, a later call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    // The PciBus is managed state, so it is disposed only on an explicit Dispose
                    // and not from a finalizer, and before the driver it uses is closed.
                    if (disposing && pciBus != null) pciBus.Dispose();

                    try
                    {
                        // A missing native library is ignored here so that disposing never fails
                        // for that reason.
                        NativeMethods.KS_closeDriver();
                    }
                    catch (System.DllNotFoundException) { }

                }
                finally
                {
                    disposed = true;
                }
            }
        }
        #endregion

        #region properties
        public uint LanguageId
        {
            get { return languageId; }
            set { languageId = value; }
        }

        public int VersionId
        {
            get
            {
                IntPtr version;

                ErrorCode result = NativeMethods.KS_getDriverVersion(out version);
                if (result != ErrorCode.Ok)
                    throw new KitharaException(result, "KS_getDriverVersion", this.languageId, "Unable to get driver version");

                // On a 64-bit process ToInt32 throws OverflowException if the returned value does
                // not fit in an int.
                return version.ToInt32();
            }
        }

        /// <summary>
        /// Get the version of the driver.
        /// </summary>
        public string Version
        {
            get
            {
                int version = VersionId;
                // Splits VersionId into a hex major nibble, a hex minor byte and a suffix letter
                // from the low nibble; for example 0x1234 gives major 1, minor 0x23 and index 4,
                // which is 'd', so the result is "1.23d", while a low nibble of 0 yields a
                // trailing space.
                return string.Format(CultureInfo.InvariantCulture,
                    "{0:x}.{1:x}{2}",
                    (version >> 12) & 0xf,
                    (version >> 4) & 0xff,
                    " abcdefghijklmno"[version & 0x000f]);
            }
        }

        public string Name
        {
            get
            {
                return this.GetDriverConfigString("", KSCONFIG_DRIVER_NAME);
            }
        }

        /// <summary>
        /// Passes this driver to the PciBus constructor and caches the result for all later reads.
        /// </summary>
        public PciBus PciBusInstance
        {
            get
            {
                if (pciBus == null)
                {
                    /* 
                        * We create the PciBus instance lazily to allow multiple and repeated closings and reopenings of this driver.
                        * If we create this instance already when KitharaDriver is initialized, then we need to fail if NodeMapper fails.
                        * In this case we are not flexible enough
                        */
                    pciBus = new PciBus(this);
                }
                return pciBus;
            }
        }
        #endregion

        /// <summary>
        /// Registers the message for the code under the given language, but a failure here is
        /// reported using the instance's LanguageId.
        /// </summary>
        public void AddErrorString(ErrorCode code, uint languageId, string message)
        {
            ErrorCode result = NativeMethods.KS_addErrorString((uint)code, message, languageId);
            if (result != ErrorCode.Ok)
                throw new KitharaException(result, "KS_addErrorString", this.languageId);
        }

        /***************************************************************
        * METHOD:  KS_getDriverConfig
        ***************************************************************/
        private string GetDriverConfigString(string service, uint configType)
        {
            // Native code writes the value into a 32-byte unmanaged buffer; the using block frees
            // it even when the call fails and an exception is thrown.
            using (NativeBuffer errorBuffer = new NativeBuffer(32))
            {
                ErrorCode result = NativeMethods.KS_getDriverConfig(service, configType, errorBuffer.Buffer);
                if (result != ErrorCode.Ok)
                    throw new KitharaException(result, "KS_getDriverConfig", this.languageId, "Unable to get driver configuration");

                // Reads the buffer as a null-terminated 8-bit string.
                return errorBuffer.asString();
            }
        }

        /// <summary>
        /// Both values are passed to KS_beep unchanged.
        /// </summary>
        public void Beep(uint frequency, uint duration)
        {
            ErrorCode result = NativeMethods.KS_beep(frequency, duration);
            if (result != ErrorCode.Ok)
                throw new KitharaException(result, "KS_beep", this.languageId);
        }

        /// <summary>
        /// Same pattern as Beep: the arguments go straight to the native call and a non-Ok result
        /// throws.
        /// </summary>
        public void LogMessage(uint messageType, string message)
        {
            ErrorCode result = NativeMethods.KS_logMessage(messageType, message);
            if (result != ErrorCode.Ok)
                throw new KitharaException(result, "KS_logMessage", this.languageId);
        }
    }
}
