using System.Collections.Generic;
using EasyControllerUtility.Classes;
using System.Windows.Forms;
using System.Xml;

namespace EasyControllerUtility.Parser
{
    public static class FunctionParser
    {
        /// <summary>
        /// Effettua il parse delle Funzioni contenute all'interno del file di configurazione
        /// </summary>
        /// <param name="reader">L'object Reader per poter leggere il file di configurazione</param>
        /// <returns>Una lista di funzioni definite nel file di configurazione</returns>
        public static List<Function> ParseFunctions(XmlTextReader reader)
        {
            //Inizializzo la lista delle funzioni che sarà popolata durante il parse
            List<Function> functions = new List<Function>();

            // Reads forward until the closing Functions tag; Function elements found anywhere in
            // between are parsed, other elements are skipped.
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                switch (nType)
                {
                    //Nodi figli
                    case XmlNodeType.Element:

                        switch (reader.Name)
                        {
                            case "Function":
                                // ParseFunction consumes the reader up to the matching closing
                                // Function tag, so this loop continues after it.
                                functions.Add(ParseFunction(reader));
                                break;
                        }

                        break;
                    //Fine del nodo Functions
                    case XmlNodeType.EndElement:

                        if (string.Compare(reader.Name, "Functions") == 0)
                        {
                            // Returning here leaves the reader just past Functions for the
                            // caller's loop to continue.
                            return functions;
                        }

                        break;
                }
            }

            return functions;
        }

        /// <summary>
        /// Torna un oggetto di tipo Functions che rappresenta una funzione presente nel file di configurazione
        /// </summary>
        /// <param name="reader">L'object Reader per poter leggere il file di configurazione</param>
        /// <returns>Restituisce un object che rappresenta la singola funzione</returns>
        private static Function ParseFunction(XmlTextReader reader)
        {
            // Stays null if the input ends before a closing Function tag, and that null is added
            // to the caller's list.
            Function func = null;

            //Variabili d'appoggio per riempire l'oggetto di ritorno
            string name = string.Empty;
            // If no Channels element is present the function keeps this empty list rather than
            // null.
            List<FunctionChannel> functionChannels = new List<FunctionChannel>();

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                switch (nType)
                {
                    //Nodi figli
                    case XmlNodeType.Element:

                        switch (reader.Name)
                        {
                            case "Name":
                                // Name and channels may appear in either order; the object is
                                // built only at the closing tag.
                                name = UtilityParser.ParseStringValue(reader);
                                break;
                            case "Channels":
                                // A self-closing Channels has no closing tag to stop on
                                if (!reader.IsEmptyElement)
                                {
                                    functionChannels = ParseFunctionChannels(reader);
                                }
                                break;
                        }

                        break;
                    //Fine del nodo Function
                    case XmlNodeType.EndElement:

                        if (string.Compare(reader.Name, "Function") == 0)
                        {
                            func = new Function(name);
                            func.Channels = functionChannels;

                            return func;
                        }

                        break;
                }
            }

            return func;
        }

        /// <summary>
        /// Effettua il parse dei canali di comunicazione delle Funzioni
        /// </summary>
        /// <param name="reader">L'object Reader per poter leggere il file di configurazione</param>
        /// <returns>Restituisce una Lista di canali di comunicazione assegnati alla funzione</returns>
        private static List<FunctionChannel> ParseFunctionChannels(XmlTextReader reader)
        {
            //Inizializzo la lista
            List<FunctionChannel> functionChannels = new List<FunctionChannel>();

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                switch (nType)
                {
                    //Nodi figli
                    case XmlNodeType.Element:

                        switch (reader.Name)
                        {
                            case "Channel":
                                // Each Channel is parsed to its closing tag before the next one is
                                // looked for.
                                functionChannels.Add(ParseFunctionChannel(reader));
                                break;
                        }

                        break;
                    //Fine del nodo Channels
                    case XmlNodeType.EndElement:

                        if (string.Compare(reader.Name, "Channels") == 0)
                        {
                            return functionChannels;
                        }

                        break;
                }
            }

            return functionChannels;
        }

        /// <summary>
        /// Parsa i singoli canali di comunicazioe e restituisce l'object che li rappresenta
        /// </summary>
        /// <param name="reader">L'object Reader per poter leggere il file di configurazione</param>
        /// <returns>Restituisce un objecto che rappresenta il singolo canale di comunicazione</returns>
        private static FunctionChannel ParseFunctionChannel(XmlTextReader reader)
        {
            // Returned as null if the input ends before the closing Channel tag.
            FunctionChannel funCh = null;

            //Variabili
            int owner = int.MinValue;
            // int.MinValue marks an element that was never found; it is passed through unchanged
            // into the FunctionChannel.
            int chIndex = int.MinValue;

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                switch (nType)
                {
                    //Nodi figli
                    case XmlNodeType.Element:

                        switch (reader.Name)
                        {
                            case "IndividualAddr":
                                // If IndividualAddr appears more than once, the last value read
                                // wins.
                                owner = UtilityParser.ParseIntValue(reader);
                                break;
                            case "ChannelIndex":
                                chIndex = UtilityParser.ParseIntValue(reader);
                                break;
                        }

                        break;
                    //Fine del nodo Channel
                    case XmlNodeType.EndElement:

                        if (string.Compare(reader.Name, "Channel") == 0)
                        {
                            funCh = new FunctionChannel(owner, chIndex);
                            return funCh;
                        }

                        break;
                }
            }

            return funCh;
        }
    }
}
