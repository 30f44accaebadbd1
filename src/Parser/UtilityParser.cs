/*
 * Reads the text of the element the reader is on, as a string, an int or a bool, and stops at the
 * first end tag it meets. Each method returns a default when there is no text: an empty string,
 * int.MinValue or false.
 */
using System;
using System.Xml;

namespace EasyControllerUtility.Parser
{
    public static class UtilityParser
    {
        public static String ParseStringValue(XmlReader reader)
        {
            //Valore di default da restituire
            String valore = String.Empty;

            // A self-closing element such as <Name/> has no end tag, so the reader stays where it
            // is and the default is returned.
            if (!reader.IsEmptyElement)
            {
                //Eseguo il parsing
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Text:
                            // If several text nodes come before the end tag, each overwrites the
                            // last, so only the final one is kept; CDATA nodes are not matched.
                            valore = reader.Value;
                            break;
                        case XmlNodeType.EndElement:
                            return valore;
                    }
                }
            }
            return valore;
        }

        public static int ParseIntValue(XmlReader reader)
        {
            //Valore di default da restituire
            int valore = int.MinValue;

            if (!reader.IsEmptyElement)
            {
                //Eseguo il parsing
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Text:
                            try
                            {
                                // For example "42" gives 42, while "99999999999" overflows and
                                // becomes int.MaxValue. Non-numeric text throws a FormatException,
                                // which is not caught here.
                                valore = int.Parse(reader.Value);
                            }
                            catch (OverflowException)
                            {
                                valore = int.MaxValue;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            return valore;
                    }
                }
            }
            return valore;
        }

        public static bool ParseBoolValue(XmlReader reader)
        {
            //Valore di default da restituire
            bool valore = false;

            if (!reader.IsEmptyElement)
            {
                //Eseguo il parsing
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Text:
                            try
                            {
                                // bool.Parse accepts "true" or "false" in any case, with
                                // surrounding whitespace; any other text gives false.
                                valore = bool.Parse(reader.Value);                                
                            }
                            catch (FormatException)
                            {
                                valore = false;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            return valore;
                    }
                }
            }
            return valore;
        }
    }
}
