/*
 * Adapts the plugin contract's logger to the host's LogHelper, so messages and exceptions from
 * exporter add-ins end up in the host log; the manager gives one instance to every exporter it
 * stores.
 */
using System;
using Octopus.Plugin.Management.Utils;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.Management
{
    public class PluginLogger : Octopus.Plugin.Contract.ILogger
    {
        public PluginLogger()
        { 
        }

        #region ILogger Members

        public void LogInfo(string info)
        {
            LogHelper.LogInfo(info);
        }

        public void LogError(string error)
        {
            LogHelper.LogError(error);
        }

        public void LogError(System.Exception ex)
        {
            LogHelper.LogError(ex);
        }

        #endregion
    }
}
