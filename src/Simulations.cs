using System;
using System.Collections;
using System.Xml.Serialization;

namespace ProgrammableAttenuatorSFP
{
    /// <summary>
    /// <para>
    /// Represents the class that holds data used in simulating this Programmable Attenuator
    /// card.
    /// </para>
    /// </summary>
    [XmlRoot("data", Namespace = "www.switch-vendor.example/soft-front-panel/attenuator")]
    public class SimulationsXML
    {
        /// <summary>
        /// <para> Creates new SimulationsXML object </para>
        /// </summary>
        public SimulationsXML()
        {
        }

        /// <summary>
        /// <para> Represents the list of channel within the simulations XML object. </para>
        /// </summary>
        [XmlElement("channels")]
        public ChannelsInfo ChannelsInformation
        {
            // Replacing this object swaps the whole channel list; the XmlSerializer fills the
            // existing instance while reading, so a deserialized document with no channels element
            // keeps an empty list rather than null.
            get { return _channels; }
            set { _channels = value; }
        }

        // Defines the private fields for the public properties
        private ChannelsInfo _channels = new ChannelsInfo();
    }

    /// <summary>
    /// <para>
    /// Represents the information for a specific channel.
    /// </para>
    /// </summary>
    public class ChannelInfo
    {
        /// <summary>
        /// <para> Creates new ChannelInfo object. </para>
        /// </summary>
        public ChannelInfo()
        {
        }

        /// <summary>
        /// <para> Represents the pads Info. </para>
        /// </summary>
        [XmlElement("pads", DataType = "string")]
        public string Pads
        {
            // Serialized as a child element of channel, unlike the other settings, which are
            // attributes; a null value omits the element and an empty string writes it empty.
            get { return _pads; }
            set { _pads = value; }
        }

        /// <summary>
        /// <para> Represents the offset attribute within a channel. </para>
        /// </summary>
        [XmlAttribute("offset", DataType = "int")]
        public int Offset
        {
            // An absent offset attribute deserializes as 0, the field default.
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// <para> Represents the step-size attribute within a channel. </para>
        /// </summary>
        [XmlAttribute("step-size", DataType = "double")]
        public double StepSize
        {
            // Written in XML Schema double form, which is culture invariant, so a comma decimal
            // separator from the local culture never appears in the file.
            get { return _stepSize; }
            set { _stepSize = value; }
        }

        /// <summary>
        /// <para> Represents the number of steps attribute within a channel. </para>
        /// </summary>
        [XmlAttribute("number-of-steps", DataType = "int")]
        public int NumberOfSteps
        {
            // An absent attribute leaves this at 0, so readers of the file must treat 0 steps as a
            // valid value.
            get { return _numOfSteps; }
            set { _numOfSteps = value; }
        }

        // Defines the private fields for the public properties.
        private string _pads = string.Empty;
        private int _offset;
        private double _stepSize;
        private int _numOfSteps;
    }

    /// <summary>
    /// <para>
    /// Represents the ChannelsInfo that contains a list of ChannelInfo.
    /// </para>
    /// </summary>
    public class ChannelsInfo
    {
        /// <summary>
        /// <para>
        /// Represents the list of channelInfo contained within the ChannelsInfo object.
        /// </para>
        /// </summary>
        [XmlElement("channel", Type = typeof(ChannelInfo))]
        public ArrayList Channels
        {
            // Each entry becomes one repeated channel element directly under channels, with no
            // wrapper, and the Type mapping lets the serializer read them back as ChannelInfo.
            // Adding an object of another type makes serialization throw.
            get { return _channels; }
            set { _channels = value; }
        }
    
        // Defines the private field for the public property.
        private ArrayList _channels = new ArrayList();
    }
}
