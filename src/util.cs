/*
 * String helpers for a dbN\ prefix on instance names, a ping test for internet access, a filter
 * for blank strings, and a search for forbidden substrings. addprefix and removeprefix both rely
 * on hasprefix, and addprefix takes its number from Form1.DataBaseNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace VisionConnectSetup
{
    public static class util
    {
        public static bool hasprefix(string input)
        {
            if(input.Length < 4)
            {
                return false;
            }
            // Character 2 is not checked, so dbX\a passes and db10\a fails, since index 3 there is
            // 0.
            if (input.ToCharArray()[0].Equals('d') && input.ToCharArray()[1].Equals('b') && input.ToCharArray()[3].Equals('\\'))
            {
                return true;
            }
            return false;
        }

        public static string addprefix(string input)
        {
            if(hasprefix(input)){
                return input;
            }
            // For example, DataBaseNum 2 and SQL1 give db2\SQL1, while input that already has the
            // prefix is returned unchanged.
            return $"db{Form1.DataBaseNum}\\"+input;
        }

        public static string removeprefix(string input)
        {
            if (hasprefix(input)) {
                // The first four characters are dropped, so db2\SQL1 becomes SQL1.
                char[] a = new char[input.Length - 4];
                input.CopyTo(4, a, 0, a.Length);
                return new string(a);
            }
            return input;
        }
        public static bool checkinternet()
        {
            try
            {

                Ping myPing = new Ping();
                String host = "google.com";
                byte[] buffer = new byte[32];
                int timeout = 5000;
                PingOptions pingOptions = new PingOptions();
                // Sends a ping to google.com with a 5-second timeout. A failed name lookup or any
                // other exception returns false.
                PingReply reply = myPing.Send(host, timeout, buffer, pingOptions);
                return (reply.Status == IPStatus.Success);
            }
            catch (Exception) { return false; }
        }

        public static string[] removempty(string[] indata)
        {
            List<string> data = new List<string>();
            foreach(string s in indata)
            {
                // A string counts as blank if nothing is left after removing newlines, carriage
                // returns and spaces, so a tab counts as content. Kept strings are added
                // unchanged.
                if(!string.IsNullOrEmpty(s.Replace("\n","").Replace("\r","").Replace(" ", "")))
                {
                    data.Add(s);
                }
            }
            return data.ToArray();
        }
        /// <summary>
        /// Returns true at the first forbidden substring found, and false for an empty list. An
        /// empty string in the list always matches.
        /// </summary>
        public static bool containsillegal(string input, string[] illegal)
        {
            foreach(string s in illegal)
            {
                if (input.Contains(s))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
