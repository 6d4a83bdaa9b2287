using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SessionOne
{
    /// <summary>
    /// Sends a discovery probe over UDP from every qualifying local address and raises
    /// ProbeResponseRceived for each reply received on the port the probe went out from. Instances
    /// come only from sendProbeMessage, and Dispose ends the receive loop.
    /// </summary>
    class probeListener : IDisposable
    {
        public event EventHandler<MessageEventArgs> ProbeResponseRceived;

        bool m_Disposed;

        UdpClient m_ProbeReceiver;   
          
        //
        //FUNCTION: probeListener (Private constructor)
        //
        //PURPOSE: Populate member variables the default constructor of the class.
        //          It creates a UDP client and starts receiving probe response messages asynchronously.
        //INPUT: port - probe port where probe response messages will be received
        // 
        //
        private probeListener(int port)
        {
            try
            {
                // This bind takes the port the senders in sendProbeMessage used, so it has to
                // follow their Close.
                m_ProbeReceiver = new UdpClient(port);
                m_Disposed = false;
                // Starts the receive loop; probeResponseCallBack re-arms it after each datagram.
                m_ProbeReceiver.BeginReceive(new AsyncCallback(probeResponseCallBack), null);           
            }
            catch (SocketException se)
            {
                ErrorLogs.WriteErrorLog(se);
                // Callers see only this generic message, while the socket details go to the error
                // log.
                throw new Exception("Discovery Opration failed: Try again");
            }
            catch (Exception e)
            {
                // Other failures are logged but not rethrown, so construction still completes.
                ErrorLogs.WriteErrorLog(e);
            }
        }

        //
        //FUNCTION: createProbeMessage 
        //
        //PURPOSE: The method creates a probe message based on the input parameter probeUUID
        //INPUT: probeUUID - Is one of the part of the message, which is used to uniquely identify the send probe message
        //
        //
        internal static string createProbeMessage(string probeUUID)
        {
            // An empty string returned here signals failure, and sendProbeMessage rejects it.
            string probeMessage = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProbeEnvelope));
                ProbeEnvelope probeEnvelope = new ProbeEnvelope();
                ProbeEnvelopeBody body = new ProbeEnvelopeBody();
                ProbeEnvelopeHeader probeHeader = new ProbeEnvelopeHeader();

                probeHeader.Action = ActionConstants.ProbeAction;
                probeHeader.MessageID = probeUUID;
                probeHeader.To = NamesapceConstants.ProbeDestination;

                Probe probe = new Probe();
                probe.Types = "rdmpdev:ISO24791-3";
                probe.Scopes = Constants.DeviceScope;

                body.Probe = probe;
                // The header must precede the body, matching SOAP envelope order.
                probeEnvelope.Items = new object[2];
                probeEnvelope.Items[0] = probeHeader;
                probeEnvelope.Items[1] = body;

                //serialize to UTF-8 bytes, the encoding the XML declaration then names
                MemoryStream probeStream = new MemoryStream();
                
                //Register a Namespace & set the namespace prefixes which changes the way the Xmlserializer  deserilaize the output 
                XmlSerializerNamespaces qNs = new XmlSerializerNamespaces();
                // These fix the prefix written for each namespace in the serialized envelope.
                qNs.Add("rdmpdev", NamesapceConstants.RdmpNmaespace);
                qNs.Add("wsa", NamesapceConstants.AddressNamespace);
                qNs.Add("soap", NamesapceConstants.SoapNamespace);
                qNs.Add("wsd", NamesapceConstants.DiscoveryNamespace);

                //XML writer to the byte stream
                XmlTextWriter xmlWriter = new XmlTextWriter(probeStream, new UTF8Encoding(false));
                
                //Serialize Message with the registered XMLSerializerNamespaces
                xmlSerializer.Serialize(xmlWriter, probeEnvelope, qNs);
                // Closing flushes buffered output into probeStream; calling ToArray before this
                // could return a truncated document.
                xmlWriter.Close();
                probeMessage = Encoding.UTF8.GetString(probeStream.ToArray());
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
            return probeMessage;           
        }
        
        //
        //FUNCTION: sendProbeMessage 
        //
        //PURPOSE: This method send probe message.
        //INPUT: probeUUID - Is one of the part of the message, which is used to uniquely identify the send probe message
        //       ipAddress - ipAddress of the udpclient to which the probe message has to be send
        //       localPort - local port from which the probe message is sent
        //
        //
        internal static probeListener sendProbeMessage(string probeUUID, string ipAddress, uint localPort)
        {
             probeListener listener = null;
            IPEndPoint sendIPEndPoint = null;
            UdpClient sender = null;
            try
            {
                string probeMessage = createProbeMessage(probeUUID);
                if (string.IsNullOrEmpty(probeMessage))
                {
                    throw (new Exception("Probe Message is not created"));
                }


                byte[] probeBytes = Encoding.ASCII.GetBytes(probeMessage.ToString());

                ArrayList ipAddresses = new ArrayList();
                
                //Nic is the active network card installed in your machine
                foreach (NetworkInterface Nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interfaces that are up, multicast-capable and Ethernet qualify, and
                    // their IPv6 addresses are skipped.
                    if (Nic.OperationalStatus == OperationalStatus.Up)
                        if (Nic.SupportsMulticast)
                           if (Nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                                //checking the connection type Ethernet
                                foreach (UnicastIPAddressInformation UnicastIPAddresses in Nic.GetIPProperties().UnicastAddresses)
                                {
                                    if (UnicastIPAddresses.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
                                        ipAddresses.Add(UnicastIPAddresses.Address);
                                }
                }

                if (ipAddresses.Count <= 0)
                {
                    throw (new Exception("No supporting network found "));
                }

		       //Create a send socket for each Ipaddress on machine
		         //so, that the probe is sent from all the source IP addresses.

                foreach (IPAddress ipaddress in ipAddresses)
                {
                    // With localPort 0 the first bind gets an ephemeral port from the system.
                    sender = new UdpClient(new IPEndPoint(ipaddress, (int)localPort)); ;

                    // Connect sets the default destination, so Send needs no endpoint.
                    sender.Connect(ipAddress, Constants.MulticastPort); 

                    sendIPEndPoint = sender.Client.LocalEndPoint as IPEndPoint;
                    // The other senders take the port this one got, which the listener binds.
                    localPort = (uint)sendIPEndPoint.Port;
                    sender.Send(probeBytes, probeBytes.Length);

                    // Closing frees the port before the next sender or the listener binds it.
                    sender.Close();
                }

                //create the probe listener
                listener = new probeListener(sendIPEndPoint.Port);

            }
            catch (SocketException se)
            {
                ErrorLogs.WriteErrorLog(se);
                // Any socket failure surfaces as this one message, with the details logged.
                throw (new Exception("Network doesnot support discovery operation"));
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
                // Rethrowing keeps the original exception, including the no-message and no-network
                // cases above.
                throw;
            }
            finally
            {
                if (sender != null)
                {
                    sender.Close();
                }
            }
            return listener;
        }

        //
        //FUNCTION: probeResponseCallBack 
        //
        //PURPOSE: This method is call-backed, when UDP client recieved the response for the 
        //         probe message.processProbeResponse method process the response message
        //
        //
        private void probeResponseCallBack(IAsyncResult result)
        {
            // After Dispose the pending receive still completes once, and returning here skips
            // EndReceive on the closed socket.
            if (m_Disposed)
            {
                return; //suppresses exception                
            }
            IPEndPoint receivedIPEndPoint = null;

            try
            {
                // receivedIPEndPoint is filled with the sender of the datagram.
                Byte[] receiveBytes = m_ProbeReceiver.EndReceive(result, ref receivedIPEndPoint);
               //process the message
                processProbeResponse(receivedIPEndPoint, receiveBytes);
            }
            catch (SocketException se)
            {
                ErrorLogs.WriteErrorLog(se);
                return; //the socket was closed, expected if disposing application 

            }
            catch (ObjectDisposedException)
            {
                // Dispose can close the socket between the flag check and EndReceive.
                return; //the socket was closed, expected
            }
            // This check is repeated because Dispose may have run while the response was
            // processed.
            if (m_Disposed)
                return; //closing app

            //Start listening once again
            m_ProbeReceiver.BeginReceive(new AsyncCallback(probeResponseCallBack), null);
        }


        //
        //FUNCTION: processProbeResponse
        //
        //PURPOSE: This method builds a message from the probe response and raises the probe response event
        //
        //INPUT: endPoint - IP address of the source from which the probe message is received
        //       data - Array of bytes containing probe response message
        // 
        //
        private void processProbeResponse(EndPoint endPoint, Byte[] data)
        {
            try
            {
                // Replies are decoded as ASCII, so bytes above 127 become '?'.
                string probeResponsedata = System.Text.Encoding.ASCII.GetString(data, 0, data.Length);
                StringReader strReader = new StringReader(probeResponsedata);
                XmlTextReader xmlReader = new XmlTextReader(strReader);
                // A reply carrying a DTD throws here, is logged and is dropped.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                // Constants.BufferSize caps how much header data is buffered, and the reply is
                // read as SOAP 1.2 with WS-Addressing August 2004.
                Message msg = Message.CreateMessage(xmlReader, Constants.BufferSize, MessageVersion.Soap12WSAddressingAugust2004);                
                // Handlers run on the receive callback thread, and the next receive starts only
                // after they return.
                OnProbeResponseArrived(new MessageEventArgs(msg, endPoint));                
            }
            catch (Exception ex)
            {
                // Errors are swallowed so that one bad reply does not stop the receive loop.
                ErrorLogs.WriteErrorLog(ex);
            }
        }

        
        //
        //FUNCTION: OnProbeResponseArrived
        //
        //PURPOSE: This method raises the probe response event.
        //
        //INPUT: messageEvent -contains IP Address of the reader and message
        //
        protected void OnProbeResponseArrived(MessageEventArgs messageEvent)
        {
            try
            {
                if (ProbeResponseRceived != null)
                {
                    ProbeResponseRceived(this, messageEvent);
                }
            }
            catch (Exception ex)
            {
                // A throwing handler is logged instead of ending the receive loop.
                ErrorLogs.WriteErrorLog(ex);
            }
        }
        #region IDisposable Members
        //
        //FUNCTION: Dispose
        //
        // PURPOSE: This method is called from client to dispose the resources held by the Socket
        //
        public void Dispose()
        {
            try
            {
                if (!m_Disposed)
                {
                    // Close makes the pending BeginReceive complete, and probeResponseCallBack
                    // handles that through its disposed checks.
                    m_ProbeReceiver.Close();                    
                    // Once this flag is set, later calls do nothing.
                    m_Disposed = true;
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
