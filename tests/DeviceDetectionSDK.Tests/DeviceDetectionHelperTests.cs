/*
 * Runs SysInfoService.ServeAsync in the test process against a temporary devices file, then calls
 * the SDK or RpcClientUtil over the pipe and checks what comes back; WithServiceAsync starts the
 * server before the call, then cancels and awaits it so the fixed pipe name is free again.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;
using Xunit;

using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Enums;
using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;
using Ixvevo.Bridge.Stubs;

namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Tests
{
    /// <summary>
    /// The endpoint name is fixed, so these tests run one after another, each with its own stand-in.
    /// </summary>
    public class DeviceDetectionHelperTests
    {
        /// <summary>
        /// DetectsOnlyTheEnabledProtocolsAndMapsEveryField compares the mapped devices against
        /// these exact names, so they must be the names DeviceDetectionObjects serialises to.
        /// </summary>
        private static readonly string[] DeviceFields =
        {
            "modelName", "ipv4Address", "physicalAddress", "vid_Pid", "isLEDM", "serialNumber", "manufacturer",
            "modelNumber", "deviceType", "discoveryProtocol", "services", "isDefault", "hostName", "LastDetectMethod"
        };

        private static JObject Device(string protocol)
        {
            JObject device = new JObject();
            foreach (string field in DeviceFields)
            {
                // Every value is unique, such as "serialNumber USB", so a field mapped to the
                // wrong property or taken from the wrong device fails the comparison.
                device[field] = field + " " + protocol;
            }

            // Detect selects devices by an exact match of this field with USB, WSD, SLP or SNMP.
            device["discoveryProtocol"] = protocol;
            return device;
        }

        /// <summary>
        /// Runs the call against a stand-in reading the given devices, or a missing file for null.
        /// </summary>
        private static async Task<T> WithServiceAsync<T>(JArray devices, Func<Task<T>> call)
        {
            string devicesPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // For null no file is written, so Detect's read fails and the service replies
            // InternalError.
            if (devices != null)
            {
                File.WriteAllText(devicesPath, devices.ToString());
            }

            using (CancellationTokenSource stop = new CancellationTokenSource())
            {
                Task service = SysInfoService.ServeAsync(devicesPath, stop.Token);
                try
                {
                    return await call();
                }
                finally
                {
                    // Cancelling ends the server's wait for the next connection; awaiting it makes
                    // sure the pipe is closed before the next test, and any other server exception
                    // fails the test.
                    stop.Cancel();
                    await Assert.ThrowsAnyAsync<OperationCanceledException>(() => service);
                    File.Delete(devicesPath);
                }
            }
        }

        [Fact]
        public async Task DetectsOnlyTheEnabledProtocolsAndMapsEveryField()
        {
            JObject usb = Device("USB"), snmp = Device("SNMP");
            // WSD and SLP devices are in the file but disabled, so they must not come back.
            JArray devices = new JArray(usb, Device("WSD"), Device("SLP"), snmp);
            DeviceDetectionRequestParameters parameters = new DeviceDetectionRequestParameters { enableUSB = true, enableSNMP = true };

            DeviceDetectionResult result = await WithServiceAsync(devices, () => DeviceDetectionHelper.DeviceDetectionAsync(parameters));

            string success = DeviceDetectionServiceErrors.HpHsaSuccess.ToString();
            // Detect writes "1 device(s) found" for each enabled protocol here.
            Assert.Contains("1", result.UsbResult);
            Assert.Contains("1", result.SnmpResult);
            Assert.Equal(success, result.UsbResultCode);
            Assert.Equal(success, result.SnmpResultCode);
            // Disabled protocols get no result fields at all, so these stay null.
            Assert.Null(result.WsdResult);
            Assert.Null(result.WsdResultCode);
            Assert.Null(result.SlpResult);
            Assert.Null(result.SlpResultCode);
            JArray mapped = JArray.FromObject(result.DeviceObject);
            Assert.True(JToken.DeepEquals(new JArray(usb, snmp), mapped), mapped.ToString());
        }

        [Fact]
        public async Task ServiceErrorCodeGivesNull()
        {
            DeviceDetectionResult result = await WithServiceAsync(null, () => DeviceDetectionHelper.DeviceDetectionAsync(new DeviceDetectionRequestParameters { enableUSB = true }));

            Assert.Null(result);
        }

        [Fact]
        public async Task NoServiceGivesNull()
        {
            // No server is listening, so the connect times out after two seconds and the helper
            // gives null.
            Assert.Null(await DeviceDetectionHelper.DeviceDetectionAsync(new DeviceDetectionRequestParameters { enableUSB = true }));
        }

        [Fact]
        public async Task UnknownServiceThrowsWithItsErrorText()
        {
            UtilHelper utilHelper = new UtilHelper(SystemInformationEventSource.Log, DeviceDetectionServiceErrors.ErrorMessages);

            // The service name check fails before the command id is looked at, so Detect throws
            // NotSupportedException, the reply carries FunctionNotFoundError, and
            // RunCustomCapabilityCommandAsync throws with that code's text.
            Exception error = await Assert.ThrowsAnyAsync<Exception>(() => WithServiceAsync(new JArray(), () =>
                RpcClientUtil.RunCustomCapabilityCommandAsync<JToken>(RpcClient.GetClientForEndpoint(SysInfoService.EndpointName),
                    utilHelper, SystemInformationEventSource.Log, "NoSuchService", "{}", 2)));

            Assert.Equal("function is not supported", error.Message);
        }
    }
}
