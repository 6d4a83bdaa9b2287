/*
 * Holds what is known about one discovered device and fills in the rest over the network. The
 * internal constructor stores the transport address and endpoint reference and derives IPAddress
 * from the address. updateDeviceInfo then resolves HostName by DNS, builds a SOAP metadata request
 * with a fresh message ID, and POSTs it to the transport address. It parses the reply into the
 * manufacturer and model properties only when the reply's RelatesTo matches that ID. Every failure
 * is logged and swallowed, so properties that could not be obtained stay null.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SessionOne
{
    /// <summary>
    /// Device Discovery Information
    /// </summary>
    public class DeviceInfo
    {
        public string EndPointReference
        {
            get;
            internal set;
        }

        public string IPAddress
        {
            get;
            internal set;
        }

        public string HostName
        {
            get;
            internal set;
        }

        public string Manufacturer
        {
            get;
            private set;
        }

        public string ManufacturerUrl
        {
            get;
            private set;
        }

        public string ModelName
        {
            get;
            private set;
        }

        public string ModelNumber
        {
            get;
            private set;
        }

        public string ModelUrl
        {
            get;
            private set;
        }

        public string PresentationUrl
        {
            get;
            private set;
        }

        public string FriendlyName
        {
            get;
            private set;
        }

        public string FirmwareVersion
        {
            get;
            private set;
        }

        public string SerialNumber
        {
            get;
            private set;
        }

        private string m_TransportAddress;
        private string m_GetMessageUUID = string.Empty;

        internal DeviceInfo(string transportAddress, string endPointReference)
        {
            // The transport address must be stored before getIPAddress runs, because that method
            // reads the field rather than taking a parameter.
            m_TransportAddress = transportAddress;
            this.EndPointReference = endPointReference;
            this.IPAddress = getIPAddress();
        }

        /// <summary>
        /// default constructor 
        /// </summary>
        internal DeviceInfo()
        {
            // IPAddress also stays null. updateDeviceInfo then skips the metadata request because
            // the transport address is empty, and the DNS lookup throws and is logged.
            m_TransportAddress = null;
            this.EndPointReference = null;
        }
        
        /// <summary>
        /// Parse TransportAddress string to get IP address
        /// </summary>
        /// <returns></returns>
        private string getIPAddress()
        {
            // This empty string is returned whenever parsing throws, for example on a null
            // transport address.
            string ipAddress = string.Empty;
            try
            {
                string value = m_TransportAddress;
                int i1 = value.IndexOf("://");
                string ipAddrPort = value.Substring(i1 + 3);  //ipAddrPort = '10.64.10.64:5085'

                ipAddress = ipAddrPort.Split(':')[0];
                //ipAddress = '10.64.10.64'
            }
            catch (Exception)
            {
            }
            return ipAddress;
        }

        /// <summary>
        /// Updates the Dev Info with metadata and host name
        /// </summary>
        internal void updateDeviceInfo()
        {
            IPHostEntry hostEntry = new IPHostEntry();
            try
            {
                // If the lookup throws, HostName stays unset and the metadata request is still
                // sent.
                try
                {
                    // An IP string here makes this a reverse lookup, so HostName becomes the name
                    // registered for that address.
                    hostEntry = Dns.GetHostEntry(this.IPAddress);
                    this.HostName = hostEntry.HostName;
                }
                catch (Exception exp)
                {
                    ErrorLogs.WriteErrorLog(exp);
                }

                // With no transport address there is nowhere to POST, so only the host name is
                // attempted.
                if (!string.IsNullOrEmpty(this.m_TransportAddress))
                {
                    string metaData = string.Empty;
                    string reqMsg = metaDataRequestMessage();
                    // An empty request means serialization failed, and false means the POST failed
                    // or the status was not OK. In either case the metadata properties keep their
                    // current values.
                    if (!string.IsNullOrEmpty(reqMsg) && httpPostGet(reqMsg, out metaData))
                    {
                        this.parseMetaDataResult(metaData);
                    }
                }

            }
            catch (Exception exp)
            {
                // Catches anything thrown outside the inner try, so callers never see an exception
                // from this method.
                ErrorLogs.WriteErrorLog(exp);
            }
        }

        /// <summary>
        /// Constructs the Soap request message to get the Metadata
        /// </summary>
        /// <returns></returns>
        private string metaDataRequestMessage()
        {
            string requestMessage = string.Empty;
            try
            {
                // The new ID is kept in a field so that parseMetaDataResult can match the reply to
                // this request. Calling this again replaces it, and a reply to an earlier request
                // is then ignored.
                this.m_GetMessageUUID = Guid.NewGuid().ToString();

                XmlSerializer xsr = new XmlSerializer(typeof(MetaDataEnvelope));
                MetaDataEnvelope envelope = new MetaDataEnvelope();
                MetaDataEnvelopeHeader header = new MetaDataEnvelopeHeader();
                ReplyTo replyTo = new ReplyTo();

                // The endpoint reference addresses the request, while the HTTP POST itself goes to
                // the transport address.
                header.To = this.EndPointReference;
                header.Action = ActionConstants.MetadataRequestAction;
                header.MessageID = this.m_GetMessageUUID;

                replyTo.Address = NamesapceConstants.AnonymousDestination;
                header.ReplyTo = replyTo;

                // The serializer expects the header as an array, so the single header is wrapped
                // in a one-element array.
                envelope.Header = new MetaDataEnvelopeHeader[] { header };
                envelope.Body = string.Empty;

                // Written as UTF-8, the encoding its XML declaration then names.
                MemoryStream ms = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // These prefixes decide how the WS-Addressing and SOAP elements are named in the
                // serialized XML.
                ns.Add("wsa", NamesapceConstants.AddressNamespace);
                ns.Add("soap", NamesapceConstants.SoapNamespace);
                // Passing false leaves out the byte-order mark, so the string decoded below does
                // not begin with a stray BOM character.
                XmlTextWriter tw = new XmlTextWriter(ms, new System.Text.UTF8Encoding(false));

                xsr.Serialize(tw, envelope, ns);
                // Closing flushes the writer's buffered output into the MemoryStream. ToArray
                // still works on a closed MemoryStream, so the full document is read back.
                tw.Close(); 
                requestMessage = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            catch(Exception exp)
            {
                ErrorLogs.WriteErrorLog(exp);
            }            
           
            // An empty string signals failure to updateDeviceInfo, which then sends nothing.
            return requestMessage;

        }

        /// <summary>
        /// Perform the httpPost and parse the result
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="responseMessage"></param>
        /// <returns></returns>
        private bool httpPostGet(string requestMessage, out string responseMessage)
        {
            // The flag starts true and is cleared by any exception in the request phase. The
            // reading phase below runs only while it is still true, which guarantees that response
            // is non-null there.
            bool isSuccessfull = true;
            responseMessage = string.Empty;
            HttpWebResponse response = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_TransportAddress);
                request.Method = "POST";
                request.ContentType = "application/soap+xml";
                // For ASCII text, ASCII encoding writes one byte per character, so this character
                // count matches the number of bytes written below.
                request.ContentLength = requestMessage.Length;
                // With no proxy, the request goes straight to the device address.
                request.Proxy = null;

                using (System.IO.Stream data = request.GetRequestStream())
                {
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(requestMessage);
                    data.Write(bytes, 0, bytes.Length);
                }

                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception exp)
            {
                isSuccessfull = false;
                ErrorLogs.WriteErrorLog(exp);
                // An error status carries its response, which is closed here.
                WebException webException = exp as WebException;
                if (webException != null && webException.Response != null)
                    webException.Response.Close();
            }

            try
            {
                // Skips reading when the request phase failed, because response is still null
                // then.
                if (isSuccessfull)
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");

                    // Only 200 OK is read. Any other status that did not throw closes the response
                    // and returns false.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream responseStream = response.GetResponseStream())
                        {
                            using (StreamReader streamReader = new StreamReader(responseStream, enc))
                            {
                                responseMessage = streamReader.ReadToEnd();
                                responseStream.Close();
                                response.Close();
                                streamReader.Close();
                                isSuccessfull = true;
                            }
                        }
                    }
                    else
                    {
                        response.Close();
                        isSuccessfull = false;
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLogs.WriteErrorLog(exp);
            }

            return isSuccessfull;
        }

        /// <summary>
        /// Parse the meta data result from Rfid Reader
        /// </summary>
        /// <param name="metaData"></param>
        private void parseMetaDataResult(string metaData)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while the document
                // loads.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(metaData);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xDoc.NameTable);
                nsmgr.AddNamespace("wdp", NamesapceConstants.DeviceProfile);
                nsmgr.AddNamespace("wsa", NamesapceConstants.AddressNamespace);
                // The .// path finds RelatesTo at any depth. If the element is missing,
                // SelectSingleNode returns null, InnerText throws, and the catch below logs it
                // without setting any property.
                string getResponseRelatesTo = xDoc.SelectSingleNode(@".//wsa:RelatesTo", nsmgr).InnerText;

                // A reply that does not answer the most recent request is ignored silently.
                if (string.Compare(getResponseRelatesTo, this.m_GetMessageUUID) == 0)
                {
                    // The properties are set in order, and a missing element throws partway
                    // through. For example, a reply without ModelUrl sets Manufacturer through
                    // ModelNumber and leaves ModelUrl through SerialNumber unchanged.
                    this.Manufacturer = xDoc.SelectSingleNode(@".//wdp:Manufacturer", nsmgr).InnerText;
                    this.ManufacturerUrl = xDoc.SelectSingleNode(@".//wdp:ManufacturerUrl", nsmgr).InnerText;
                    this.ModelName = xDoc.SelectSingleNode(@".//wdp:ModelName", nsmgr).InnerText;
                    this.ModelNumber = xDoc.SelectSingleNode(@".//wdp:ModelNumber", nsmgr).InnerText;
                    this.ModelUrl = xDoc.SelectSingleNode(@".//wdp:ModelUrl", nsmgr).InnerText;
                    this.PresentationUrl = xDoc.SelectSingleNode(@".//wdp:PresentationUrl", nsmgr).InnerText;
                    this.FriendlyName = xDoc.SelectSingleNode(@".//wdp:FriendlyName", nsmgr).InnerText;
                    this.FirmwareVersion = xDoc.SelectSingleNode(@".//wdp:FirmwareVersion", nsmgr).InnerText;
                    this.SerialNumber = xDoc.SelectSingleNode(@".//wdp:SerialNumber", nsmgr).InnerText;
                }
            }
            catch(Exception exp)
            {
                ErrorLogs.WriteErrorLog(exp);
            }
        
        }
    }
}
