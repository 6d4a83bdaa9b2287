namespace SessionOne
{
    /// <summary>
    /// Constants used in this application
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// RDMP device type
        /// </summary>
        public const string RdmpDevice = "ISO24791-3";

        /// <summary>
        /// Multicast port
        /// </summary>
        public const int MulticastPort = 3702;

        /// <summary>
        /// Multicast IP address
        /// </summary>
        public const string MulticastAddress = "239.255.255.250";

        /// <summary>
        /// Buffer size
        /// </summary>
        public const int BufferSize = 4096;
        /// <summary>
        /// Device Scope Probe Adhoc
        /// </summary>
        public const string DeviceScope = "http://docs.oasis-open.org/ws-dd/discovery/2008/09/adhoc";
    }

    #region Probe Related
    /// <summary>
    /// Constants used for actions
    /// </summary>
    static class ActionConstants
    {
        /// <summary>
        /// Hello
        /// </summary>
        public const string HelloAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/Hello";
        /// <summary>
        /// Bye
        /// </summary>
        public const string ByeAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/Bye";
        /// <summary>
        /// Probe
        /// </summary>
        public const string ProbeAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe";
        /// <summary>
        /// ProbeMatch
        /// </summary>
        public const string ProbeMatchAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches";
        /// <summary>
        /// MetadataRequest
        /// </summary>
        public const string MetadataRequestAction = "http://schemas.xmlsoap.org/ws/2004/09/transfer/Get";
        /// <summary>
        /// MetadataResponse
        /// </summary>
        public const string MetadataResponseAction = "http://schemas.xmlsoap.org/ws/2004/09/transfer/GetResponse";       
    }
    #endregion

    #region Name space declartion    
    /// <summary>
    /// Constants for namespaces
    /// </summary>
    static class NamesapceConstants
    {
        /// <summary>
        /// Soap namespace
        /// </summary>
        public const string SoapNamespace = "http://www.w3.org/2003/05/soap-envelope";

        /// <summary>
        /// Addressing namespace
        /// </summary>
        public const string AddressNamespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        /// <summary>
        /// Anonymous destination
        /// </summary>
        public const string AnonymousDestination = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";

        /// <summary>
        /// Discovery namespace
        /// </summary>
        public const string DiscoveryNamespace = "http://schemas.xmlsoap.org/ws/2005/04/discovery";

        /// <summary>
        /// Rdmp Device namespace
        /// </summary>
        public const string RdmpNmaespace = "http://standards.iso.org/iso/24791-3/2009/rdmp";

        /// <summary>
        /// Probe destination
        /// </summary>
        public const string ProbeDestination = "urn:schemas-xmlsoap-org:ws:2005:04:discovery";

        /// <summary>
        /// Device profile name space
        /// </summary>
        public const string DeviceProfile = "http://schemas.xmlsoap.org/ws/2006/02/devprof";

    }
    #endregion

    /// <summary>
    /// Represents a direction.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Unknown is -1 so the others count from 0.
        /// </summary>
        Unknown = -1,
        Incoming,
        Stationary,
        Outgoing
    }    
		
	#region Filter Settings	
	/// <summary>
    /// Filter type used during inventory
    /// </summary>
    public enum FilterSetting
    {
        /// <summary>
        /// No filter
        ///  </summary>
        NotSet,
        /// <summary>
        /// Include tags that match the filter
        /// </summary>
        Include,
        /// <summary>
        /// Exclude tags that match the filter
        /// </summary>
        Exclude
    }
    #endregion
}
