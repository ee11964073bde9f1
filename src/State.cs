using System;
using System.Collections;
using System.Xml.Serialization;

namespace ProgrammableAttenuatorSFP
{
    /// <summary>
    /// <para>
    /// Represents the class that holds the stored information about the
    /// programmable attenuator card.
    /// </para>
    /// </summary>
    [XmlRoot("state", Namespace = "www.switch-vendor.example/state/programmable-attenuator-sfp")]
    public class State
    {
        /// <summary>
        /// <para> Creates new State object. </para>
        /// </summary>
        public State()
        {
        }

        /// <summary>
        /// <para> Represents the cardtype Information contained within the State class. </para>
        /// </summary>
        [XmlElement("cardtype", DataType = "string")]
        public string CardType
        {
            // An absent cardtype element leaves the empty string default rather than null.
            get { return _cardType; }
            set { _cardType = value; }
        }

        /// <summary>
        /// <para> Represents the list of channels contained within the State calss. </para>
        /// </summary>
        [XmlElement("channels")]
        public ChannelsStates Channels
        {
            // A state file without a channels element still yields an empty ChannelsStates, never
            // null, unless a caller assigns null.
            get { return _channels; }
            set { _channels = value; }
        }

        // Defines the private field for the public properties. 
        private string _cardType = string.Empty;
        private ChannelsStates _channels = new ChannelsStates();
    }

    /// <summary>
    /// <para>
    /// Represents the list of channel statuses for an Programmable Attenuator card.
    /// </para>
    /// </summary>
    public class ChannelsStates
    {
        /// <summary>
        /// <para> Represents the list of statuses for each channel. </para>
        /// </summary>
        [ XmlElement("channel", Type = typeof(ChannelStatus))]
        public ArrayList Statuses 
        {
            // Only ChannelStatus entries can be serialized here; each becomes a repeated channel
            // element in document order, so list order is channel order.
            get { return _channels; }
            set { _channels = value; }
        }
       
        // Defines the private field for the public property.
        private ArrayList _channels = new ArrayList();
    }

    /// <summary>
    /// <para>
    /// Represents an individual channels status.
    /// </para>
    /// </summary>
    public class ChannelStatus
    {

        /// <summary>
        /// <para> Represents the attenuation value of the channel. </para>
        /// </summary>
        [XmlAttribute("value")]
        public double Value
        {
            // Written as the value attribute; when it is missing the attenuation reads as 0.
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// <para> Represents the pads that have been set for the channel. </para>
        /// </summary>
        [XmlElement("pad", Type = typeof(Pad))]
        public ArrayList Pads
        {
            // Each Pad becomes a repeated pad element inside channel, and an empty list writes no
            // pad elements at all.
            get { return _pads; }
            set { _pads = value; }
        }

        // Defines the private variables for the public properties.
        private double _value = 0;
        private ArrayList _pads = new ArrayList();
    }

    /// <summary>
    /// <para>
    /// Represents a pad that has been set for a channel.
    /// </para>
    /// </summary>
    public class Pad
    {
        /// <summary>
        /// <para> Creates new Pad object. </para>
        /// </summary>
        public Pad()
        {
            // Serialized as an empty pad element inside channel and read back as a Pad.
        }
    }
}
