using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace SessionOne
{
  /// <summary>
    /// This class perform the Discovery operation.
  /// </summary>  
    public class DeviceDiscovery : IDisposable
    {
        #region New Device Disocvery

        /// <summary>
        /// Event for handling New device.
        /// </summary>               
        public event EventHandler<DeviceEventArgs> NewDeviceFound
        {
            // Synchronized locks the whole instance, so adding and removing handlers from several
            // threads cannot lose a subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_NewDeviceFound += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_NewDeviceFound -= value; }
        }

        /// <summary>
        /// Event for handling Device lost.
        /// </summary>           
        public event EventHandler<DeviceEventArgs> DeviceLost
        {
            // Same instance lock as the other event accessors, so handler lists change one at a
            // time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_DeviceLost += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_DeviceLost -= value; }
        }

        /// <summary>
        /// Event for handling a single probe response.
        /// </summary>
        public event EventHandler<DeviceEventArgs> SingleProbeResponse
        {
            // No code here ever invokes this handler list; subscribers only get the add and
            // remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_SingleProbeResponse += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_SingleProbeResponse -= value; }
        }

        #endregion

        #region Private variables for the Discovery Operation.

        /// <summary>
        /// Handlers of the new device event.
        /// </summary>
        private EventHandler<DeviceEventArgs> m_NewDeviceFound;

        /// <summary>
        /// Handlers of the device lost event.
        /// </summary>
        private EventHandler<DeviceEventArgs> m_DeviceLost;

        /// <summary>
        /// Handlers of the single probe response event.
        /// </summary>
        private EventHandler<DeviceEventArgs> m_SingleProbeResponse;

        /// <summary>
        /// Listener for Hello/Bye multicast message.
        /// </summary>   
        private HelloByeListner m_HelloByeListener;

      /// <summary>
      /// Listener Probe and Responses
      /// </summary>   
      private probeListener m_ProbeListener;    

        /// <summary>
        /// List of IP addresses of the devices found so far, 
        /// used for filtering duplicate messages.
        /// </summary>
        private List<string> m_FoundDevicesList;

        /// <summary>
        /// Unique ID of probe message sent 
        /// </summary>
        private string m_ProbeUniversalUID = string.Empty;

        // LOCAL port number to get data       
        public uint m_DiscoveryLocalPort;


        #endregion

        #region New Device Discovery

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceDiscovery()
        {
            //Disable write log
            ErrorLogs.EnableErrorLog = false;
            // Keyed by IP address string; OnNewDeviceFound and OnDeviceLost both depend on this
            // list existing.
            m_FoundDevicesList = new List<string>();
        }
        #endregion

        #region Network message receive

        /// <summary>
        /// Handle new network messages.
        /// </summary>
        /// <param name="sender">Message sender.</param>
        /// <param name="eventArgs">Message arguments.</param>
        private void newMessageReceived(object sender, MessageEventArgs eventArgs)
        {
            // The same handler serves the probe listener and the hello/bye listener, so any
            // message arrives here.
            Message message = eventArgs.m_Message;
            // EndPoint text is "address:port", so Split(':')[0] below keeps the address part for
            // IPv4.
            string ipAddress = eventArgs.m_EndPoint.ToString();
            DeviceInfo newDevice = null;
            try
            {
                // Actions not listed here fall through the switch and are dropped without logging.
                switch (message.Headers.Action)
                {
                    // Only a match whose RelatesTo equals the last probe ID is accepted; replies
                    // to an older probe are ignored.
                    case ActionConstants.ProbeMatchAction:
                        {
                            //Get RelatesTo value
                            string realtesTo = message.Headers.RelatesTo.ToString();
                            // Ordinal compare of GUID strings; a new StartDiscovery replaces the
                            // ID and so discards late replies.
                            if (string.Compare(realtesTo, m_ProbeUniversalUID) == 0)
                            {
                                //Parse the message and get new device info
                                newDevice = messageParser(message.GetReaderAtBodyContents());
                                if (newDevice != null)
                                {
                                    // The sender's address stands in for a missing one before
                                    // OnNewDeviceFound uses it for duplicate filtering.
                                    if (string.IsNullOrEmpty(newDevice.IPAddress))
                                        newDevice.IPAddress = ipAddress.Split(':')[0];
                                    //Register the new device
                                    OnNewDeviceFound(new DeviceEventArgs(newDevice));
                                }
                            }
                        }
                        break;
                    // Our own multicast probe can be heard back, so it must not be parsed as a
                    // device.
                    case ActionConstants.ProbeAction:
                        //if Probe Message ignore it
                        break;
                    case ActionConstants.HelloAction:
                        //If hello message try to parse it
                        {
                            //Parse the message and get new device info
                            newDevice = messageParser(message.GetReaderAtBodyContents());
                            if (newDevice != null)
                            {
                                if (string.IsNullOrEmpty(newDevice.IPAddress))
                                    newDevice.IPAddress = ipAddress.Split(':')[0];
                                //Register the new device
                                OnNewDeviceFound(new DeviceEventArgs(newDevice));
                            }
                            break;
                        }
                    // A bye carries only the sender address here; the lost device is matched by IP
                    // alone.
                    case ActionConstants.ByeAction:
                        {
                            //If bye message try to remove device
                            newDevice = new DeviceInfo();
                            //Hadle Device bye
                            newDevice.IPAddress = ipAddress.Split(':')[0];
                            // Raises DeviceLost only if the address is in the found list.
                            OnDeviceLost(new DeviceEventArgs(newDevice));
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any parse or header failure is logged and the message dropped, so one bad packet
                // cannot stop the listener.
                ErrorLogs.WriteErrorLog(ex);
            }
        }
        #endregion

        #region Handle New Device
        /// <summary>
        /// Parse the message to get new device info
        /// </summary>
        /// <param name="messageRedaer">Message xml read.</param>
        /// <returns>New device info.</returns>
        private DeviceInfo messageParser(XmlReader messageRedaer)
        {
            // Stays null unless type and scope both pass and an endpoint address exists.
            DeviceInfo device = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // Loading consumes the reader; later calls only use it for namespace lookups.
                doc.Load(messageRedaer);

                //Register new namespace
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
                namespaceManager.AddNamespace("wsd", NamesapceConstants.DiscoveryNamespace);
                namespaceManager.AddNamespace("wsa", NamesapceConstants.AddressNamespace);

                string deviceUniversalAddress = string.Empty;
                string deviceTransportAddress = string.Empty;
                bool isValidDeviceType = false;
                bool isValidDevice = false;
                XmlNode node = null;

                //Get Device ID
                node = doc.SelectSingleNode(".//wsa:EndpointReference", namespaceManager);
                if (null != node)
                {
                    XmlNode idNode = null;
                    idNode = node.SelectSingleNode(".//wsa:Address", namespaceManager);
                    if (null != idNode)
                    {
                        deviceUniversalAddress = idNode.InnerText;
                    }
                }

                //Get Device address
                node = null;
                // XAddrs is space separated; only the last http entry is kept.
                node = doc.SelectSingleNode(".//wsd:XAddrs", namespaceManager);
                if (null != node)
                {
                    string transportAddresses = node.InnerText;
                    //Returns last http Device trasnport address
                    string temp = getDeviceTransportAddress(transportAddresses,
                                                            messageRedaer);
                    if (!string.IsNullOrEmpty(temp))
                    {
                        deviceTransportAddress = temp;
                    }
                }

                //Get Device type
                node = null;
                node = doc.SelectSingleNode(".//wsd:Types", namespaceManager);
                if (null != node)
                {
                    string types = node.InnerText;
                    //Check whether the device is valid type
                    isValidDeviceType = checkDeviceType(types, messageRedaer);
                }

                //Get Device Scope
                node = null;
                // A message with no Scopes element counts as valid, but a Scopes list without the
                // adhoc scope rejects the device.
                node = doc.SelectSingleNode(".//wsd:Scopes", namespaceManager);
                if (null != node)
                {
                    string scopes = node.InnerText;
                    //Check whether the device is valid scope
                    isValidDevice = checkDevicescope(scopes, messageRedaer);
                }
                else
                    isValidDevice = true;

                //If device detauls found then create new device Info
                if (isValidDeviceType && isValidDevice)
                {
                    if (!string.IsNullOrEmpty(deviceUniversalAddress))
                        device = new DeviceInfo(deviceTransportAddress, deviceUniversalAddress);
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }

            return device;
        }


        /// <summary>
        /// Get the device address
        /// </summary>
        /// <param name="transportAddresses">Valid transport address</param>
        /// <param name="messageRedaer">Message reader object</param>
        /// <returns>Device address.</returns>
        private string getDeviceTransportAddress(string transportAddresses,
                                                 XmlReader messageRedaer)
        {
            string address = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(transportAddresses))
                {
                    string[] xAddrs = transportAddresses.Split(' ');      
                    foreach (string str in xAddrs)
                    {
                        if (str.StartsWith("http"))
                        {
                            address = str;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
            return address;
        }

        /// <summary>
        /// Check whether the device scope is valid or not.
        /// </summary>
        /// <param name="scopes">Device scopes.</param>
        /// <param name="messageRedaer">xml reader.</param>
        /// <returns>True if scope is valid, false otherwise.</returns>
        private bool checkDevicescope(string scopes, XmlReader messageRedaer)
        {
            bool isValidScope = false;

            try
            {
                if (!string.IsNullOrEmpty(scopes))
                {
                   // Scope match is exact and case sensitive against Constants.DeviceScope.
                   string[] names =  scopes.Split(' ');

                    foreach (string name in names)
                    {
                        if (name.Equals(Constants.DeviceScope))
                        {
                            isValidScope = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }

            return isValidScope;
        }

        /// <summary>
        /// Check whether the device type is valid or not.
        /// </summary>
        /// <param name="types">Device types.</param>
        /// <param name="messageRedaer">xml reader.</param>
        /// <returns>True if DeviceType is valid, false otherwise.</returns>
        private bool checkDeviceType(string types, XmlReader messageRedaer)
        {
            List<string> typeList = new List<string>();
            bool isValidType = false;

            try
            {
                // A null types string throws here and is logged, giving false.
                string[] deviceTypes = types.Split(' ');
                foreach (string type in deviceTypes)
                {
                    //try to get namespace for the device type
                    string[] names = type.Split(':');
                    if (names.Length == 2)
                    {
                        string nameSpace = messageRedaer.LookupNamespace(names[0]);
                        typeList.Add(string.Format("{0}:{1}", nameSpace, names[1]));
                    }
                    else
                        typeList.Add(type);
                }

                // Expected full type, the RDMP namespace plus ":ISO24791-3".
                string fullDeviceType = string.Format("{0}:{1}",
                                                           NamesapceConstants.RdmpNmaespace,
                                                           Constants.RdmpDevice);

                foreach (string type in typeList.ToArray())
                {
                    if (type == fullDeviceType)
                    {
                        isValidType = true;                        
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }

            return isValidType;
        }
        #endregion        

        #region Handle Device New
        /// <summary>
        /// Handle new device found event.
        /// </summary>
        /// <param name="eventArgs">Device info.</param>
        protected void OnNewDeviceFound(DeviceEventArgs eventArgs)
        {
            DeviceInfo newDevice = eventArgs.m_DeviceInfo;
            // The IP string is the duplicate key, so a device appearing again under the same
            // address is not reported twice.
            if (m_FoundDevicesList == null ||
                !m_FoundDevicesList.Contains(newDevice.IPAddress))
            {
                //Remember the new device found
                m_FoundDevicesList.Add(newDevice.IPAddress);

                //Create a background worker to get the device info         
                BackgroundWorker accessWorker = new BackgroundWorker();
                accessWorker.DoWork +=
                  new DoWorkEventHandler(metadataBackgroundWorker_DoWork);
                accessWorker.RunWorkerCompleted +=
                  new RunWorkerCompletedEventHandler(metadataBackgroundWorker_RunWorkerCompleted);
                accessWorker.RunWorkerAsync(eventArgs);
            }
        }

        /// <summary>
        /// Work to update the device information 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="accessEvent"></param>
        private void metadataBackgroundWorker_DoWork(object sender,
                                                     DoWorkEventArgs accessEvent)
        {
            try
            {
                DeviceEventArgs deviceEvent = (DeviceEventArgs)accessEvent.Argument;
                DeviceInfo deviceInfo = deviceEvent.m_DeviceInfo;                
                // If this throws, Result stays null and the completed handler raises no event.
                deviceInfo.updateDeviceInfo();
                accessEvent.Result = deviceEvent;
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// If device creation completed back to client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="accessEvents"></param>
        private void metadataBackgroundWorker_RunWorkerCompleted(object sender,
                                                                 RunWorkerCompletedEventArgs accessEvents)
        {
            try
            {
                DeviceEventArgs args = (DeviceEventArgs)accessEvents.Result;
                // A null Result means the update failed, and no event is raised; if nobody
                // subscribed, this throws and is only logged.
                if (args != null)
                    m_NewDeviceFound(this, args);
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }
        #endregion

        #region Handle Device Lost
        /// <summary>
        /// Handle device lost event.
        /// </summary>
        /// <param name="eventArgs">Device info.</param>
        protected void OnDeviceLost(DeviceEventArgs eventArgs)
        {
            DeviceInfo device = eventArgs.m_DeviceInfo;
            try
            {
                if (m_FoundDevicesList != null &&
                   m_FoundDevicesList.Contains(device.IPAddress))
                {
                    //Forget the lost device
                    m_FoundDevicesList.Remove(device.IPAddress);
                    // Throws if nobody subscribed; the address is already removed by then.
                    m_DeviceLost(this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Start probe session to find a device in default network.
        /// </summary>
        public void StartDiscovery()
        {
            try
            {
                //Clear the previous list of scanned IP addresses
                m_FoundDevicesList.Clear();
                // A fresh ID per session ties ProbeMatches to this probe.
                m_ProbeUniversalUID = Guid.NewGuid().ToString();
                m_ProbeListener = probeListener.sendProbeMessage(m_ProbeUniversalUID, Environment.GetEnvironmentVariable("SESSIONONE_DISCOVERY_ADDRESS") ?? Constants.MulticastAddress, m_DiscoveryLocalPort);
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }

            // Handler is attached after the send, so a reply arriving before this line is missed.
            if (null != m_ProbeListener)
            {
                m_ProbeListener.ProbeResponseRceived += newMessageReceived;
            }
        }

        /// <summary>
        /// Start probe session on an IP address only.
        /// </summary>
        /// <param name="ipAddress">IP address to send the probe request.</param>
        public void StartDiscovery(string ipAddress)
        {
            //Clear the previous list of scanned IP addresses
            m_FoundDevicesList.Clear();
            m_ProbeUniversalUID = Guid.NewGuid().ToString();
            try
            {
                m_ProbeListener = probeListener.sendProbeMessage(m_ProbeUniversalUID, ipAddress, m_DiscoveryLocalPort);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (null != m_ProbeListener)
            {
                m_ProbeListener.ProbeResponseRceived += newMessageReceived;
            }
        }

        /// <summary>
        /// Leaves the found list and probe ID unchanged, so the next Start clears them.
        /// </summary>
        public void StopDiscovery()
        {
            if (m_ProbeListener != null)
            {
                m_ProbeListener.Dispose();
            }
        }

        /// <summary>
        /// Starts listening mode
        /// </summary>
        public void Start()
        {
            try
            {
                // Each call creates a new listener; a previous one is disposed first.
                Stop();
                m_HelloByeListener = new HelloByeListner();
            }
            catch (Exception hex)
            {
                throw hex;
            }
            //Start receiving messages
            m_HelloByeListener.HelloByeMessageReceived += newMessageReceived;
        }

        /// <summary>
        /// Stops listening mode
        /// </summary>
        public void Stop()
        {
            try
            {
                if (m_HelloByeListener != null)
                {
                    m_HelloByeListener.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_HelloByeListener != null)
                {
                    m_HelloByeListener.Dispose();
                }
                if (m_ProbeListener != null)
                {
                    m_ProbeListener.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLogs.WriteErrorLog(ex);
            }
        }
    }
}
