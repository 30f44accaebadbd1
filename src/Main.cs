using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using EasyControllerUtility.Classes;
using EasyControllerUtility.Parser;

namespace EasyControllerUtility
{
    /// <summary>
    /// The main window: the project file, the report's fields, and the buttons that write the report
    /// and cancel it. Every text comes from the language chosen in Program.currentLanguage.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Builds the window in the current language.
        /// </summary>
        /// <param name="arg">The command line; null when it is empty</param>
        /// <param name="isFilled">True when a project file was given on the command line</param>
        public Main(string[] arg, bool isFilled)
        {
            InitializeComponent();

            this.Text = Program.currentLanguage.GetText("Title");
            lblProjectFile.Text = Program.currentLanguage.GetText("LabelProjectFile");
            btnBrowse.Text = Program.currentLanguage.GetText("ButtonBrowse");
            lblExecuter.Text = Program.currentLanguage.GetText("LabelExecuter");
            lblCompany.Text = Program.currentLanguage.GetText("LabelCompany");
            lblTechnician.Text = Program.currentLanguage.GetText("LabelTechnician");
            lblPhone.Text = Program.currentLanguage.GetText("LabelPhone");
            lblMobilePhone.Text = Program.currentLanguage.GetText("LabelMobilePhone");
            lblAddress.Text = Program.currentLanguage.GetText("LabelAddress");
            lblEmail.Text = Program.currentLanguage.GetText("LabelEmail");
            btnReport.Text = Program.currentLanguage.GetText("ButtonReport");
            btnCancel.Text = Program.currentLanguage.GetText("ButtonCancel");

            // The file given on the command line is the one chosen
            if (isFilled)
            {
                txtProjectFile.Text = arg[0];
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtProjectFile.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Hands the fields to Report and starts the work, which writes the report beside the project
        /// file with the extension .doc.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            string projectFile = txtProjectFile.Text;
            if (projectFile.Length == 0)
            {
                lblStatus.Text = Program.currentLanguage.GetText("StatusNoFile");
                return;
            }

            Report.ProjectExecuter = txtExecuter.Text;
            Report.Company = txtCompany.Text;
            Report.Technician = txtTechnician.Text;
            Report.Phone = txtPhone.Text;
            Report.MobilePhone = txtMobilePhone.Text;
            Report.Address = txtAddress.Text;
            Report.Email = txtEmail.Text;

            btnReport.Enabled = false;
            lblStatus.Text = Program.currentLanguage.GetText("StatusWorking");
            string reportFile = Path.ChangeExtension(projectFile, ".doc");
            worker.RunWorkerAsync(new string[] { projectFile, reportFile });
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            worker.CancelAsync();
        }

        /// <summary>
        /// Reads the project file and, when it gives a document, writes its report.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] args = (string[]) e.Argument;
            EasyProjectDoc projectDoc = EasyProjectParser.Parse(worker, e);
            if (projectDoc != null)
            {
                Report.Generate(projectDoc, args[1], worker, e);
            }
        }

        /// <summary>
        /// Shows how the work ended: cancelled, failed, or its result (the parser's message or the
        /// saved report's path).
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                lblStatus.Text = Program.currentLanguage.GetText("StatusCancelled");
            }
            else if (e.Error != null)
            {
                lblStatus.Text = e.Error.Message;
            }
            else
            {
                lblStatus.Text = Convert.ToString(e.Result);
            }
            btnReport.Enabled = true;
        }
    }
}
