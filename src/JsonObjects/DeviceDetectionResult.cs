/*
 * Describes the reply shape that the helper fills from the service's JSON token. It holds an
 * outcome text and code for each of USB, WSD, SLP and SNMP, plus a list of detected devices with
 * identity, address and protocol fields. Every member is a settable property mapped through a
 * shared wire key, so a key missing from the reply leaves the matching property null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects
{
    /// <summary>
    /// Device object
    /// </summary>

    public class DeviceDetectionObjects
    {
        /// <summary>
        /// All device fields are strings, including flags such as IsLEDM and IsDefault, so callers
        /// must interpret their text themselves.
        /// </summary>
        [JsonProperty(PropertyName = Constants.ModelName)]
        public string ModelName
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.Ipv4Address)]
        public string Ipv4Address
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.PhysicalAddress)]
        public string PhysicalAddress
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.VidPid)]
        public string VidPid
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.IsLEDM)]
        public string IsLEDM
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.SerialNumber)]
        public string SerialNumber
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.Manufacturer)]
        public string Manufacturer
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.ModelNumber)]
        public string ModelNumber
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.DeviceType)]
        public string DeviceType
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.DiscoveryProtocol)]
        public string DiscoveryProtocol
        {
            get;
            set;
        }

        /// <summary>
        /// Services is a single string, not a list, so splitting it into individual entries is left
        /// to the caller.
        /// </summary>
        [JsonProperty(PropertyName = Constants.Services)]
        public string Services
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.IsDefault)]
        public string IsDefault
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.HostName)]
        public string HostName
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.LastDetectMethod)]
        public string LastDetectMethod
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Device Detection result format
    /// </summary>
    public class DeviceDetectionResult
    {

        /// <summary>
        /// The result code is kept as a string next to its text. A pair absent from the reply stays
        /// null, so test for null before parsing the code.
        /// </summary>
        [JsonProperty(PropertyName = Constants.UsbResult)]
        public string UsbResult
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.UsbResultCode)]
        public string UsbResultCode
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.WsdResult)]
        public string WsdResult
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.WsdResultCode)]
        public string WsdResultCode
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.SlpResult)]
        public string SlpResult
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.SlpResultCode)]
        public string SlpResultCode
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.SnmpResult)]
        public string SnmpResult
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = Constants.SnmpResultCode)]
        public string SnmpResultCode
        {
            get;
            set;
        }

        /// <summary>
        /// Holds one entry per detected device. If the reply has no deviceObject key, the list
        /// stays null rather than empty, so check it before iterating.
        /// </summary>
        [JsonProperty(PropertyName = Constants.DeviceObject)]
        public List<DeviceDetectionObjects> DeviceObject
        {
            get;
            set;
        }
    } // end of DeviceDetectionResult 
}
