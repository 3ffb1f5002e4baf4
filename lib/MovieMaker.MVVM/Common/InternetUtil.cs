using System.Net.NetworkInformation;

namespace MovieMaker.Common.Utls
{
    public static class InternetUtil
    {
        /// <summary>
        /// True when any network connection is up.
        /// </summary>
        public static bool IsConnectInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
