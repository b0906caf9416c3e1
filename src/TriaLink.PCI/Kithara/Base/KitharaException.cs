/*
 * Carries a native Kithara error code, the name of the native function that returned it, an
 * optional comment, and the error text the native library supplies for that code. Every
 * constructor fetches that text at construction time through KS_getErrorString, using the given
 * language or language 0. Message combines these into one line, and Category and Code derive
 * masked views of the error id. Fields that are not passed in default to ErrorCode.Unknown and the
 * UNKNOWN function name.
 */
using System;
using System.Text;

namespace Melbenex.Kithara.Base
{
    /// <summary>
    /// Exception class for Kithara 
    /// </summary>
    ///
    [Serializable]
    public sealed class KitharaException : System.Exception
    {
        public const string UNKNOWN_FUNCTION_NAME = "UNKNOWN"; 

        private ErrorCode errorId;
        private string functionName;    //saving name of failing function
        private string comment;
        /// <summary>
        /// Filled once at construction from the native library, so the text reflects the error id
        /// at that time, not any later value set through ErrorId.
        /// </summary>
        private string errorString;


        #region construction
        /// <summary>
        /// Even this constructor calls into the native library to fetch the text for
        /// ErrorCode.Unknown.
        /// </summary>
        public KitharaException()
        {
            errorId = ErrorCode.Unknown;
            functionName = UNKNOWN_FUNCTION_NAME;
            errorString = getErrorString((uint)errorId,0);
        }

        public KitharaException(string message)
            : base(message)
        {
            errorId = ErrorCode.Unknown;
            functionName = UNKNOWN_FUNCTION_NAME;     
            comment = message;
            errorString = getErrorString((uint)errorId, 0);
       }

        public KitharaException(string message, System.Exception innerException)
            : base(message, innerException)
        {
            errorId = ErrorCode.Unknown;
            functionName = UNKNOWN_FUNCTION_NAME;
            comment = message;
            // Only this constructor catches DllNotFoundException from the lookup, which lets
            // KitharaDriver report a missing native library without a second failure.
            try
            {
                errorString = getErrorString((uint)errorId, 0);
            }
            catch (DllNotFoundException)
            {
                errorString = "The Kithara driver seems not to be installed correctly";
            }
       }

        /// <summary>
        /// Only the base exception data is restored; GetObjectData stores nothing extra, so a
        /// deserialized instance reports ErrorCode.Unknown, the UNKNOWN function name and no
        /// comment.
        /// </summary>
        private KitharaException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            errorId = ErrorCode.Unknown;
            functionName = UNKNOWN_FUNCTION_NAME;
            errorString = getErrorString((uint)errorId, 0);
        }

        /// <summary>
        /// The comment becomes both the base message and the suffix appended by Message.
        /// </summary>
        public KitharaException(ErrorCode errorId, string functionName, uint languageId, string comment)
            : base(comment)
		{
			this.errorId = errorId;
            this.functionName = functionName;
            this.comment = comment;
            errorString = getErrorString((uint) errorId, languageId);                    			
		}

        /// <summary>
        /// Without a comment, Message ends after the native error text.
        /// </summary>
        public KitharaException(ErrorCode errorId, string functionName, uint languageId)
        {
            this.errorId = errorId;
            this.functionName = functionName;
            errorString = getErrorString((uint)errorId, languageId);			
        }

        public KitharaException(ErrorCode errorId, string functionName)
        {
            this.errorId = errorId;
            this.functionName = functionName;
            errorString = getErrorString((uint)errorId, 0);			
        }

        /// <summary>
        /// Adds nothing to the base data, so errorId, functionName, comment and errorString are not
        /// serialized.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
        #endregion

        /// <summary>
        /// function which gets the exceptions information as a string
        /// </summary>
        public override string Message
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("ERROR 0x{0:X} in {1}: {2}", errorId, functionName, errorString);
                // A null comment leaves off the " - " separator entirely.
                if (comment != null)
                    sb.Append(" - ").Append(comment);
                return  sb.ToString();
            }
        }

        #region properties
        /// <summary>
        /// Get or Sets the API unique error identifier.
        /// </summary>
        public ErrorCode ErrorId
        {
            get { return errorId; }
            set { errorId = value; }
        }
        /// <summary>
        /// Gets the API error category identifier of this error.
        /// </summary>
        public ErrorCategory Category
        {
            // Keeps bits 24 to 29; for example an error id of 0xC5012345 gives category
            // 0x05000000.
            get { return (ErrorCategory)((uint)errorId & 0b00111111000000000000000000000000); }
        }

        /// <summary>
        /// Gets the API unique error identifier without API or error category identifier.
        /// </summary>
        public ErrorCode Code
        {
            // Keeps bits 16 to 29 and clears the top two and the low sixteen bits; for example
            // 0xC5012345 becomes 0x05010000.
            get { return errorId & (ErrorCode)0x3FFF0000u; }
        }
        /// <summary>
        /// Gets or sets the name of the failing function.
        /// </summary>
        public string FunctionName
        {
            get { return functionName; }
            set { functionName = value; }
        }
        /// <summary>
        /// Gets the error string of this error.
        /// </summary>
        public string ErrorString
        {
            get { return errorString; }
        }
        #endregion

        #region static methods
        #region P/Invoke
        /// <summary>
        /// Ignores the native result and reads the returned pointer as a null-terminated 8-bit
        /// string.
        /// </summary>
        unsafe private static string getErrorString(uint error, uint languageId)
        {
            IntPtr tempBuffer;
            NativeMethods.KS_getErrorString(error, out tempBuffer, languageId);

            return new string((sbyte*)tempBuffer.ToPointer());
        }
        #endregion
        #endregion
    }
}
