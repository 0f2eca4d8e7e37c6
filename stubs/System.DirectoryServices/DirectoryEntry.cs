/*
 * Stand-in for System.DirectoryServices.DirectoryEntry bound to the WinNT provider of this machine:
 * "WinNT://<machine>,computer" gives the computer, whose Children are the local users and groups of
 * the account store (AccountStore.cs). Only the members WindowsUserMgmt calls are here.
 * Like ADSI, Put and new accounts wait for CommitChanges, while SetPassword on an existing account
 * and a group's Add take effect at once; failures are COMExceptions with the Windows HRESULTs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        private const int UF_SCRIPT_NORMAL_ACCOUNT = 0x0201;

        private readonly string machine;
        private readonly string accountName;
        private readonly string schemaClass;
        private bool isNew;
        private string pendingHash;
        private PropertyCollection properties;
        private DirectoryEntries children;

        public DirectoryEntry(string path)
        {
            // WinNT://MACHINE,computer or WinNT://MACHINE/name[,class]
            string rest = path.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase) ? path.Substring(8) : path;
            string[] parts = rest.Split(',');
            string[] names = parts[0].Split('/');
            machine = names[0];
            accountName = names.Length > 1 ? names[names.Length - 1] : null;
            schemaClass = parts.Length > 1 ? parts[1] : (accountName == null ? "computer" : null);
        }

        public DirectoryEntry(object adsObject)
            : this(((DirectoryEntry)adsObject).Path)
        {
        }

        internal DirectoryEntry(string machine, string name, string schemaClass, bool isNew)
        {
            this.machine = machine;
            this.accountName = name;
            this.schemaClass = schemaClass;
            this.isNew = isNew;
        }

        public string Name
        {
            get { return accountName ?? machine; }
        }

        public string Path
        {
            get { return accountName == null ? "WinNT://" + machine + ",computer" : "WinNT://" + machine + "/" + accountName; }
        }

        public DirectoryEntries Children
        {
            get
            {
                if (accountName != null) throw new NotSupportedException("Only the computer entry has children.");
                return children ?? (children = new DirectoryEntries(machine));
            }
        }

        public PropertyCollection Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new PropertyCollection();
                    if (accountName != null)
                    {
                        properties["Name"].Value = accountName;
                        Account account = isNew ? null : Existing();
                        if (account != null && !account.IsGroup)
                        {
                            properties["FullName"].Value = account.FullName;
                            properties["Description"].Value = account.Description;
                            properties["UserFlags"].Value = account.Flags;
                            DateTime? lastLogin = AccountStore.LastLogin(account.Name);
                            if (lastLogin.HasValue) properties["LastLogin"].Value = lastLogin.Value;
                        }
                        else if (account != null)
                        {
                            properties["Description"].Value = account.Description;
                        }
                    }
                }
                return properties;
            }
        }

        public object Invoke(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "SetPassword":
                    string password = (string)args[0];
                    AccountStore.CheckPolicy(accountName, password);
                    string hash = AccountStore.Hash(password);
                    if (isNew)
                        pendingHash = hash;
                    else
                        AccountStore.Update(list => Account(list).Hash = hash);
                    return null;
                case "Put":
                    Properties[(string)args[0]].Value = args[1];
                    return null;
                case "Members":
                    List<DirectoryEntry> members = new List<DirectoryEntry>();
                    foreach (string member in Existing().Members)
                        members.Add(new DirectoryEntry(machine, member, "user", false));
                    return members;
                case "Add":
                    string memberName = new DirectoryEntry((string)args[0]).Name;
                    AccountStore.Update(list =>
                    {
                        Account group = Account(list);
                        Account member = list.Find(a => string.Equals(a.Name, memberName, StringComparison.OrdinalIgnoreCase));
                        if (member == null)
                            throw new COMException("The user name could not be found.", unchecked((int)0x800708AD));
                        if (group.Members.Exists(m => string.Equals(m, member.Name, StringComparison.OrdinalIgnoreCase)))
                            throw new COMException("The specified account name is already a member of the group.", unchecked((int)0x80070562));
                        group.Members.Add(member.Name);
                    });
                    return null;
                default:
                    throw new COMException("Unknown name.", unchecked((int)0x80020006));
            }
        }

        public void CommitChanges()
        {
            if (accountName == null) return;
            PropertyCollection props = Properties;
            AccountStore.Update(list =>
            {
                Account account;
                if (isNew)
                {
                    if (list.Exists(a => string.Equals(a.Name, accountName, StringComparison.OrdinalIgnoreCase)))
                        throw new COMException("The account already exists.", unchecked((int)0x800708B0));
                    if (accountName.Trim().Length == 0 || accountName.Length > 20 || accountName.EndsWith(".") || accountName.IndexOfAny("\"/\\[]:;|=,+*?<>@".ToCharArray()) >= 0)
                        throw new COMException("The specified username is invalid.", unchecked((int)0x8007089A));
                    account = new Account { Name = accountName, IsGroup = schemaClass == "group", Hash = pendingHash ?? "*", Flags = UF_SCRIPT_NORMAL_ACCOUNT };
                    list.Add(account);
                }
                else
                {
                    account = Account(list);
                }
                if (props.Contains("FullName")) account.FullName = Convert.ToString(props["FullName"].Value);
                if (props.Contains("Description")) account.Description = Convert.ToString(props["Description"].Value);
                if (props.Contains("UserFlags")) account.Flags = Convert.ToInt32(props["UserFlags"].Value);
                if (!account.IsGroup) props["UserFlags"].Value = account.Flags;
            });
            isNew = false;
            pendingHash = null;
        }

        public void Dispose()
        {
            properties = null;
        }

        private Account Existing()
        {
            return Account(AccountStore.Load());
        }

        private Account Account(List<Account> list)
        {
            Account account = list.Find(a => string.Equals(a.Name, accountName, StringComparison.OrdinalIgnoreCase));
            if (account == null)
                throw new COMException("The user name could not be found.", unchecked((int)0x800708AD));
            return account;
        }
    }

    /// <summary>
    /// Stand-in for the children of the computer entry: the local users and groups.
    /// </summary>
    public class DirectoryEntries : IEnumerable
    {
        private readonly string machine;
        private readonly SchemaNameCollection schemaFilter = new SchemaNameCollection();

        internal DirectoryEntries(string machine)
        {
            this.machine = machine;
        }

        public SchemaNameCollection SchemaFilter
        {
            get { return schemaFilter; }
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            bool group = string.Equals(schemaClassName, "group", StringComparison.OrdinalIgnoreCase);
            Account account = AccountStore.Find(name);
            if (account == null || account.IsGroup != group)
                throw new COMException(group ? "The group name could not be found." : "The user name could not be found.",
                    unchecked(group ? (int)0x800708AC : (int)0x800708AD));
            return new DirectoryEntry(machine, account.Name, group ? "group" : "user", false);
        }

        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(machine, name, schemaClassName.ToLowerInvariant(), true);
        }

        public IEnumerator GetEnumerator()
        {
            List<DirectoryEntry> entries = new List<DirectoryEntry>();
            foreach (Account account in AccountStore.Load())
            {
                string schema = account.IsGroup ? "group" : "user";
                if (schemaFilter.Count == 0 || schemaFilter.Exists(s => string.Equals(s, schema, StringComparison.OrdinalIgnoreCase)))
                    entries.Add(new DirectoryEntry(machine, account.Name, schema, false));
            }
            return entries.GetEnumerator();
        }
    }

    public class SchemaNameCollection : List<string>
    {
    }

    /// <summary>
    /// Stand-in for the property cache of an entry. Names ignore case, as in the WinNT provider.
    /// </summary>
    public class PropertyCollection
    {
        private readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                PropertyValueCollection value;
                if (!values.TryGetValue(propertyName, out value))
                    values.Add(propertyName, value = new PropertyValueCollection());
                return value;
            }
        }

        public bool Contains(string propertyName)
        {
            PropertyValueCollection value;
            return values.TryGetValue(propertyName, out value) && value.Value != null;
        }

        public ICollection PropertyNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (KeyValuePair<string, PropertyValueCollection> pair in values)
                    if (pair.Value.Value != null) names.Add(pair.Key);
                return names;
            }
        }
    }

    /// <summary>
    /// The WinNT user properties used here are single valued, so Add replaces the value.
    /// </summary>
    public class PropertyValueCollection
    {
        public object Value { get; set; }

        public int Add(object value)
        {
            Value = value;
            return 0;
        }
    }
}
