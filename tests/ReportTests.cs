/*
 * Writes the report of the parsed sample through Report's static fields and checks it line by line
 * in the saved text. The second test checks that a cancellation already pending stops
 * Report.Generate before it saves anything, and that it also makes the parser return null.
 */
using System.ComponentModel;
using System.IO;
using EasyControllerUtility.Classes;
using Xunit;

namespace EasyControllerUtility.Tests
{
    /// <summary>
    /// The installation report written from the sample project file, and cancelling the work.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void Generate_Sample_WritesEverySection()
        {
            DoWorkEventArgs e;
            EasyProjectDoc doc = ParserTests.Parse(ParserTests.Sample, new BackgroundWorker(), out e);
            // Inputs in mixed and lower case. The expected lines show that the executer and
            // technician are capitalized word by word, while phone numbers are kept as typed.
            Report.ProjectExecuter = "giuseppe VERDI";
            Report.Company = "rossi srl";
            Report.Technician = "anna bianchi";
            Report.Phone = "02 7654321";
            Report.MobilePhone = "333 1234567";
            Report.Address = "Via Milano 2";
            Report.Email = "verdi@example.com";
            // GetTempFileName creates an empty file, which Generate then overwrites with the
            // report text.
            string file = Path.GetTempFileName();

            Report.Generate(doc, file, new BackgroundWorker(), e);

            // Generate's result is the saved path, which the main window shows as its status.
            Assert.Equal(file, e.Result);
            string text = File.ReadAllText(file);
            Assert.Contains("Esecutore: Giuseppe Verdi\n", text);
            Assert.Contains("Tecnico: Anna Bianchi\n", text);
            Assert.Contains("Cellulare: 333 1234567\n", text);
            Assert.Contains("Note: Impianto di prova, più luci\n", text);
            Assert.Contains("Dispositivi: 3 di 64\n", text);
            Assert.Contains("Dispositivo: 3\nIndirizzo fisico: 1.1.3\nCodice: GW90834\nNome: Attuatore 4 canali\nNumero di serie: 0045A1B2C3D4\n", text);
            Assert.Contains("Oggetto 0: Comando on/off - 1/2/3, 1/2/4\n", text);
            Assert.Contains("Parametro Ritardo = 5 (Secondi di ritardo)\n", text);
            Assert.Contains("Dispositivo: V\nIndirizzo fisico: 1.1.255\nCodice: GW10741\n", text);
            Assert.Contains("Dispositivo: V\nIndirizzo fisico: -\nCodice: NO CODE\n", text);
            // Each function is followed by its channels, indented four spaces. Each one gives the
            // device number, the physical address in brackets, the device name and the channel.
            Assert.Contains("Funzione: Luci soggiorno\n    Dispositivo 3 (1.1.3) Attuatore 4 canali - Canale 1: Luce soggiorno\n" +
                            "    Dispositivo V (1.1.255) Pulsantiera - Canale 1: Pulsante 1\n", text);
            File.Delete(file);
        }

        [Fact]
        public void CancelledWork_StopsAndSavesNothing()
        {
            BackgroundWorker worker = new BackgroundWorker();
            // Without cancellation support, CancelAsync throws InvalidOperationException.
            worker.WorkerSupportsCancellation = true;
            // Report's fields are static: the ones it capitalizes must be set whichever test ran first
            Report.ProjectExecuter = "";
            Report.Company = "";
            Report.Technician = "";
            DoWorkEventArgs e;
            // The sample is parsed before the cancel, so Generate receives a real document.
            EasyProjectDoc doc = ParserTests.Parse(ParserTests.Sample, worker, out e);
            string file = Path.Combine(Path.GetTempPath(), "cancelled-report.doc");
            // File.Delete does not throw when the file is absent. It removes any report left from
            // an earlier run, so the Exists check below means something.
            File.Delete(file);
            // Calling CancelAsync without RunWorkerAsync only sets CancellationPending, which
            // Generate and the parser then find already set.
            worker.CancelAsync();

            Report.Generate(doc, file, worker, e);
            Assert.True(e.Cancel);
            Assert.Equal("Annullato", e.Result);
            Assert.False(File.Exists(file));

            // The same worker still has its cancellation pending, so the parser stops too and
            // gives no document.
            Assert.Null(ParserTests.Parse(ParserTests.Sample, worker, out e));
            Assert.True(e.Cancel);
        }
    }
}
