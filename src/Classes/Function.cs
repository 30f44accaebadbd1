using System.Collections.Generic;

namespace EasyControllerUtility.Classes {
    /// <summary>
    /// Rappresentation of a group of communication objects.
    /// </summary>
	public class Function {
        /// <summary>
        /// The function's name
        /// </summary>
		public string Name { get; set; }
        /// <summary>
        /// A list of FunctionChannels
        /// </summary>
		public List<FunctionChannel> Channels { get; set; }

        /// <summary>
        /// Initializes a function with a given name.
        /// </summary>
        /// <param name="name">The name of the function</param>
		public Function(string name) {
			Name = name;
			// Starts empty so callers can add channels without a null check.
			Channels = new List<FunctionChannel>();
		}
	}
}
