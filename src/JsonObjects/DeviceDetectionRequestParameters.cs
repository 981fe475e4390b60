/*
 * Carries the caller's detection settings. The request class copies them into private fields that
 * are serialized under the shared wire keys.
 */
using Newtonsoft.Json;
namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects
{
    /// <summary>
    /// Device Detection request
    /// </summary>
    public class DeviceDetectionRequestParameters
    {
        /// <summary>
        /// Protocol switches default to false, so a fresh instance enables no protocol. Each
        /// timeout defaults to 5 unless it is set.
        /// </summary>
        public bool enableUSB;
        public bool enableWSD;
        public bool enableSLP;
        public bool enableSNMP;
        public int SlpTimeout = 5;
        public int SnmpTimeout = 5;
        public int WsdTimeout = 5;
    }//end of DeviceDetectionRequestParameters

    /// <summary>
    /// Device Detection request
    /// </summary>
    public sealed class DeviceDetectionRequest
    {
        /// <summary>
        /// Json.NET still writes these private fields because each one carries JsonProperty. The
        /// names given here, not the field names, become the keys.
        /// </summary>
        [JsonProperty(PropertyName = Constants.EnableUSB)]
        private bool enableUsb;
        [JsonProperty(PropertyName = Constants.EnableWSD)]
        private bool enableWsd;
        [JsonProperty(PropertyName = Constants.EnableSLP)]
        private bool enableSlp;
        [JsonProperty(PropertyName = Constants.EnableSNMP)]
        private bool enableSnmp;
        [JsonProperty(PropertyName = Constants.SlpTimeout)]
        private int SlpTimeout;
        [JsonProperty(PropertyName = Constants.SnmpTimeout)]
        private int SnmpTimeout;
        [JsonProperty(PropertyName = Constants.WsdTimeout)]
        private int WsdTimeout;

        /// <summary>
        /// Copies every setting one to one. A null argument throws on the first read, and the
        /// helper's catch turns that into a null result.
        /// </summary>
        public DeviceDetectionRequest(DeviceDetectionRequestParameters inParameters)
        {
            this.enableUsb = inParameters.enableUSB;
            this.enableWsd = inParameters.enableWSD;
            this.enableSlp = inParameters.enableSLP;
            this.enableSnmp = inParameters.enableSNMP;
            this.SlpTimeout = inParameters.SlpTimeout;
            this.SnmpTimeout = inParameters.SnmpTimeout;
            this.WsdTimeout = inParameters.WsdTimeout;
        }
    } // end of DeviceDetectionRequest
}
