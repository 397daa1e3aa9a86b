/*
 * Client of the licence server. The server cannot be had here, so this client always refuses:
 * the address in appSettings "LicenseServer" (ELdirektUI.dll.config; this machine, 127.0.0.1, in
 * the shipped file) is asked, nothing listens there, and no day count is granted.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ELdirektUI
{
    public class GetLicenseBL
    {
        private static string ServerAddress
        {
            get
            {
                var setting = GblVal.LocalConfiguration == null ? null : GblVal.LocalConfiguration.AppSettings.Settings["LicenseServer"];
                return setting == null ? "127.0.0.1:1" : setting.Value;
            }
        }

        public bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>True when the licence server accepts a connection within two seconds.</summary>
        public bool IsAddressAvailable()
        {
            var parts = ServerAddress.Split(':');
            try
            {
                using (var client = new TcpClient())
                    return client.ConnectAsync(parts[0], Convert.ToInt32(parts[1])).Wait(2000) && client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The day count the server grants a serial key; the server refuses, so always an error.</summary>
        public string gettotaldays(string serial)
        {
            throw new InvalidOperationException("Licence server " + ServerAddress + " refused serial key " + serial);
        }
    }
}
