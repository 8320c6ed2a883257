using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Utils;

namespace Abstract
{
    /// <summary>
    /// Token of this installation (this machine and installation folder). A key file in
    /// Publishing\Key belongs to the installation whose token ends its name; the token itself is
    /// no key.
    /// </summary>
    internal static class FullVersionHelper
    {
        /// <summary>
        /// 32 hexadecimal characters.
        /// </summary>
        public static string CalculateToken()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Preferences.installationFolder));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }

    internal static class LocalizeMe
    {
        /// <summary>
        /// Version of the program, e.g. "v1.5".
        /// </summary>
        public static string Version()
        {
            return "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
        }
    }

    internal static class FULL_VERSION
    {
        public const string TRIAL_READY = "Trial version ready: the test run goes on.";
    }
}
