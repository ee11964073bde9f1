#:project ../src/ProgrammableAttenuatorSFP.csproj
#:property PublishAot=false

// Reads a state file or a simulation data file, picked by its root element, and writes it back
// to standard output with the same serializer.
using System.Xml;
using System.Xml.Serialization;
using ProgrammableAttenuatorSFP;

var document = new XmlDocument();
document.Load(args[0]);
var type = document.DocumentElement!.LocalName == "state" ? typeof(State) : typeof(SimulationsXML);
var serializer = new XmlSerializer(type);
serializer.Serialize(Console.Out, serializer.Deserialize(new XmlNodeReader(document)));
Console.WriteLine();
