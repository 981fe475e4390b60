using System.Diagnostics.Tracing;

namespace Ixvevo.Bridge.Logging
{
    /// <summary>
    /// Events of the clients of the system-information service.
    /// </summary>
    [EventSource(Name = "Ixvevo-Bridge-SystemInformation")]
    public sealed class SystemInformationEventSource : EventSource
    {
        #region Member variables

        public static readonly SystemInformationEventSource Log = new SystemInformationEventSource();

        #endregion

        #region Events

        /// <summary>
        /// A command is sent to a service.
        /// </summary>
        [Event(1, Level = EventLevel.Informational)]
        public void CommandSent(string serviceName, int commandId)
        {
            this.WriteEvent(1, serviceName, commandId);
        }

        /// <summary>
        /// A service answered with an error code; the text is empty when the code has none.
        /// </summary>
        [Event(2, Level = EventLevel.Error)]
        public void ServiceError(int errorCode, string errorMessage)
        {
            this.WriteEvent(2, errorCode, errorMessage);
        }

        #endregion
    }
}
