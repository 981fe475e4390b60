// A stand-in for the local system-information service: it does not scan the network. It answers
// the SDK's device detection on the service's named pipe from a devices file that stands in for
// the network.
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK;
using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Enums;

namespace Ixvevo.Bridge.Stubs
{
    /// <summary>
    /// Answers one call a connection, one after another, until stopped.
    /// </summary>
    public static class SysInfoService
    {
        #region Constants

        /// <summary>
        /// The endpoint name that DeviceDetectionHelper uses.
        /// </summary>
        public const string EndpointName = "HPSysInfoRpcEndpoint";

        private const string DeviceDetectionServiceName = "DeviceDetectionService";

        /// <summary>
        /// Per protocol: its enable field, its name in discoveryProtocol, its result and code fields.
        /// </summary>
        private static readonly string[][] Protocols =
        {
            new[] { Constants.EnableUSB, "USB", Constants.UsbResult, Constants.UsbResultCode },
            new[] { Constants.EnableWSD, "WSD", Constants.WsdResult, Constants.WsdResultCode },
            new[] { Constants.EnableSLP, "SLP", Constants.SlpResult, Constants.SlpResultCode },
            new[] { Constants.EnableSNMP, "SNMP", Constants.SnmpResult, Constants.SnmpResultCode }
        };

        #endregion

        #region APIs

        public static Task Main(string[] args)
        {
            string devicesPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "devices.json");
            return ServeAsync(devicesPath, CancellationToken.None);
        }

        /// <summary>
        /// Serves calls until the token is cancelled, which ends the task with an
        /// OperationCanceledException.
        /// </summary>
        public static async Task ServeAsync(string devicesPath, CancellationToken token)
        {
            while (true)
            {
                using (NamedPipeServerStream pipe = new NamedPipeServerStream(EndpointName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    await pipe.WaitForConnectionAsync(token);
                    string callLine = await new StreamReader(pipe).ReadLineAsync(token);
                    JObject reply = new JObject { ["errorCode"] = DeviceDetectionServiceErrors.HpHsaSuccess };
                    try
                    {
                        reply["result"] = Detect(callLine, devicesPath);
                    }
                    catch (NotSupportedException)
                    {
                        reply["errorCode"] = DeviceDetectionServiceErrors.FunctionNotFoundError;
                    }
                    catch (JsonReaderException)
                    {
                        reply["errorCode"] = DeviceDetectionServiceErrors.FailedToParseJsonError;
                    }
                    catch (Exception)
                    {
                        reply["errorCode"] = DeviceDetectionServiceErrors.InternalError;
                    }

                    await new StreamWriter(pipe) { AutoFlush = true }.WriteLineAsync(reply.ToString(Formatting.None));
                }
            }
        }

        #endregion

        #region Detection

        /// <summary>
        /// Finds the devices file's devices of each enabled protocol.
        /// </summary>
        /// <returns>the result as JSON text</returns>
        private static string Detect(string callLine, string devicesPath)
        {
            JObject call = JObject.Parse(callLine);
            if ((string)call["service"] != DeviceDetectionServiceName || (uint)call["command"] != (uint)DeviceDetectionCommands.DetectDevice)
            {
                throw new NotSupportedException();
            }

            JObject request = JObject.Parse((string)call["request"]);
            JArray devices;
            try
            {
                devices = JArray.Parse(File.ReadAllText(devicesPath));
            }
            catch (JsonReaderException error)
            {
                // A broken devices file is the service's own failure, not a request that is not JSON.
                throw new InvalidDataException(error.Message);
            }

            JObject result = new JObject();
            JArray found = new JArray();
            foreach (string[] protocol in Protocols.Where(protocol => (bool)request[protocol[0]]))
            {
                JToken[] protocolDevices = devices.Where(device => (string)device[Constants.DiscoveryProtocol] == protocol[1]).ToArray();
                result[protocol[2]] = protocolDevices.Length + " device(s) found";
                result[protocol[3]] = DeviceDetectionServiceErrors.HpHsaSuccess.ToString();
                foreach (JToken device in protocolDevices)
                {
                    found.Add(device);
                }
            }

            result[Constants.DeviceObject] = found;
            result[Constants.DeviceCount] = found.Count;
            return result.ToString(Formatting.None);
        }

        #endregion
    }
}
