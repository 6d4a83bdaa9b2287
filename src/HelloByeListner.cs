using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Xml;

namespace SessionOne
{
    /// <summary>
    /// Listens for the Hello and Bye messages that devices send to the discovery multicast group
    /// (and to this host), and raises an event for each one.
    /// </summary>
    class HelloByeListner : IDisposable
    {
        public event EventHandler<MessageEventArgs> HelloByeMessageReceived;

        bool m_Disposed;

        UdpClient m_HelloByeReceiver;

        //
        //FUNCTION: HelloByeListner (constructor)
        //
        //PURPOSE: Binds the discovery port, joins the multicast group and starts receiving
        //         messages asynchronously.
        //
        internal HelloByeListner()
        {
            try
            {
                m_HelloByeReceiver = new UdpClient();
                m_HelloByeReceiver.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                m_HelloByeReceiver.Client.Bind(new IPEndPoint(IPAddress.Any, Constants.MulticastPort));
                m_HelloByeReceiver.JoinMulticastGroup(IPAddress.Parse(Constants.MulticastAddress));
                m_Disposed = false;
                m_HelloByeReceiver.BeginReceive(new AsyncCallback(helloByeCallBack), null);
            }
            catch (SocketException se)
            {
                ErrorLogs.WriteErrorLog(se);
                throw new Exception("Listening for Hello/Bye failed: " + se.Message);
            }
        }

        //
        //FUNCTION: helloByeCallBack
        //
        //PURPOSE: Called when a datagram arrives; processes it and listens again.
        //
        private void helloByeCallBack(IAsyncResult result)
        {
            if (m_Disposed)
            {
                return;
            }
            IPEndPoint receivedIPEndPoint = null;
            try
            {
                Byte[] receiveBytes = m_HelloByeReceiver.EndReceive(result, ref receivedIPEndPoint);
                processMessage(receivedIPEndPoint, receiveBytes);
            }
            catch (SocketException se)
            {
                ErrorLogs.WriteErrorLog(se);
            }
            catch (ObjectDisposedException)
            {
                return; //the socket was closed, expected
            }
            if (m_Disposed)
                return;

            m_HelloByeReceiver.BeginReceive(new AsyncCallback(helloByeCallBack), null);
        }

        //
        //FUNCTION: processMessage
        //
        //PURPOSE: Builds a message from the datagram and raises the Hello/Bye event.
        //
        private void processMessage(EndPoint endPoint, Byte[] data)
        {
            try
            {
                string messageData = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(messageData));
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                Message msg = Message.CreateMessage(xmlReader, Constants.BufferSize, MessageVersion.Soap12WSAddressingAugust2004);
                EventHandler<MessageEventArgs> handler = HelloByeMessageReceived;
                if (handler != null)
                {
                    handler(this, new MessageEventArgs(msg, endPoint));
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                if (!m_Disposed)
                {
                    m_Disposed = true;
                    m_HelloByeReceiver.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }
        #endregion
    }
}
