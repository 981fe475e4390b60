using System;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Logging;

namespace Ixvevo.Bridge.Client.Utils
{
    /// <summary>
    /// Runs service commands through an RpcClient.
    /// </summary>
    public static class RpcClientUtil
    {
        #region APIs

        /// <summary>
        /// Sends the command and parses its result; throws with the code's text when the service
        /// answers an error code.
        /// </summary>
        public static async Task<T> RunCustomCapabilityCommandAsync<T>(RpcClient client, UtilHelper utilHelper, SystemInformationEventSource logger, string serviceName, string jsonRequest, uint commandId)
        {
            logger.CommandSent(serviceName, (int)commandId);
            JObject reply = await client.CallAsync(serviceName, commandId, jsonRequest);
            int errorCode = (int)reply["errorCode"];
            if (errorCode != ErrorParser.ServiceApplicationErrorCode(0))
            {
                throw new InvalidOperationException(utilHelper.GetErrorMessage(errorCode));
            }

            return JsonConvert.DeserializeObject<T>((string)reply["result"]);
        }

        #endregion
    }
}
