/*
 * Holds an installation's devices and functions, and finds a device by its individual address.
 */
using System.Collections.Generic;

namespace EasyControllerUtility.Classes
{
    public class Installation
    {
        public List<Device> Devices { get; set; }
        public List<Function> Functions { get; set; }
       
        /// <summary>
        /// Returns the first matching device, or null if none matches; a null Devices list throws.
        /// </summary>
        public Device GetDevice(int address)
        {
            foreach(Device dev in Devices)
            {
                if (dev.IndividualAddress == address)
                    return dev;
            }
            return null;
        }
    }
}
