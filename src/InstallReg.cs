/*
 * Writes the current user's Vision connection settings under the Vision registry key: a server
 * path made from Form1.DataBaseNum and the given instance name, and Windows Authentication.
 */
using Microsoft.Win32;

namespace VisionConnectSetup
{
    /// <summary>
    /// This class writes the information to the registry
    /// </summary>
    public static class InstallReg
    {
        public static void Installreg(string instancename)
        {
            RegistryKey visionSettings = Registry.CurrentUser.CreateSubKey("Vision");
            // For example, DataBaseNum 3 and instance SQL1 give db3.vmsdata.example\SQL1.
            visionSettings.SetValue("server", $"db{Form1.DataBaseNum}.vmsdata.example\\{instancename}");
            visionSettings.SetValue("Authentication", "Windows Authentication");
            visionSettings.Close();
        }
    }
}
