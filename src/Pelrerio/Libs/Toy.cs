/*
 * Holds the state of one matched HID device: its path, its position in the search's path list, its
 * open handles and its notification handle.
 */
using System;

namespace Pelrerio.Libs
{
    public class Toy
    {
        /// <summary>
        /// addToyConnected uses this position, not the path, to spot a device it already holds.
        /// </summary>
        public int nDevicePathMemberIndex;
        public bool bDetected;
        public string sPathName;
        public int nHIDHandle;
        public int nReadHandle;
        public IntPtr ptrDeviceNotificationHandle;
   

        public Toy(bool detected, string path, int hidHandle, int readHandle, IntPtr ptrDeviceNotificationHandle, int memberIndex)
        {
            bDetected = detected;
            sPathName = path;
            nHIDHandle = hidHandle;
            nReadHandle = readHandle;
            this.ptrDeviceNotificationHandle = ptrDeviceNotificationHandle;
            nDevicePathMemberIndex = memberIndex;
        }
         
    }
}
