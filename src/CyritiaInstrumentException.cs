/*
 * Exception that carries an instrument error code alongside the usual message and inner exception.
 * It also keeps that code when the exception is serialized and rebuilt.
 */
using System;

namespace ALVOVIK.CYRITIAInstrument
{
    [Serializable()]
    public class CyritiaInstrumentException : System.Exception
    {
        public CyritiaInstrumentException()
        {
        }

        public CyritiaInstrumentException(CyritiaIntf_ErrorType error)
        {
            Error = error;
        }

        public CyritiaInstrumentException(CyritiaIntf_ErrorType error, string message) : base(message)
        {
            Error = error;
        }

        /// <summary>
        /// Error is not set here, so GetErrorType returns the enum's default value for exceptions
        /// built this way.
        /// </summary>
        public CyritiaInstrumentException(string message, Exception inner) : base(message, inner)
        {
        }

        public CyritiaIntf_ErrorType GetErrorType()
        {
            return Error;
        }

        private CyritiaIntf_ErrorType Error;

        #region Serialization
        protected CyritiaInstrumentException(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Reads back the byte written by GetObjectData under the same "Error" key.
            Error = (CyritiaIntf_ErrorType)info.GetByte("Error");
        }

        public override void GetObjectData(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored as a byte, so the key and type must stay matched with the deserializing
            // constructor.
            info.AddValue("Error", (byte)Error);
        }
        #endregion
    }
}
