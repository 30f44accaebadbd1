using EasyControllerUtility.Classes;
using System;
using System.Collections.Generic;

namespace EasyControllerUtility
{
    /// <summary>
    /// Class rappresenting a device channel
    /// </summary>
	public class Channel {
        /// <summary>
        /// The individual code of the channel
        /// </summary>
		public int ChannelCode { get; set; }
        /// <summary>
        /// The channel's name
        /// </summary>
		public string Name { get; set; }
        /// <summary>
        /// The channel's classification
        /// </summary>
		public int Classification { get; set; }
        /// <summary>
        /// The index of the channel
        /// </summary>
		public int ChannelIndex { get; set; }
        /// <summary>
        /// The index of the currently selected adjustments
        /// </summary>
		public int SelectedAdjustable { get; set; }
        /// <summary>
        /// True if the channel is adjustable else false
        /// </summary>
		public bool IsAdjustable {
			get {
				// int.MinValue is the value the device parser leaves when SelectedAdjustable is
				// absent, so it means "not adjustable". Any other value, including 0 or negatives,
				// counts as adjustable.
				if(SelectedAdjustable != Int32.MinValue) {
					return true;
				} else {
					return false;
				}
			}
		}
        /// <summary>
        /// A list of the channel's communication objects
        /// </summary>
		public List<CommunicationObject> CommunicationObjects { get; set; }
        /// <summary>
        /// A list of the channel's parameters
        /// </summary>
		public List<Parameter> Parameters { get; set; }

        /// <summary>
        /// Initializes a channel
        /// </summary>
        /// <param name="channelCode">The individual code of the channel</param>
        /// <param name="name">The channel's name</param>
        /// <param name="classification">The channel's classification</param>
        /// <param name="index">The index of the channel</param>
        /// <param name="selectedAdjustable">The index of the currently selected adjustments</param>
		public Channel(int channelCode, string name, int classification, int index, int selectedAdjustable) {
			ChannelCode = channelCode;
			Name = name;
			Classification = classification;
			ChannelIndex = index;
			SelectedAdjustable = selectedAdjustable;
			// Both lists are created here so AddCommunicationObject and AddParameter never see
			// null.
			CommunicationObjects = new List<CommunicationObject>();
			Parameters = new List<Parameter>();
		}

		/// <summary>
		/// Appends without checking for duplicates or null.
		/// </summary>
		public void AddCommunicationObject(CommunicationObject comObject) {
			CommunicationObjects.Add(comObject);
		}

		/// <summary>
		/// Appends without checking for duplicates or null.
		/// </summary>
		public void AddParameter(Parameter param) {
			Parameters.Add(param);
		}
	}
}
