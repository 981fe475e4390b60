using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// Holds the error texts of one service.
    /// </summary>
    public class RpcErrorHelper
    {
        #region Member variables

        private Dictionary<int, string> errorMessages;

        #endregion

        #region Constructors

        public RpcErrorHelper(Dictionary<int, string> errorMessages)
        {
            this.errorMessages = errorMessages;
        }

        #endregion
    }
}
