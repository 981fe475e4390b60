/*
 * Holds the JSON key names shared by the request and result classes. Those classes attach the
 * names through JsonProperty attributes, so the C# member names can differ from the keys on the
 * wire. The groups cover protocol switches, per-protocol timeouts, per-protocol result text and
 * code, and the fields of each detected device.
 */
namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK
{
    internal class Constants
    {
        #region class constants

        public const string ResultJsonName = "result";

        //Json names
        public const string EnableUSB = "enableUsb";
        public const string EnableWSD = "enableWsd";
        public const string EnableSLP = "enableSlp";
        public const string EnableSNMP = "enableSnmp";

        //Timeout
        public const string SlpTimeout = "slpTimeout";
        public const string SnmpTimeout = "snmpTimeout";
        public const string WsdTimeout = "wsdTimeout";

        //EDM detailed result and code

        public const string UsbResult = "usbResult";
        public const string UsbResultCode = "usbResultCode";
        public const string WsdResult = "wsdResult";
        public const string WsdResultCode = "wsdResultCode";
        public const string SlpResult = "slpResult";
        public const string SlpResultCode = "slpResultCode";
        public const string SnmpResult = "snmpResult";
        public const string SnmpResultCode = "snmpResultCode";

        public const string DeviceCount = "deviceCount";
        public const string DeviceObject = "deviceObject";

        //Device object 
        public const string ModelName = "modelName";
        public const string Ipv4Address = "ipv4Address";
        public const string PhysicalAddress= "physicalAddress";
        public const string VidPid = "vid_Pid";
        public const string IsLEDM= "isLEDM";
        public const string SerialNumber= "serialNumber";
        public const string Manufacturer = "manufacturer";
        public const string ModelNumber= "modelNumber";
        public const string DeviceType = "deviceType";
        public const string DiscoveryProtocol = "discoveryProtocol";
        public const string Services = "services";
        public const string IsDefault = "isDefault";
        public const string HostName = "hostName";
        public const string LastDetectMethod = "LastDetectMethod";
        #endregion
    }
}
