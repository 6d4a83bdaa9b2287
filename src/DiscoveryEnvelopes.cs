using System.Xml.Serialization;

namespace SessionOne
{
    #region Probe
    /// <summary>
    /// SOAP 1.2 envelope of a WS-Discovery Probe. Items holds the header and the body.
    /// </summary>
    [XmlRoot("Envelope", Namespace = NamesapceConstants.SoapNamespace)]
    public class ProbeEnvelope
    {
        [XmlElement("Header", typeof(ProbeEnvelopeHeader))]
        [XmlElement("Body", typeof(ProbeEnvelopeBody))]
        public object[] Items;
    }

    /// <summary>
    /// WS-Addressing header of a Probe.
    /// </summary>
    [XmlType(Namespace = NamesapceConstants.SoapNamespace)]
    public class ProbeEnvelopeHeader
    {
        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string Action;

        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string MessageID;

        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string To;
    }

    [XmlType(Namespace = NamesapceConstants.SoapNamespace)]
    public class ProbeEnvelopeBody
    {
        [XmlElement(Namespace = NamesapceConstants.DiscoveryNamespace)]
        public Probe Probe;
    }

    /// <summary>
    /// The device types and scopes probed for.
    /// </summary>
    [XmlType(Namespace = NamesapceConstants.DiscoveryNamespace)]
    public class Probe
    {
        public string Types;

        public string Scopes;
    }
    #endregion

    #region Metadata request
    /// <summary>
    /// SOAP 1.2 envelope of a WS-Transfer Get, which asks a device for its metadata.
    /// </summary>
    [XmlRoot("Envelope", Namespace = NamesapceConstants.SoapNamespace)]
    public class MetaDataEnvelope
    {
        [XmlElement("Header")]
        public MetaDataEnvelopeHeader[] Header;

        public string Body;
    }

    /// <summary>
    /// WS-Addressing header of a Get.
    /// </summary>
    [XmlType(Namespace = NamesapceConstants.SoapNamespace)]
    public class MetaDataEnvelopeHeader
    {
        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string To;

        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string Action;

        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public string MessageID;

        [XmlElement(Namespace = NamesapceConstants.AddressNamespace)]
        public ReplyTo ReplyTo;
    }

    [XmlType(Namespace = NamesapceConstants.AddressNamespace)]
    public class ReplyTo
    {
        public string Address;
    }
    #endregion
}
