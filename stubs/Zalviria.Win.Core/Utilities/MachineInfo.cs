// Stand-in for the maker's Zalviria.Win.Core library (machine information), which cannot be had.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Zalviria.Win.Core.Utilities
{
    /// <summary>
    /// This machine: its name, its operating system, and a code that identifies it.
    /// </summary>
    public static class MachineInfo
    {
        public static string Name { get { return Environment.MachineName; } }

        /// <summary>
        /// A stable code for this machine, from its name and operating system.
        /// </summary>
        public static string Code
        {
            get
            {
                using (SHA1 sha = SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Name + "|" + Windows.Desc));
                    return BitConverter.ToString(hash, 0, 10).Replace("-", string.Empty);
                }
            }
        }

        public static class Windows
        {
            public static string Desc { get { return Environment.OSVersion.VersionString; } }
        }
    }
}
