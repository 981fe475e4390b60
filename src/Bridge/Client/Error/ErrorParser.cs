namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// Builds the error codes that the services answer with.
    /// </summary>
    public static class ErrorParser
    {
        #region Constants

        /// <summary>
        /// First code of the service application range; a service's own numbers are added to it.
        /// </summary>
        private const int ServiceApplicationErrorBase = 0x20000;

        #endregion

        #region APIs

        /// <summary>
        /// Puts a service-local number into the range of service application codes.
        /// </summary>
        /// <param name="code">the service's own number</param>
        /// <returns>the code the service answers with</returns>
        public static int ServiceApplicationErrorCode(int code)
        {
            return ServiceApplicationErrorBase + code;
        }

        #endregion
    }
}
