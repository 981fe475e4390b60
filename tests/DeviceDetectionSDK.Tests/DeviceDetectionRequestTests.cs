/*
 * Checks the JSON that DeviceDetectionRequest writes: its wire names, false for protocols left
 * off, and a timeout of five for each one not set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects;

namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Tests
{
    public class DeviceDetectionRequestTests
    {
        [Fact]
        public void RequestSerialisesToTheWireNamesWithDefaultTimeouts()
        {
            DeviceDetectionRequestParameters parameters = new DeviceDetectionRequestParameters
            {
                enableUSB = true,
                enableSLP = true,
                SlpTimeout = 9
            };

            // Parsing back to JToken makes the comparison ignore property order and spacing, while
            // any extra or missing property still fails it.
            JToken json = JToken.Parse(JsonConvert.SerializeObject(new DeviceDetectionRequest(parameters)));

            JToken expected = JToken.Parse(
                "{\"enableUsb\":true,\"enableWsd\":false,\"enableSlp\":true,\"enableSnmp\":false," +
                "\"slpTimeout\":9,\"snmpTimeout\":5,\"wsdTimeout\":5}");
            Assert.True(JToken.DeepEquals(expected, json), json.ToString());
        }
    }
}
