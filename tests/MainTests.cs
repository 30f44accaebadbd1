/*
 * Builds the main window the way Program does, in the chosen language and with the command-line
 * file, then drives its write button end to end. Texts are read once in the constructor, so each
 * form shows the language set before it was made. The write path runs on the BackgroundWorker and
 * ends when the button is enabled again, while an empty project file is refused before any work
 * starts.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Report's fields, the parser's validity flag and the current language are static and shared
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyControllerUtility.Tests
{
    /// <summary>
    /// The main window as Program makes it; run under Xvfb where there is no screen.
    /// </summary>
    public class MainTests
    {
        [Fact]
        public void Start_BuildsTheWindowInTheChosenLanguageWithTheFileChosen()
        {
            // LoadLanguage must come first, because SetDictionary only looks in the loaded
            // languages and throws for any other name.
            Program.currentLanguage.LoadLanguage();
            Program.currentLanguage.SetDictionary(Properties.Settings.Default.Language);
            using (Main form = new Main(new[] { ParserTests.Sample }, true))
            {
                Assert.Equal(ParserTests.Sample, form.Controls["txtProjectFile"].Text);
                Assert.Equal("Crea report", form.Controls["btnReport"].Text);
            }

            Program.currentLanguage.SetDictionary("English");
            // A null command line is fine here, because with isFilled false the constructor never
            // reads arg[0].
            using (Main form = new Main(null, false))
            {
                Assert.Equal("", form.Controls["txtProjectFile"].Text);
                Assert.Equal("Write report", form.Controls["btnReport"].Text);
            }
        }

        [Fact]
        public void WriteButton_WritesTheReportBesideTheProjectFile()
        {
            Program.currentLanguage.LoadLanguage();
            Program.currentLanguage.SetDictionary("Italiano");
            // A fresh random directory gives the report a known, unused path, since the report is
            // written as dir/Progetto.doc beside the copied project.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string project = Path.Combine(dir, "Progetto.xml");
            Directory.CreateDirectory(dir);
            File.Copy(ParserTests.Sample, project);

            using (Main form = new Main(new[] { project }, true))
            {
                // The form is shown because PerformClick raises Click only when the button can be
                // selected, which needs it visible.
                form.Show();
                // Lower-case input, so the capitalized line checked below shows that the report
                // rewrote it.
                form.Controls["txtExecuter"].Text = "giuseppe verdi";
                Button write = (Button) form.Controls["btnReport"];
                // The click disables the button and only RunWorkerCompleted enables it again, so
                // the loop waits on that flag, pumping messages so the completion can run, for at
                // most 30 seconds.
                write.PerformClick();
                Stopwatch watch = Stopwatch.StartNew();
                while (!write.Enabled && watch.ElapsedMilliseconds < 30000)
                {
                    Application.DoEvents();
                }

                string report = Path.Combine(dir, "Progetto.doc");
                // On success the status shows e.Result, which is the saved report's path.
                Assert.Equal(report, form.Controls["lblStatus"].Text);
                Assert.Contains("Esecutore: Giuseppe Verdi\n", File.ReadAllText(report));

                // An empty path makes the click return before the worker starts, so the status is
                // already set when it returns and no waiting is needed.
                form.Controls["txtProjectFile"].Text = "";
                write.PerformClick();
                Assert.Equal("Selezionare un file di progetto", form.Controls["lblStatus"].Text);
            }
            Directory.Delete(dir, true);
        }
    }
}
