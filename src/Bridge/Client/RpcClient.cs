using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client
{
    /// <summary>
    /// Calls a local service over the named pipe of an endpoint: one JSON line out, one JSON line
    /// back, one call a connection.
    /// </summary>
    public class RpcClient
    {
        #region Constants

        private const int ConnectTimeoutMilliseconds = 2000;

        #endregion

        #region Member variables

        private string endpointName;

        #endregion

        #region Constructors

        private RpcClient(string endpointName)
        {
            this.endpointName = endpointName;
        }

        #endregion

        #region APIs

        /// <summary>
        /// Only keeps the endpoint name: it never connects and never throws.
        /// </summary>
        public static RpcClient GetClientForEndpoint(string endpointName)
        {
            return new RpcClient(endpointName);
        }

        /// <summary>
        /// Sends one command; throws when no service answers on the pipe.
        /// </summary>
        /// <returns>the reply, with its errorCode and its result as JSON text</returns>
        public async Task<JObject> CallAsync(string serviceName, uint commandId, string jsonRequest)
        {
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", this.endpointName, PipeDirection.InOut, PipeOptions.Asynchronous))
            {
                await pipe.ConnectAsync(ConnectTimeoutMilliseconds);
                StreamWriter writer = new StreamWriter(pipe) { AutoFlush = true };
                JObject call = new JObject
                {
                    ["service"] = serviceName,
                    ["command"] = commandId,
                    ["request"] = jsonRequest
                };
                await writer.WriteLineAsync(call.ToString(Formatting.None));
                return JObject.Parse(await new StreamReader(pipe).ReadLineAsync());
            }
        }

        #endregion
    }
}
