// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3): the two exceptions it throws.
using System;

namespace Symbol.RFID3
{
    /// <summary>
    /// A call made in a way or at a time the reader does not allow.
    /// </summary>
    public class InvalidUsageException : Exception
    {
        public InvalidUsageException(string info, string vendorMessage) : base(info + ": " + vendorMessage)
        {
            Info = info;
            VendorMessage = vendorMessage;
        }

        public string Info { get; private set; }

        public string VendorMessage { get; private set; }
    }

    /// <summary>
    /// An operation the reader tried and could not carry out.
    /// </summary>
    public class OperationFailureException : Exception
    {
        public OperationFailureException(RFIDResults result, string statusDescription, string vendorMessage)
            : base(statusDescription + ": " + vendorMessage)
        {
            Result = result;
            StatusDescription = statusDescription;
            VendorMessage = vendorMessage;
        }

        public RFIDResults Result { get; private set; }

        public string StatusDescription { get; private set; }

        public string VendorMessage { get; private set; }
    }
}
