using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace Calvalin.LC
{
    /// <summary>
    /// Holds the one IPC client channel used to reach the optimisation server process.
    /// </summary>
    public static class LoopCompensatorClient
    {
        private static IpcClientChannel _ipcCh;

        public static void RegisterChannel()
        {
            _ipcCh = new IpcClientChannel();
            // ChannelServices throws if the same channel is registered twice, so this must run
            // once per registration lifetime. Mono's IPC channels can't be secured.
            if (System.Type.GetType("Mono.Runtime") != null)
                ChannelServices.RegisterChannel(_ipcCh, ensureSecurity: false);
            else
                ChannelServices.RegisterChannel(_ipcCh, ensureSecurity: true);
        }

        public static void UnregisterChannel()
        {
            // Can be called before RegisterChannel or more than once; it acts only while the
            // channel is actually registered.
            if (_ipcCh != null && IsRegistered)
            {
                ChannelServices.UnregisterChannel(_ipcCh);
            }
        }

        private static bool IsRegistered => ChannelServices.RegisteredChannels.Contains(_ipcCh);
    }
}
