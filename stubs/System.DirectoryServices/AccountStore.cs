/*
 * Stand-in for the local Windows account database (SAM) behind the WinNT ADSI provider. Users and
 * groups live in accounts.txt in the stand-in folder: the ZALVIRIA_WINSTUB_DIR environment
 * variable, else <temp>/ZalviriaRDP/winstub. One line per account, tab separated:
 *   U <name> <crypt(3) password hash, * when none> <UserFlags> <FullName> <Description>
 *   G <name> <member,member,...> <Description>
 * The native advapi32 stand-in (stubs/Zalviria.Win.Native) reads the same file for LogonUser and
 * writes logons/<lower-case name> with the time of each successful logon (the LastLogin value).
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace System.DirectoryServices
{
    internal sealed class Account
    {
        public string Name;
        public bool IsGroup;
        public string Hash = "*";
        public int Flags;
        public string FullName = string.Empty;
        public string Description = string.Empty;
        public List<string> Members = new List<string>();
    }

    internal static class AccountStore
    {
        // Local groups every Windows server starts with.
        private static readonly string[] BuiltInGroups = { "Administrators", "Guests", "Remote Desktop Users", "Users" };
        private static readonly object sync = new object();

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "winstub") : dir;
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(Folder, "accounts.txt"); }
        }

        public static List<Account> Load()
        {
            List<Account> accounts = new List<Account>();
            if (!File.Exists(FilePath))
            {
                foreach (string group in BuiltInGroups)
                    accounts.Add(new Account { Name = group, IsGroup = true });
                return accounts;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] f = line.Split('\t');
                if (f[0] == "U" && f.Length >= 6)
                    accounts.Add(new Account { Name = f[1], Hash = f[2], Flags = int.Parse(f[3], CultureInfo.InvariantCulture), FullName = Unescape(f[4]), Description = Unescape(f[5]) });
                else if (f[0] == "G" && f.Length >= 4)
                    accounts.Add(new Account { Name = f[1], IsGroup = true, Members = new List<string>(f[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)), Description = Unescape(f[3]) });
            }
            return accounts;
        }

        public static Account Find(string name)
        {
            return Load().Find(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Runs one read-modify-write on the store, locked against other threads and processes.
        /// The file is replaced in one rename so that readers never see it half written.
        /// </summary>
        public static void Update(Action<List<Account>> change)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Folder);
                using (FileStream lockFile = new FileStream(Path.Combine(Folder, "accounts.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    for (int i = 0; ; i++)
                    {
                        try { lockFile.Lock(0, 1); break; }
                        catch (IOException) { if (i > 200) throw; Thread.Sleep(25); }
                    }
                    try
                    {
                        List<Account> accounts = Load();
                        change(accounts);
                        StringBuilder sb = new StringBuilder();
                        foreach (Account a in accounts)
                        {
                            if (a.IsGroup)
                                sb.Append("G\t").Append(a.Name).Append('\t').Append(string.Join(",", a.Members)).Append('\t').Append(Escape(a.Description)).Append('\n');
                            else
                                sb.Append("U\t").Append(a.Name).Append('\t').Append(a.Hash).Append('\t').Append(a.Flags.ToString(CultureInfo.InvariantCulture))
                                  .Append('\t').Append(Escape(a.FullName)).Append('\t').Append(Escape(a.Description)).Append('\n');
                        }
                        string temp = FilePath + ".tmp";
                        File.WriteAllText(temp, sb.ToString());
                        if (File.Exists(FilePath)) File.Replace(temp, FilePath, null); else File.Move(temp, FilePath);
                    }
                    finally
                    {
                        lockFile.Unlock(0, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Time of the last successful logon, as written by the native LogonUser stand-in.
        /// </summary>
        public static DateTime? LastLogin(string name)
        {
            string file = Path.Combine(Folder, "logons", name.ToLowerInvariant());
            if (!File.Exists(file)) return null;
            return DateTime.Parse(File.ReadAllText(file).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal).ToLocalTime();
        }

        #region Passwords

        [DllImport("libcrypt.so.1", EntryPoint = "crypt")]
        private static extern IntPtr Crypt(string key, string salt);

        private const string SaltChars = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// SHA-512 crypt(3) hash with a random salt, which the native LogonUser checks.
        /// </summary>
        public static string Hash(string password)
        {
            byte[] random = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(random);
            StringBuilder salt = new StringBuilder("$6$");
            foreach (byte b in random) salt.Append(SaltChars[b % SaltChars.Length]);
            lock (sync)
            {
                IntPtr result = Crypt(password, salt.ToString());
                string hash = result == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(result);
                if (hash == null || !hash.StartsWith("$6$")) throw new COMException("The password could not be stored.", unchecked((int)0x80004005));
                return hash;
            }
        }

        /// <summary>
        /// The Windows "password must meet complexity requirements" rule: at least six characters,
        /// three of upper case, lower case, digits and other characters, and not the account name.
        /// </summary>
        public static void CheckPolicy(string name, string password)
        {
            password = password ?? string.Empty;
            int kinds = 0;
            if (HasAny(password, char.IsUpper)) kinds++;
            if (HasAny(password, char.IsLower)) kinds++;
            if (HasAny(password, char.IsDigit)) kinds++;
            if (HasAny(password, c => !char.IsLetterOrDigit(c))) kinds++;
            bool containsName = name.Length >= 3 && password.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0;
            if (password.Length < 6 || kinds < 3 || containsName)
                throw new COMException("The password does not meet the password policy requirements. Check the minimum password length, password complexity and password history requirements.", unchecked((int)0x800708C5));
        }

        private static bool HasAny(string s, Func<char, bool> test)
        {
            foreach (char c in s) if (test(c)) return true;
            return false;
        }

        #endregion

        private static string Escape(string s)
        {
            return (s ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }
}
