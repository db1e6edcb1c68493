/*
 * Sends a NotifyMessage to the server listening on a named channel through IPCClient, and turns
 * any failure into a false result instead of an exception.
 */
namespace Octopus.Guard.Common
{
    public class IPCClientWrapper
    {
        private IPCClient _ipcClient = new IPCClient();

        public void DisposeIPC()
        {
            // After this, each NotifyClientAction call hits a null client, and the bare catch
            // makes it return false.
            _ipcClient = null;
        }

        public bool NotifyClientAction(string clientIdentifier, string taskId, SharedActionType actionType, string message = null)
        {
            try
            {
                _ipcClient.NotifyMessage(clientIdentifier, new NotifyMessage() { Id = taskId, MessageContent = message, ActionType = actionType });
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool NotifyClientAction(string clientIdentifier, NotifyMessage message)
        {
            try
            {
                _ipcClient.NotifyMessage(clientIdentifier, message);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
