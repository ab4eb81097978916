/*
 * Holds one shared, writable string field that starts out empty.
 */
namespace VisionConnectSetup
{
    public static class Constants
    {
        public static string error = "";
    }
}
