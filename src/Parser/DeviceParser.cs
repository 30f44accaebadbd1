using EasyControllerUtility.Classes;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace EasyControllerUtility.Parser {
	internal static class DeviceParser {
		/// <summary>
		/// Returns a list of devices built parsing the devices section of the XmlTextReader passed as an arguement
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a devices list built on the basis of input's informations</returns>
		public static List<Device> ParseDevices(XmlTextReader reader) {
			List<Device> devList = new List<Device>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						// Both the section tag and each Device tag hand control to ParseDevice,
						// which reads on until the next closing Device tag.
						if(string.Compare(reader.Name, "Devices") == 0 || string.Compare(reader.Name, "Device") == 0) {
							// A self-closing tag produces no EndElement node. Descending into one
							// would let the child parser run past it and swallow the following
							// siblings.
							if(!reader.IsEmptyElement) {
								// ParseDevice returns null if the stream ends before a closing
								// Device tag, so the list may hold null in that case.
								devList.Add(ParseDevice(reader));
							}
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "Devices") == 0) {
							return devList;
						} break;
				}
			}
			return devList;
		}

		/// <summary>
		/// Contructs a device built parsing the device section of the xml file passed as an XmlTextReader.
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a device built on the basis of input's informations</returns>
		private static Device ParseDevice(XmlTextReader reader) {
			Device dev = null;
			// int.MinValue marks a numeric field that was absent. It passes straight into Device
			// unchanged.
			int indAdd = int.MinValue, mask = int.MinValue, man = int.MinValue, app = int.MinValue, appVers = int.MinValue;
			// Absent text fields stay empty strings, not null.
			string sn = string.Empty, name = string.Empty;
			// Absent flags default to false.
			bool error = false, completeProg = false, virtualFlag = false;
			// Starts empty so a device without a Channels element still gets no channels rather
			// than a null list.
			List<Channel> chList = new List<Channel>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						switch(reader.Name) {
							case "Device":
								break;
							case "IndividualAddr":
								indAdd = UtilityParser.ParseIntValue(reader);
								break;
							case "MaskVersion":
								mask = UtilityParser.ParseIntValue(reader);
								break;
							case "Manufacturer":
								man = UtilityParser.ParseIntValue(reader);
								break;
							case "Application":
								app = UtilityParser.ParseIntValue(reader);
								break;
							case "ApplicationVersion":
								appVers = UtilityParser.ParseIntValue(reader);
								break;
							case "SerialNumber":
								sn = UtilityParser.ParseStringValue(reader);
								break;
							case "Name":
								name = UtilityParser.ParseStringValue(reader);
								break;
							case "CompleteProg":
								completeProg = UtilityParser.ParseBoolValue(reader);
								break;
							case "Error":
								error = UtilityParser.ParseBoolValue(reader);
								break;
							case "Virtual":
								virtualFlag = UtilityParser.ParseBoolValue(reader);
								break;
							case "Channels":
								// Channels replaces the list outright. A second Channels element
								// would discard the channels read from the first. A self-closing
								// Channels has no end tag to stop on, so it is skipped.
								if(!reader.IsEmptyElement) {
									chList = ParseDeviceChannels(reader);
								} break;
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "Device") == 0) {
							// Each channel's own closing Channel tag is consumed inside
							// ParseDeviceChannel, so this end tag can only belong to the device.
							dev = new Device(indAdd, mask, man, app, appVers, sn, name, completeProg, error, virtualFlag);
							foreach(Channel ch in chList) {
								dev.AddChannel(ch);
							}
							return dev;
						} break;
				}
			}
			// Null here means the document ended before the device was closed.
			return dev;
		}

		/// <summary>
		/// Contructs and returns a ChannelsList generated from the parsing of the xml file passed as an XmlTextReader argument.
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a Channels List built on the basis of input's informations</returns>
		private static List<Channel> ParseDeviceChannels(XmlTextReader reader) {
			List<Channel> chList = new List<Channel>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						// Each Channel element is read through to its own end tag by
						// ParseDeviceChannel, so nested tags never reach this loop.
						if(string.Compare(reader.Name, "Channel") == 0) {
							chList.Add(ParseDeviceChannel(reader));
						} break;
					case XmlNodeType.EndElement: 
						// Only the closing Channels tag ends the list. End tags of inner elements
						// are consumed by the child parsers.
						if(string.Compare(reader.Name, "Channels") == 0) {
							return chList;
						} break;
				}
			}
			return chList;
		}

		/// <summary>
		/// Contructs and returns a Channel generated from the parsing of the xml file passed as an XmlTextReader argument.
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a Channel built on the basis of input's informations</returns>
		private static Channel ParseDeviceChannel(XmlTextReader reader) {
			Channel ch = null;
			// A SelectedAdjustable left at int.MinValue makes Channel.IsAdjustable false.
			int channelCode = int.MinValue, classification = int.MinValue, index = int.MinValue, selectedAdjustable = int.MinValue;
			string name = string.Empty;
			List<CommunicationObject> comObjList = new List<CommunicationObject>();
			List<Parameter> paramList = new List<Parameter>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						switch(reader.Name) {
							case "ChannelCode":
								channelCode = UtilityParser.ParseIntValue(reader);
								break;
							case "Name":
								name = UtilityParser.ParseStringValue(reader);
								break;
							case "Classification":
								classification = UtilityParser.ParseIntValue(reader);
								break;
							case "ChannelIndex":
								index = UtilityParser.ParseIntValue(reader);
								break;
							case "CommunicationObjects":
								// Self-closing CommunicationObjects is skipped because it has no
								// end tag for the sub-parser to stop on.
								if(!reader.IsEmptyElement) {
									comObjList = ParseCommunicationObjects(reader);
								} break;
							case "Parameters":
								// Same guard as for communication objects. An empty Parameters
								// element leaves the list empty.
								if(!reader.IsEmptyElement) {
									paramList = ParseParameters(reader);
								} break;
							case "SelectedAdjustable":
								selectedAdjustable = UtilityParser.ParseIntValue(reader);
								break;
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "Channel") == 0) {
							ch = new Channel(channelCode, name, classification, index, selectedAdjustable);
							foreach(CommunicationObject comObj in comObjList) {
								ch.AddCommunicationObject(comObj);
							}
							foreach(Parameter param in paramList) {
								ch.AddParameter(param);
							}
							return ch;
						} break;
				}
			}
			// Null here means the stream ended inside the channel.
			return ch;
		}

		/// <summary>
		/// Returns a set of CommunicationObject by parsing the XmlTextReader passed as argument
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a CommunicationObject List built on the basis of input's informations</returns>
		private static List<CommunicationObject> ParseCommunicationObjects(XmlTextReader reader) {
			List<CommunicationObject> comObjList = new List<CommunicationObject>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						switch(reader.Name) {
							case "CommunicationObject":
								comObjList.Add(ParseCommunicationObject(reader));
								break;
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "CommunicationObjects") == 0) {
							return comObjList;
						} break;
				}
			}
			return comObjList;
		}

		/// <summary>
		/// Returns a CommunicationObject by parsing the XmlTextReader passed as argument
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a CommunicationObject built on the basis of input's informations</returns>
		private static CommunicationObject ParseCommunicationObject(XmlTextReader reader) {
			CommunicationObject comObj = null;
			string name = string.Empty;
			int index = int.MinValue;
			List<int> groupAddr = new List<int>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element:
						switch(reader.Name) {
							case "Name":
								name = UtilityParser.ParseStringValue(reader);
								break;
							case "IndexInDev":
								index = UtilityParser.ParseIntValue(reader);
								break;
							case "GroupAddresses":
								// Self-closing GroupAddresses has no end tag. Without this check
								// ParseGroupAddresses would read past this object.
								if(!reader.IsEmptyElement) {
									groupAddr = ParseGroupAddresses(reader);
								}
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if(string.Compare(reader.Name, "CommunicationObject") == 0) {
							comObj = new CommunicationObject(name, index);
							foreach(int i in groupAddr) {
								comObj.AddGroupAddress(i);
							}
							return comObj;
						}
						break;
				}
			}
			return comObj;
		}

		/// <summary>
		/// Returns a set of CommunicationObject's GroupAddresses by parsing the xml file passed as argument
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a GroupAddress list built on the basis of input's informations</returns>
		private static List<int> ParseGroupAddresses(XmlTextReader reader) {
			List<int> groupAddr = new List<int>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						switch(reader.Name) {
							case "GroupAddr":
								groupAddr.Add(UtilityParser.ParseIntValue(reader));
								break;
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "GroupAddresses") == 0) {
							return groupAddr;
						} break;
				}
			}
			return groupAddr;
		}

		/// <summary>
		/// Returns a set of parameters by parsing the xml file
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a Parameter list built on the basis of input's informations</returns>
		private static List<Parameter> ParseParameters(XmlTextReader reader) {
			List<Parameter> paramList = new List<Parameter>();
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element: 
						switch(reader.Name) {
							case "Parameter":
								paramList.Add(ParseParameter(reader));
								break;
						} break;
					case XmlNodeType.EndElement: 
						if(string.Compare(reader.Name, "Parameters") == 0) {
							return paramList;
						} break;
				}
			}
			return paramList;
		}

		/// <summary>
		/// Retuns a parameter object by parsing the xml file passed as argument
		/// </summary>
		/// <param name="reader">Xml file to be parsed</param>
		/// <returns>Returns a Parameter built on the basis of input's informations</returns>
		private static Parameter ParseParameter(XmlTextReader reader) {
			Parameter param = null;
			string name = string.Empty;
			int index = int.MinValue, value = int.MinValue;
			string description = string.Empty;
			while(reader.Read()) {
				switch(reader.NodeType) {
					case XmlNodeType.Element:
						switch(reader.Name) {
							case "Name":
								name = UtilityParser.ParseStringValue(reader);
								break;
							case "Index":
								index = UtilityParser.ParseIntValue(reader);
								break;
							case "Value":
								value = UtilityParser.ParseIntValue(reader);
								break;
							case "Description":
								description = UtilityParser.ParseStringValue(reader);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if(string.Compare(reader.Name, "Parameter") == 0) {
							param = new Parameter(name, index, value, description);
							return param;
						}
						break;
				}
			}
			return param;
		}
	}
}
