using System.Collections.Generic;

using Ixvevo.Bridge.Logging;

namespace Ixvevo.Bridge.Client.Utils
{
    /// <summary>
    /// Finds and logs the text of a service's error codes.
    /// </summary>
    public class UtilHelper
    {
        #region Member variables

        private SystemInformationEventSource logger;

        private Dictionary<int, string> errorMessages;

        #endregion

        #region Constructors

        public UtilHelper(SystemInformationEventSource logger, Dictionary<int, string> errorMessages)
        {
            this.logger = logger;
            this.errorMessages = errorMessages;
        }

        #endregion

        #region APIs

        /// <summary>
        /// Logs the code with its text.
        /// </summary>
        /// <returns>the code's text, null for a code with no entry</returns>
        public string GetErrorMessage(int errorCode)
        {
            string errorMessage;
            this.errorMessages.TryGetValue(errorCode, out errorMessage);
            this.logger.ServiceError(errorCode, errorMessage);
            return errorMessage;
        }

        #endregion
    }
}
