using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using EasyControllerUtility.Classes;

namespace EasyControllerUtility.Parser
{
    public static class EasyProjectParser
    {
        /// <summary>
        /// Cleared by ValidationCallBack on any validation error; ValidateXml resets it to true
        /// before each run.
        /// </summary>
        private static bool _xmlIsValid = true;

        public static EasyProjectDoc Parse(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // e.Argument must be a string array whose first element is the file path.
            String[] args = (String[]) e.Argument;
            String filename = args[0];

            XmlTextReader reader = null;
            bool error = false;
            String errorMessage = "";

            try
            {
                FileStream fileStream = File.OpenRead(filename);
                String swXml = XMLObfuscate.Read(fileStream, worker, e);
                // A cancelled Read or validation keeps its "Annullato".
                if (e.Cancel || !ValidateXml(swXml, worker, e))
                {
                    e.Result = e.Cancel ? e.Result : "File non valido!";
                    return null;
                }

                TextReader sr = new StringReader(swXml);
                reader = new XmlTextReader(sr);
            }
            catch (Exception ex)
            {
                // Exceptions from opening, unmasking, schema loading or malformed XML end here;
                // the message becomes e.Result and the caller gets null.
                error = true;
                errorMessage = ex.Message;
            }
            if (error)
            {
                e.Result = errorMessage;
                return null;
            }

            // Only reached with a non-null reader, so the null branch of ParseProject is not taken
            // from here.
            return ParseProject(reader, worker, e);
        }

        private static bool ValidateXml(String XMLText, BackgroundWorker worker, DoWorkEventArgs e)
        {
            _xmlIsValid = true;

            // Create the XmlSchemaSet class.
            XmlSchemaSet sc = new XmlSchemaSet();
            string AssemblyPath = Path.GetDirectoryName(Application.ExecutablePath);

            String Schema = AssemblyPath + "\\xsd\\EasyProjectDoc.xsd";
            // A missing schema file throws here, and Parse catches it.
            sc.Add("urn:easyprojectdoc-schema", Schema);

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = sc;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

            TextReader sr = new StringReader(XMLText);
            XmlReader reader = XmlReader.Create(sr, settings);
            // The document is read only to drive validation and its content is discarded;
            // cancellation is checked after each node.
            while (reader.Read())
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    e.Result = "Annullato";
                    return false;
                }
            }
            return _xmlIsValid;
        }


        private static void ValidationCallBack(object sender, ValidationEventArgs e) 
        {
            _xmlIsValid = false;
        }

     
        /// <summary>
        /// Scans to the EasyProjectDoc start tag and runs the two sub-parsers in that order, since
        /// both advance the same reader. It returns at an EasyProjectDoc end tag; if the input ends
        /// first, it returns what was filled, possibly with both properties null.
        /// </summary>
        private static EasyProjectDoc ParseProject(XmlTextReader reader, BackgroundWorker worker, DoWorkEventArgs e)
        {
            EasyProjectDoc easy3Doc = new EasyProjectDoc();

            if (reader != null)
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:

                            if (String.Compare(reader.Name, "EasyProjectDoc") == 0)
                            {
                                easy3Doc.ProjectInformation = ProjectInformationParser.Parse(reader);
                                easy3Doc.Installation = InstallationParser.Parse(reader);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (String.Compare(reader.Name, "EasyProjectDoc") == 0)
                            {
                                reader.Close();
                                return easy3Doc;
                            }
                            break;
                    }
                }
                reader.Close();
                return easy3Doc;
            }
            return null;
        }

    }
}
