/*
 * Describes one accepted device: a display name, plus vendor and product IDs as hex strings whose
 * numeric forms stay 0 until swUSB.Init parses them.
 */
namespace Pelrerio.Libs
{
  public class swUSBDevice
  {
  
    public string sProductName;
    public string sVendorID;
    public string sProductID;
    public short myVendorID;
    public short myProductID;

      public swUSBDevice(string name, string vendorID, string productID)
      {
          sProductName = name;
          sVendorID = vendorID;
          sProductID = productID;
          myVendorID = 0;
          myProductID = 0;
      } 
  }  
}
