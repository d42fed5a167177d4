/*
 * Extends ModuleLoadException with a second, nested exception that followed the primary one held
 * in InnerException. ToString renders both inside labelled start and end blocks. Serialization
 * round-trips the nested exception under the key "NestedException", which GetObjectData writes and
 * the protected constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using System.Security;


namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception m_NestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            string str1;
            Type type = typeof(Exception);
            str1 = "NestedException";
            // The key and declared type must match those used in GetObjectData, or GetValue cannot
            // find the entry and deserialization throws.
            NestedException = (Exception)info.GetValue(str1, type);
            GC.KeepAlive(this);
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return this.m_NestedException;
            }
            set
            {
                this.m_NestedException = value;
            }
        }

        /// <summary>
        /// A null InnerException, NestedException or Message becomes an empty string, so the format
        /// never sees null; for example, with no inner exception the primary block prints empty.
        /// </summary>
        public override string ToString()
        {
            string str1;
            string str2;
            if (this.InnerException != null)
            {
                str2 = this.InnerException.ToString();
            }
            else
            {
                str2 = string.Empty;
            }
            if (this.NestedException != null)
            {
                str1 = this.NestedException.ToString();
            }
            else
            {
                str1 = string.Empty;
            }
            // The placeholders take the runtime type, the message, the inner text and the nested
            // text, in that order.
            object[] args = new object[] { base.GetType(), (this.Message != null) ? this.Message : string.Empty, (str2 != null) ? str2 : string.Empty, (str1 != null) ? str1 : string.Empty };
            string str = string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", args);
            GC.KeepAlive(this);
            return str;
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, so the standard exception fields are stored alongside
            // the added nested entry.
            base.GetObjectData(info, context);
            string str1;
            Type type = typeof(Exception);
            Exception nestedException = this.NestedException;
            str1 = "NestedException";
            info.AddValue(str1, nestedException, type);
            GC.KeepAlive(this);
        }
    }
}
