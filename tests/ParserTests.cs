using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using EasyControllerUtility.Classes;
using EasyControllerUtility.Parser;
using Xunit;

namespace EasyControllerUtility.Tests
{
    /// <summary>
    /// Reading a project file, and the scrambled format it is written in.
    /// </summary>
    public class ParserTests
    {
        /// <summary>
        /// The sample project file beside the tests.
        /// </summary>
        public static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Progetto.xml");

        /// <summary>
        /// Parses the file as the main window's work does.
        /// </summary>
        public static EasyProjectDoc Parse(string file, BackgroundWorker worker, out DoWorkEventArgs e)
        {
            // The argument pair is built the way btnReport_Click builds it: the project file first
            // and the report file second. The parser reaches the file only through e, and e is
            // handed out so that callers can check Result and Cancel afterwards.
            e = new DoWorkEventArgs(new string[] { file, Path.ChangeExtension(file, ".doc") });
            return EasyProjectParser.Parse(worker, e);
        }

        [Fact]
        public void Parse_Sample_ReadsEverySection()
        {
            DoWorkEventArgs e;
            // A new worker has no cancellation pending, so the parse runs to the end.
            EasyProjectDoc doc = Parse(Sample, new BackgroundWorker(), out e);

            Assert.NotNull(doc);
            Assert.Equal("Casa Rossi", doc.ProjectInformation.Name);
            Assert.Equal("Impianto di prova, più luci", doc.ProjectInformation.Notes);
            Assert.Equal(256, doc.ProjectInformation.MaxChannels);

            Assert.Equal(3, doc.Installation.Devices.Count);
            // Devices are kept in the file's order, so index 0 is the first device of the sample.
            Device actuator = doc.Installation.Devices[0];
            Assert.Equal(4355, actuator.IndividualAddress);
            Assert.Equal("GW90834", actuator.GetCode());
            Assert.True(actuator.CompleteProg);
            Assert.Equal(new[] { "Luce soggiorno", "Luce cucina" }, actuator.Channels.ConvertAll(ch => ch.Name));
            Channel living = actuator.GetChannel(1);
            Assert.True(living.IsAdjustable);
            Assert.Equal(new[] { 2563, 2564 }, living.CommunicationObjects[0].GroupAddresses);
            Assert.Equal("Stato", living.CommunicationObjects[1].Name);
            // Assert.Single also fails when the channel has more than one parameter.
            Parameter delay = Assert.Single(living.Parameters);
            Assert.Equal(5, delay.Data);
            Assert.Equal("Secondi di ritardo", delay.Description);
            // The second channel covers a channel that has no parameters and is not adjustable.
            Assert.False(actuator.GetChannel(2).IsAdjustable);
            Assert.Empty(actuator.GetChannel(2).Parameters);
            Assert.True(doc.Installation.Devices[2].Virtual);
            Assert.Empty(doc.Installation.Devices[2].Channels);

            Assert.Equal(new[] { "Luci soggiorno", "Luce cucina" }, doc.Installation.Functions.ConvertAll(f => f.Name));
            // A function channel points at a device by IndividualAddr and at one of its channels
            // by ChannelIndex. Resolving both through GetDevice and GetChannel must reach the
            // named button channel.
            FunctionChannel button = doc.Installation.Functions[0].Channels[1];
            Assert.Equal(4607, button.IndividualAddr);
            Assert.Equal("Pulsante 1", doc.Installation.GetDevice(button.IndividualAddr).GetChannel(button.ChannelIndex).Name);

            // Self-closing Channels: every device and function is still read, with no channels
            string noChannels = Path.GetTempFileName();
            // The lazy .*? with Singleline matches each multi-line Channels block on its own. A
            // greedy match would run from the first <Channels> to the last </Channels> and remove
            // every device and function in between.
            File.WriteAllText(noChannels, Regex.Replace(File.ReadAllText(Sample), "<Channels>.*?</Channels>", "<Channels />", RegexOptions.Singleline));
            doc = Parse(noChannels, new BackgroundWorker(), out e);
            // All three devices are still read when none of them has channels.
            Assert.Equal(new[] { 4355, 4607, 32767 }, doc.Installation.Devices.ConvertAll(d => d.IndividualAddress));
            Assert.All(doc.Installation.Devices, d => Assert.Empty(d.Channels));
            Assert.Equal(new[] { "Luci soggiorno", "Luce cucina" }, doc.Installation.Functions.ConvertAll(f => f.Name));
            Assert.All(doc.Installation.Functions, f => Assert.Empty(f.Channels));
            File.Delete(noChannels);
        }

        [Fact]
        public void Parse_BadFiles_GiveNullAndTheirMessage()
        {
            string invalid = Path.GetTempFileName();
            // A non-numeric MaxDevices makes the whole file invalid, not just that one field.
            File.WriteAllText(invalid, File.ReadAllText(Sample).Replace("<MaxDevices>64<", "<MaxDevices>molti<"));
            DoWorkEventArgs e;

            Assert.Null(Parse(invalid, new BackgroundWorker(), out e));
            Assert.Equal("File non valido!", e.Result);

            // A GUID file name makes sure the file does not exist, and the error message must name
            // it.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.Null(Parse(missing, new BackgroundWorker(), out e));
            Assert.Contains(Path.GetFileName(missing), (string) e.Result);
            File.Delete(invalid);
        }

        [Fact]
        public void XMLObfuscate_WriteThenRead_GivesTheTextBack()
        {
            // The accented letters check that non-ASCII text survives the round trip.
            string text = "<Notes>Perché più</Notes>";
            string file = Path.GetTempFileName();
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            // The writing stream is closed before the reading stream opens the same file.
            using (FileStream stream = File.Create(file))
            {
                XMLObfuscate.Write(stream, text, new BackgroundWorker(), e);
            }
            using (FileStream stream = File.OpenRead(file))
            {
                Assert.Equal(text, XMLObfuscate.Read(stream, new BackgroundWorker(), e));
            }
            File.Delete(file);
        }
    }
}
