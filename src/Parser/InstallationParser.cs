using System;
using System.Xml;
using EasyControllerUtility.Classes;

namespace EasyControllerUtility.Parser
{
    internal static class InstallationParser
    {
        /// <summary>
        /// Effettua il parse dell'oggetto Installation dal file di configurazione
        /// </summary>
        /// <param name="reader">L'oggetto xmlReader con il quale poter leggere il file</param>
        /// <returns>L'Object Installation con tutti i suoi dispositivi nella Lista</returns>
        public static Installation Parse(XmlTextReader reader)
        {
            // The reader is shared and advanced forward-only by the nested parsers, so each one
            // returns positioned just past its own closing tag and this loop resumes from there.
            Installation installation = new Installation();

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                switch (nType)
                {
                    case XmlNodeType.Element:
                        //Se ho trovato il nodo Installation e non è un elemento vuoto allora ha figli/devices
                        if (string.Compare(reader.Name, "Installation") == 0 && !reader.IsEmptyElement)
                        {
                            //Parso i dispositivi del nodo genitore
                            installation.Devices = DeviceParser.ParseDevices(reader);

                            //Parso le funzioni del nodo genitore
                            installation.Functions = FunctionParser.ParseFunctions(reader);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        //Se sono a fine del nodo genitore allora esco dal ciclo e torno l'oggetto
                        //con la lista di devices
                        if (string.Compare(reader.Name, "Installation") == 0)
                        {
                            // Returning on the closing Installation tag stops reading there;
                            // anything after it in the file is not consumed here.
                            return installation;
                        }
                        break;
                }
            }

            // Reached only if the file ends without a closing Installation tag; the object is
            // returned with whatever was parsed so far.
            return installation;
        }
    }
}
