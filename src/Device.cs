using System.Collections.Generic;

namespace EasyControllerUtility {
    /// <summary>
    /// Rappresentation of a knx device
    /// </summary>
	public class Device {
        /// <summary>
        /// The individual address of the device
        /// </summary>
		public int IndividualAddress { get; set; }
        /// <summary>
        /// The mask's version of the device
        /// </summary>
		public int MaskVersion { get; set; }
        /// <summary>
        /// The manufacturer code of the device
        /// </summary>
		public int Manufacturer { get; set; }
        /// <summary>
        /// The application code of the device
        /// </summary>
		public int Application { get; set; }
        /// <summary>
        /// The version of the application of the device
        /// </summary>
		public int ApplicationVersion { get; set; }
        /// <summary>
        /// The device's serial number
        /// </summary>
		public string SerialNumber { get; set; }
        /// <summary>
        /// The device's name
        /// </summary>
		public string Name { get; set; }
        /// <summary>
        /// Switch completely configured
        /// </summary>
		public bool CompleteProg { get; set; }
        /// <summary>
        /// True if the device is in error.
        /// </summary>
		public bool Error { get; set; }
        /// <summary>
        /// True if the device is virtual
        /// </summary>
		public bool Virtual { get; set; }
        /// <summary>
        /// Contains all device's channels
        /// </summary>
		public List<Channel> Channels { get; private set; }

        /// <summary>
        /// Initializes a device
        /// </summary>
        /// <param name="indAdd">The individual address of the device</param>
        /// <param name="mask">The mask's version of the device</param>
        /// <param name="man">The manufacturer code of the device</param>
        /// <param name="app">The application code of the device</param>
        /// <param name="appVers">The version of the application of the device</param>
        /// <param name="sn">The device's serial number</param>
        /// <param name="name">The device's name</param>
        /// <param name="completeProg">True if the device is completely configured</param>
        /// <param name="error">True if the device is incomplete or error</param>
        /// <param name="virtualFlag">True if the device is virtual</param>
		public Device(int indAdd, int mask, int man, int app, int appVers, string sn, string name, bool completeProg, bool error, bool virtualFlag) {
			IndividualAddress = indAdd;
			MaskVersion = mask;
			Manufacturer = man;
			Application = app;
			ApplicationVersion = appVers;
			SerialNumber = sn;
			Name = name;
			CompleteProg = completeProg;
			Error = error;
			Virtual = virtualFlag;
			// Channels has a private setter, so AddChannel is the only way to fill it from
			// outside.
			Channels = new List<Channel>();
		}

        /// <summary>
        /// Add a channel to the list
        /// </summary>
        /// <param name="ch">The Channel to add</param>
		public void AddChannel(Channel ch) {
			// No duplicate check. Two channels may share a ChannelIndex, and GetChannel then finds
			// only the first.
			this.Channels.Add(ch);
		}

        /// <summary>
        /// Returns the channel at the given index.
        /// </summary>
        /// <param name="index">The index of the wanted Channel</param>
        /// <returns>Returns the Channel if found or null</returns>
		public Channel GetChannel(int index) {
			// Matches on ChannelIndex, not list position. For example, channels with indices 3 and
			// 5 give GetChannel(5) the second one and GetChannel(1) null.
			foreach(Channel ch in Channels) {
				if(ch.ChannelIndex == index) {
					return ch;
				}
			}
			return null;
		}

        /// <summary>
        /// Returns a static string describing de device.
        /// </summary>
        /// <returns>Returns the code corrisponding to the given Application code or the string NO CODE if unknown code</returns>
		public string GetCode() {
			string code;
			// Looks up the Application code. Codes absent from the table, including the
			// int.MinValue left for a missing Application element, fall to the fallback string.
			if(_code.TryGetValue(Application, out code)) {
				return code;
			} else {
				return "NO CODE";
			}
		}

        /// <summary>
        /// Keys must stay unique. A duplicate key makes the collection initializer throw when the
        /// type is first initialized, and that would break every Device.
        /// </summary>
        private static Dictionary<int, string> _code = new Dictionary<int, string>() {
			{57601, "GW90834"},
			{57602, "GW1x752"},
			{57603, "GW1x756"},
			{57606, "GW1x766"},
			{57607, "GW1x767"},
			{57608, "GW90844"},
			{57609, "GW90845"},
			{57610, "GW90836"},
			{57611, "GW90861"},
			{57613, "GW1x776"},
			{57623, "GW90851"},
			{57624, "GW90852"},
			{57629, "GW20476"},
			{57630, "GW12771"},
			{57703, "GW12772"},
			{58113, "GW1x761"},
			{58115, "GW1x763"},
			{57614, "GW90849"},
			{57632, "GW10741"},
			{57633, "GW1x753"},
			{57634, "GW1x754"},
			{57635, "GW1x755"},
			{57636, "GW10948"},
			{57616, "GW90835"},
			{57617, "GW90836A"},
			{57857, "GW90834A"},
			{57858, "GW90833"}, 
			{58116, "GW1x764"},
			{58117, "GW1x765"},
			{58118, "GW1x769"},
			{57859, "GW90854"},
			{57860, "GW90855"},
			{57936, "GW1x961"},
			{57937, "GW1x962"},
            {58119, "GW1x764H"},
			{58120, "GW1x765H"},
			{58121, "GW1x769H"}
		};
	}
}
