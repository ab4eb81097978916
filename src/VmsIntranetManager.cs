/*
 * Adds a host to, and checks for it in, the current user's ZoneMap Domains registry key under
 * Internet Settings.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace VisionConnectSetup
{
    public static class VmsIntranetManager
    {
        public static void AddSiteToIntranet(string url)
        {
            RegistryKey domain = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\" + url);
            // A value of 1 under https puts https pages of that domain in zone 1, the Local
            // intranet zone.
            domain.SetValue("https", 1, RegistryValueKind.DWord);
            domain.Close();
        }

        public static bool CheckIfSiteIsInIntranet(string url)
        {
            // Only the key's existence is tested, not its https value, and a null from OpenSubKey
            // means the key is absent.
            RegistryKey domain = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\" + url);
            if (domain != null)
            {
                domain.Close();
                return true;
            }
            return false;
        }
    }
}
