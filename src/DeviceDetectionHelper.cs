/*
 * Sends a device detection request over a shared RPC client and turns the reply into a typed
 * result. The static constructor fetches one client for a fixed endpoint name, and each call
 * reuses it with the shared logger and utility helper. A call serializes the caller's parameters
 * into the request wire shape, runs the detect command through RpcClientUtil against the named
 * service, and converts the returned JSON token into DeviceDetectionResult.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects;
using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Enums;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;

namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK
{
    public static class DeviceDetectionHelper
    {
        #region Constants

        private const string DeviceDetectionServiceName = "DeviceDetectionService";
        private const string RpcClientEndPointName = "HPSysInfoRpcEndpoint";

        #endregion

        #region Member variables

        private static RpcClient client;

        private static RpcErrorHelper errorHelper = new RpcErrorHelper(DeviceDetectionServiceErrors.ErrorMessages);

        private static SystemInformationEventSource logger = SystemInformationEventSource.Log;

        /// <summary>
        /// Static field initializers run in textual order, so logger must stay declared above this
        /// line. If it were moved below, this helper would be built while logger is still null.
        /// </summary>
        private static UtilHelper utilHelper = new UtilHelper(logger, DeviceDetectionServiceErrors.ErrorMessages);

        #endregion

        #region Constructors
        /// <summary>
        /// Runs once, after the static field initializers and before the first call. Every later
        /// request shares the one client it stores.
        /// </summary>
        static DeviceDetectionHelper()
        {
            client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);
        }

        #endregion

        #region APIs

        /// <summary>
        /// It get DeviceDetection
        /// </summary>
        /// <param name="parameters">parameter to input</param>
        /// <returns>DeviceDetectionResult</returns>
        public static async Task<DeviceDetectionResult> DeviceDetectionAsync(DeviceDetectionRequestParameters parameters)
        {
            // Any exception thrown while building, sending or converting is swallowed, so the
            // caller receives null instead of an error and must check for it. This includes null
            // parameters and a null reply token.
            DeviceDetectionResult deviceDetectionResult = null;

            try
            {
                string jsonRequest = JsonConvert.SerializeObject(new DeviceDetectionRequest(parameters));
                JToken result = await RpcClientUtil.RunCustomCapabilityCommandAsync<JToken>(
                        client,
                        utilHelper,
                        logger,
                        DeviceDetectionServiceName,
                        jsonRequest,
                        (uint)DeviceDetectionCommands.DetectDevice
                    );
                deviceDetectionResult = result.ToObject<DeviceDetectionResult>();
            }
            catch (Exception)
            {
            }

            return deviceDetectionResult;
        }
        #endregion
    }
}
