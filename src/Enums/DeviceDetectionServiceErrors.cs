/*
 * Defines the command number used for detection, the service error codes, and the messages that
 * the RPC and utility helpers use for those codes. Each code is derived by ErrorParser from a
 * small index.
 */
using System.Collections.Generic;

using Ixvevo.Bridge.Client.Error;

namespace Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.Enums
{
    enum DeviceDetectionCommands
    {
        /// <summary>
        /// Cast to uint and passed as the command number on every detection call.
        /// </summary>
        DetectDevice = 2,
    }

    public sealed class DeviceDetectionServiceErrors
    {
        public static int HpHsaSuccess = ErrorParser.ServiceApplicationErrorCode(0);
        public static int FunctionNotFoundError = ErrorParser.ServiceApplicationErrorCode(1);
        public static int InternalError = ErrorParser.ServiceApplicationErrorCode(2);
        public static int FailedToParseJsonError = ErrorParser.ServiceApplicationErrorCode(3);
        public static int WSDLIBRARYLOADFAIL = ErrorParser.ServiceApplicationErrorCode(4);
        public static int WSDCREATEDISCOVERYPROVIDERFAIL = ErrorParser.ServiceApplicationErrorCode(5);
        public static int WSDATTACHPROVIDERFAIL = ErrorParser.ServiceApplicationErrorCode(6);
        public static int WSDDISCOVERYPROVIDERSEARCHFAIL = ErrorParser.ServiceApplicationErrorCode(7);
        public static int WSDDISCOVERYPROVIDERABORT = ErrorParser.ServiceApplicationErrorCode(8);

        public const string ResultEmptyErrorMessage = "result message is empty";
        public const string ResultDeserializeErrorMessage = "unable to deserialize result object";
        public const string ResultBadFormatMessage = "unable to retrieve result";

        /// <summary>
        /// Static initializers run in order, so the codes above are set before this map is built.
        /// If the map were declared first, both keys would still be zero, and the duplicate key
        /// would make the type fail to initialize. Only two codes have messages here.
        /// </summary>
        public static Dictionary<int, string> ErrorMessages = new Dictionary<int, string> {
            {FunctionNotFoundError, "function is not supported" },
            {InternalError, "internal service error" }
        };
    }
}
