using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.Net;

namespace SessionOne
{
   /// <summary>
    /// Received Message and endpoint as arguments.
    /// </summary>
    internal class MessageEventArgs : EventArgs
    {
        #region fields
        /// <summary>
        /// Received Message
        /// </summary>
        internal Message m_Message;

        /// <summary>
        /// Message sender's network access point
        /// </summary>
        internal EndPoint m_EndPoint;
        #endregion

        /// <summary>
        /// Creates context information from message and endpoint
        /// </summary>
        /// <param name="message">Received Message</param>
        /// <param name="endPoint">Message sender's network access point</param>
        internal MessageEventArgs(Message message, EndPoint endPoint)
        {
            m_Message = message;
            m_EndPoint = endPoint;
        }
    }
}
