/*
 * Extends the reader class with an IP address and the device's descriptive metadata. The fields
 * can come from a discovered DeviceInfo, from a host name and IP with empty metadata, as a copy of
 * another instance, or from serialization data. ToString builds a display label that prefers the
 * host name, then the IP address, followed by the friendly name. Equality compares only the IP
 * address. Custom serialization writes the host name and ten properties under fixed keys, which
 * the serialization constructor reads back.
 */
using System;
using System.Net;
using Symbol.RFID3;
using System.Xml.Serialization;




namespace SessionOne
{
    #region RFIDReaderEx Class
    /// <summary>
    /// RfidReaderEx class
    /// </summary>  
    [Serializable]
    class RFIDReaderEx : RFIDReader, IEquatable<RFIDReaderEx>, System.Runtime.Serialization.ISerializable
    {
        #region Constructors
        /// <summary>
        /// Uses the base parameterless constructor. Any DeviceInfo property that discovery could
        /// not fill arrives here as null.
        /// </summary>
        public RFIDReaderEx(DeviceInfo device)
        {
            this.FirmwareVersion = device.FirmwareVersion;
            this.FriendlyName = device.FriendlyName;
            this.Manufacturer = device.Manufacturer;
            this.ManufacturerUrl = device.ManufacturerUrl;
            this.ModelName = device.ModelName;
            this.ModelNumber = device.ModelNumber;
            this.ModelUrl = device.ModelUrl;
            this.PresentationUrl = device.PresentationUrl;
            this.SerialNumber = device.SerialNumber;

            // RFIDReadEx inherits from RFIDReader class so set the HostName to device Host name
            HostName = device.HostName;
            IpAddress = device.IPAddress;  
                    
        }

        /// <summary>
        /// Metadata starts as empty strings rather than null. ToString treats an empty friendly
        /// name the same as a null one.
        /// </summary>
        public RFIDReaderEx(string hostName, string ipAddress):base(hostName, 0, 0)
        {
            this.IpAddress = ipAddress;
            this.FirmwareVersion = string.Empty;
            this.FriendlyName = string.Empty;
            this.Manufacturer = string.Empty;
            this.ManufacturerUrl = string.Empty;
            this.ModelName = string.Empty;
            this.ModelNumber = string.Empty;
            this.ModelUrl = string.Empty;
            this.PresentationUrl = string.Empty;
            this.SerialNumber = string.Empty;
        }

        /// <summary>
        /// The host name goes to the base constructor, so only the other properties need copying
        /// here.
        /// </summary>
        public RFIDReaderEx(RFIDReaderEx rfidReaderEx):base(rfidReaderEx.HostName, 0, 0)
        {
            this.FirmwareVersion = rfidReaderEx.FirmwareVersion;
            this.FriendlyName = rfidReaderEx.FriendlyName;
            this.Manufacturer = rfidReaderEx.Manufacturer;
            this.ManufacturerUrl = rfidReaderEx.ManufacturerUrl;
            this.ModelName = rfidReaderEx.ModelName;
            this.ModelNumber = rfidReaderEx.ModelNumber;
            this.ModelUrl = rfidReaderEx.ModelUrl;
            this.PresentationUrl = rfidReaderEx.PresentationUrl;
            this.SerialNumber = rfidReaderEx.SerialNumber;
            this.IpAddress = rfidReaderEx.IpAddress;
        }

        #endregion Constructors

        #region Public properties
        public string IpAddress
        {
            get;
            set;
        }

        public string FirmwareVersion
        {
            get;
            set;
        }

        public string FriendlyName
        {
            get;
            private set;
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
            set;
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
            set;
        }

        public string SerialNumber
        {
            get;
            set;
        }
        #endregion
        #region Other Public Methods (String, Equals, GetObjectData)
        #region ToString
        public override string ToString()
        {
            string deviceName = string.Empty;

            //Checks if HostName is a valid IP Address 
            System.Net.IPAddress addr;
            if (HostName != null && HostName != string.Empty &&
                !System.Net.IPAddress.TryParse(HostName,out addr))
            {
                deviceName = HostName.Split('.')[0];             
            }
            else if ((IpAddress != null) && (IpAddress != string.Empty))
            {
                // Two resource-defined addresses are shown as USB labels instead of being
                // displayed as raw addresses.
                if (IpAddress == DisplayTextOnControlsResource.USB_FX_IP)
                {
                    deviceName = "USB FX";
                }
                else if (IpAddress == DisplayTextOnControlsResource.USB_Mobile_IP)
                {
                    deviceName = "USB Mobile";
                }
                else
                {
                    deviceName = IpAddress;
                }
            }
            else
            {
                deviceName = "<null>";
            }

            // For example, a reader with host name "reader1" and no friendly name is shown as
            // "reader1  |  <unknown>".
            return deviceName + "  |  " + ((FriendlyName == string.Empty || FriendlyName == null) ? "<unknown>" : FriendlyName);
        }
        #endregion ToString

        #region Equals
        public bool Equals(RFIDReaderEx other)
        {
            // Uses string equality on IP addresses only, so two readers with the same IP but
            // different host names count as equal, and two null IPs also match.
            return this.IpAddress == other.IpAddress;
        }
        #endregion Equals
        #region GetObjectData
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                  System.Runtime.Serialization.StreamingContext context)
        {
            // These keys must match the ones read by the serialization constructor below. Adding a
            // property requires changing both places.
            info.AddValue("HostName", HostName);
            info.AddValue("firmwareVersion", FirmwareVersion);
            info.AddValue("friendlyName", FriendlyName);
            info.AddValue("ipAddress", IpAddress);
            info.AddValue("manufacturer", Manufacturer);
            info.AddValue("manufacturerUrl", ManufacturerUrl);
            info.AddValue("modelName", ModelName);
            info.AddValue("modelNumber", ModelNumber);
            info.AddValue("modelUrl", ModelUrl);
            info.AddValue("presentationUrl", PresentationUrl);
            info.AddValue("serialNumber", SerialNumber);
        }
        #endregion
        #endregion
        #region Protected and Private Methods (ctor, New)
        #region Protected and Private Methods (ctor, New)
        /// <summary>
        /// Uses the base parameterless constructor and restores every value written by
        /// GetObjectData. GetValue throws when a key is missing from the data.
        /// </summary>
        public RFIDReaderEx(System.Runtime.Serialization.SerializationInfo info,
                            System.Runtime.Serialization.StreamingContext ctxt)
        {
            HostName = (String)info.GetValue("HostName", typeof(String));
            FirmwareVersion = (String)info.GetValue("firmwareVersion", typeof(String));
            FriendlyName = (string)info.GetValue("friendlyName", typeof(string));
            IpAddress = (string)info.GetValue("ipAddress", typeof(string));
            Manufacturer = (string)info.GetValue("manufacturer", typeof(string));
            ManufacturerUrl = (string)info.GetValue("manufacturerUrl", typeof(string));
            ModelName = (string)info.GetValue("modelName", typeof(string));
            ModelNumber = (string)info.GetValue("modelNumber", typeof(string));
            ModelUrl = (string)info.GetValue("modelUrl", typeof(string));
            PresentationUrl = (string)info.GetValue("presentationUrl", typeof(string));   
            SerialNumber = (string)info.GetValue("serialNumber", typeof(string));            
        }
        #endregion Protected and Private Methods (ctor, New)
        #endregion Protected and Private Methods (ctor, New)
    }
    #endregion RFIDReaderEx Class

}
