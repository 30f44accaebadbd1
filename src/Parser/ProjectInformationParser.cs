/*
 * Reads the project information section of an XML stream into a ProjectInformation object, setting
 * one property for each recognized child element and ignoring any other element. Parsing stops at
 * the ProjectInformation end tag, so the reader is left there for the caller to go on with the
 * next section.
 */
using EasyControllerUtility.Classes;
using System.Xml;

namespace EasyControllerUtility.Parser {
	internal static class ProjectInformationParser {
		/// <summary>
		/// Contructs a ProjectInformation class built parsing the xml file passed as an XmlTextReaderArguement
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a ProjectInformation class built on the basis of input's informations</returns>
		public static ProjectInformation Parse(XmlTextReader reader) {
			// Properties whose elements never appear keep the initial values the object is created
			// with.
			ProjectInformation projInfo = new ProjectInformation();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						// Names are matched case-sensitively, and a repeated element overwrites
						// the value read earlier.
						switch(reader.Name) {
							case "ProjectInformation":
								break;
							case "Name":
								projInfo.Name = UtilityParser.ParseStringValue(reader);
								break;
							case "Customer":
								projInfo.Customer = UtilityParser.ParseStringValue(reader);
								break;
							case "Address":
								projInfo.Address = UtilityParser.ParseStringValue(reader);
								break;
							case "Phone":
								projInfo.Phone = UtilityParser.ParseStringValue(reader);
								break;
							case "Email":
								projInfo.Email = UtilityParser.ParseStringValue(reader);
								break;
							case "Date":
								projInfo.Date = UtilityParser.ParseStringValue(reader);
								break;
							case "Notes":
								projInfo.Notes = UtilityParser.ParseStringValue(reader);
								break;
							case "DeviceCount":
								projInfo.DeviceCount = UtilityParser.ParseIntValue(reader);
								break;
							case "MaxDevices":
								projInfo.MaxDevices = UtilityParser.ParseIntValue(reader);
								break;
							case "ChannelCount":
								projInfo.ChannelCount = UtilityParser.ParseIntValue(reader);
								break;
							case "MaxChannels":
								projInfo.MaxChannels = UtilityParser.ParseIntValue(reader);
								break;
							case "FunctionCount":
								projInfo.FunctionCount = UtilityParser.ParseIntValue(reader);
								break;
							case "RepeaterCount":
								projInfo.RepeaterCount = UtilityParser.ParseIntValue(reader);
								break;
						} break;
					case XmlNodeType.EndElement: 
						// Only the section's own closing tag ends the loop, while the end tags of
						// the child elements are passed over.
						if(string.Compare(reader.Name, "ProjectInformation") == 0) {
							return projInfo;
						} break;
				}
			}
			// Reached only when the stream ends before the closing tag, and the partly filled
			// object is returned instead of an error.
			return projInfo;
		}
	}
}
