/*
 * Gives the generated settings class an empty public constructor.
 */
using Microsoft.Win32;

namespace VisionConnectSetup.Properties
{
    internal sealed partial class Settings {
        
        public Settings() {
        }
    }
}
