/*
 * Checks how the simulation data type and the state type serialize to and from XML, using literal
 * documents in the two namespaces below. Read and Write each build a fresh XmlSerializer over an
 * in-memory string. The round-trip tests run their assertions twice: once on the parsed object and
 * once on a copy that has been written and read again. Other tests cover defaults for missing
 * nodes, number formatting under a comma-decimal culture, null versus empty pads, and a channel of
 * the wrong type.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using ProgrammableAttenuatorSFP;
using Xunit;

public class XmlFileTests
{
    /// <summary>
    /// Each literal document declares one of these as its default namespace, so its child elements
    /// are in that namespace too.
    /// </summary>
    const string SimNs = "www.switch-vendor.example/soft-front-panel/attenuator";
    const string StateNs = "www.switch-vendor.example/state/programmable-attenuator-sfp";

    static T Read<T>(string xml) =>
        (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml))!;

    /// <summary>
    /// StringWriter reports UTF-16, so the written declaration says utf-16, and Read parses that
    /// string as text without decoding bytes.
    /// </summary>
    static string Write<T>(T value)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, value);
        return writer.ToString();
    }

    [Fact]
    public void SimulationDataFileRoundTrips()
    {
        var xml = $@"<data xmlns=""{SimNs}""><channels>
            <channel offset=""3"" step-size=""0.5"" number-of-steps=""64""><pads>10,20</pads></channel>
            <channel offset=""-1"" step-size=""1.25"" number-of-steps=""8"" />
            </channels></data>";

        var read = Read<SimulationsXML>(xml);
        // A value that reads correctly but is lost on writing fails only on the second pass, when
        // the re-read copy is checked.
        foreach (var data in new[] { read, Read<SimulationsXML>(Write(read)) })
        {
            var channels = data.ChannelsInformation.Channels;
            Assert.Equal(2, channels.Count);
            // The list indexer gives untyped items, as the cast shows, so each channel is cast
            // before its fields are compared.
            var first = (ChannelInfo)channels[0]!;
            Assert.Equal((3, 0.5, 64, "10,20"), (first.Offset, first.StepSize, first.NumberOfSteps, first.Pads));
            var second = (ChannelInfo)channels[1]!;
            Assert.Equal((-1, 1.25, 8), (second.Offset, second.StepSize, second.NumberOfSteps));
        }
    }

    [Fact]
    public void StateFileRoundTrips()
    {
        var xml = $@"<state xmlns=""{StateNs}""><cardtype>test-card</cardtype><channels>
            <channel value=""12.5""><pad /><pad /></channel>
            <channel value=""3"" />
            </channels></state>";

        var read = Read<State>(xml);
        foreach (var state in new[] { read, Read<State>(Write(read)) })
        {
            Assert.Equal("test-card", state.CardType);
            var statuses = state.Channels.Statuses;
            Assert.Equal(2, statuses.Count);
            var first = (ChannelStatus)statuses[0]!;
            Assert.Equal(12.5, first.Value);
            Assert.Equal(2, first.Pads.Count);
            // Empty pad elements with no attributes still come back as Pad instances, and two of
            // them give a count of 2.
            Assert.All(first.Pads.ToArray(), pad => Assert.IsType<Pad>(pad));
            var second = (ChannelStatus)statuses[1]!;
            Assert.Equal(3, second.Value);
            Assert.Empty(second.Pads);
        }
    }

    [Fact]
    public void AbsentElementsAndAttributesReadAsDefaults()
    {
        // A root with no children still gives non-null, empty collections, and a missing cardtype
        // reads as an empty string.
        Assert.Empty(Read<SimulationsXML>($@"<data xmlns=""{SimNs}"" />").ChannelsInformation.Channels);
        var empty = Read<State>($@"<state xmlns=""{StateNs}"" />");
        Assert.Empty(empty.Channels.Statuses);
        Assert.Equal(string.Empty, empty.CardType);

        var channel = (ChannelInfo)Read<SimulationsXML>(
            $@"<data xmlns=""{SimNs}""><channels><channel step-size=""2"" /></channels></data>").ChannelsInformation.Channels[0]!;
        // Here offset and number-of-steps are left out, so both read back as 0.
        Assert.Equal((0, 0), (channel.Offset, channel.NumberOfSteps));
        var status = (ChannelStatus)Read<State>(
            $@"<state xmlns=""{StateNs}""><channels><channel /></channels></state>").Channels.Statuses[0]!;
        Assert.Equal(0, status.Value);
    }

    [Fact]
    public void DoublesAreWrittenWithADotUnderACommaCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE uses a comma as its decimal separator, so culture-sensitive formatting would give
        // "0,25". The finally block restores the previous culture so later tests are not affected.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var data = new SimulationsXML();
            data.ChannelsInformation.Channels.Add(new ChannelInfo { StepSize = 0.25 });
            var state = new State();
            state.Channels.Statuses.Add(new ChannelStatus { Value = 1.5 });

            Assert.Contains(@"step-size=""0.25""", Write(data));
            Assert.Contains(@"value=""1.5""", Write(state));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void NullPadsOmitsTheElementAndEmptyPadsWritesItEmpty()
    {
        var data = new SimulationsXML();
        // The null! lets the test set null despite the non-nullable annotation, and a null string
        // is left out rather than written as an empty element.
        data.ChannelsInformation.Channels.Add(new ChannelInfo { Pads = null! });
        Assert.DoesNotContain("<pads", Write(data));

        data.ChannelsInformation.Channels[0] = new ChannelInfo { Pads = string.Empty };
        Assert.Contains("<pads />", Write(data));
    }

    [Fact]
    public void AChannelOfAnotherTypeMakesSerializeThrow()
    {
        var data = new SimulationsXML();
        // The channel list takes any object, so a string can be added here, and the failure only
        // shows up when serializing.
        data.ChannelsInformation.Channels.Add("not a channel");
        Assert.Throws<InvalidOperationException>(() => Write(data));
    }
}
