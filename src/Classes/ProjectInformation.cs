namespace EasyControllerUtility.Classes
{
    /// <summary>
    /// The general information of the project: its owner, its dates and the counts of its
    /// devices, channels, functions and repeaters.
    /// </summary>
    public class ProjectInformation
    {
        #region PROPERTIES
        public string Name { get; set; }
        public string Customer { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Date { get; set; }
        public string Notes { get; set; }
        public int DeviceCount { get; set; }
        public int MaxDevices { get; set; }
        public int ChannelCount { get; set; }
        public int MaxChannels { get; set; }
        public int FunctionCount { get; set; }
        public int RepeaterCount { get; set; }
        #endregion
    }
}
