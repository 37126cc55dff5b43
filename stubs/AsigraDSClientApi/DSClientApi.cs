// Stand-in for the backup client's API assembly (AsigraDSClientApi.dll), which can't be had here.
// It holds the members that 017's BackupModule calls by reflection, and answers from the state of
// a DS-Client written in an XML file: the file named by the environment variable DSCLIENT_STATE,
// else DSClientState.xml beside this assembly.
//
// <dsclient user="admin" password="secret" address="127.0.0.1:4404">
//   <set id="7" name="Documents" dataType="EDataType__FileSystem" setType="ESetType__Backup"
//        lastSync="1700000000" lastSuccess="1700000000" storedSize="100" onlineSize="300">
//     <activity type="EActivityType__Backup" start="1700000000" end="1700003600"
//               completion="ECompletionType__Succeeded" warnings="1" errors="0" />
//     <item id="1" size="200" />
//   </set>
// </dsclient>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace AsigraDSClientApi
{
    public enum EActivityType { EActivityType__Backup, EActivityType__Restore, EActivityType__Validation }

    public enum EDataType { EDataType__FileSystem, EDataType__MSSQLServer, EDataType__Exchange, EDataType__Oracle }

    public enum ESetType { ESetType__Backup, ESetType__SelfContained, ESetType__Statistical }

    public enum ECompletionType
    {
        ECompletionType__UNDEFINED, ECompletionType__Succeeded, ECompletionType__SynchronisationFailed, ECompletionType__Locked,
        ECompletionType__UserStop, ECompletionType__Shutdown, ECompletionType__DSClientQuit, ECompletionType__SelfContainedLimit,
        ECompletionType__VSSStartSnapshot, ECompletionType__MetadataUnavailable, ECompletionType__ConnectSetSource,
        ECompletionType__SysAdminDisabled, ECompletionType__NoInitialBuffer, ECompletionType__Yield, ECompletionType__NoSpace,
        ECompletionType__NoCatalog, ECompletionType__NoCatalogRoot, ECompletionType__OracleNotOpen, ECompletionType__OracleNotMounted,
        ECompletionType__SystemRequestStop, ECompletionType__NoLocalPath, ECompletionType__NoDBSpace, ECompletionType__UnexpectedStop,
        ECompletionType__FatalError, ECompletionType__CustomerQuotaReached, ECompletionType__ClientQuotaReached,
        ECompletionType__UpgradeTriggered, ECompletionType__TimeLimit, ECompletionType__Synchronisation,
        ECompletionType__ShareUnavailable, ECompletionType__StorageLimit, ECompletionType__NoResource,
        ECompletionType__PrePostFailure, ECompletionType__Exception, ECompletionType__TooManyErrors,
        ECompletionType__Disconnected, ECompletionType__NoConnection
    }

    public static class ApiFactory
    {
        public static DSClientConnection CreateConnection(string uri, string version, string user, string password)
        {
            return CreateConnection(uri, version, user, password, 0);
        }

        /// <summary>Logs on to the DS-Client at uri ("https://host:port/api").</summary>
        public static DSClientConnection CreateConnection(string uri, string version, string user, string password, int options)
        {
            XmlElement client = LoadState();
            string address = client.GetAttribute("address");
            if (address.Length > 0 && !string.Equals(new Uri(uri).Authority, address, StringComparison.OrdinalIgnoreCase))
                throw new IOException("No DS-Client listening at " + uri);
            if (user != client.GetAttribute("user") || password != client.GetAttribute("password"))
                throw new UnauthorizedAccessException("Logon failure: unknown user name or bad password.");
            return new DSClientConnection(client);
        }

        private static XmlElement LoadState()
        {
            string path = Environment.GetEnvironmentVariable("DSCLIENT_STATE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(ApiFactory).Assembly.Location), "DSClientState.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc.DocumentElement;
        }

        internal static int Int(XmlElement e, string name)
        {
            string value = e.GetAttribute(name);
            return value.Length == 0 ? 0 : int.Parse(value);
        }

        internal static long Long(XmlElement e, string name)
        {
            string value = e.GetAttribute(name);
            return value.Length == 0 ? 0 : long.Parse(value);
        }
    }

    public class DSClientConnection
    {
        private readonly XmlElement client;
        private bool loggedOn = true;

        internal DSClientConnection(XmlElement client)
        {
            this.client = client;
        }

        public BackupSet backup_set(int id)
        {
            if (!loggedOn)
                throw new InvalidOperationException("Not logged on");
            foreach (XmlElement set in client.SelectNodes("set"))
                if (ApiFactory.Int(set, "id") == id)
                    return new BackupSet(set);
            throw new ArgumentException("Backup set " + id + " does not exist");
        }

        /// <summary>All activities of all sets that started within [from, to].</summary>
        public object[] activity_log(int from, int to)
        {
            List<object> found = new List<object>();
            foreach (XmlElement e in client.SelectNodes("set/activity"))
            {
                Activity activity = new Activity(e);
                if (activity.start_time >= from && activity.start_time <= to)
                    found.Add(activity);
            }
            return found.ToArray();
        }

        public void logout()
        {
            loggedOn = false;
        }
    }

    public class BackupSet
    {
        private readonly XmlElement set;

        internal BackupSet(XmlElement set)
        {
            this.set = set;
        }

        public string getName() { return set.GetAttribute("name"); }

        public EDataType getDataType() { return (EDataType)Enum.Parse(typeof(EDataType), set.GetAttribute("dataType")); }

        public ESetType getSetType() { return (ESetType)Enum.Parse(typeof(ESetType), set.GetAttribute("setType")); }

        public SetStatus getCurrentStatus()
        {
            SetStatus status = new SetStatus();
            status.last_sync_time = ApiFactory.Int(set, "lastSync");
            status.last_succesfull_backup = ApiFactory.Int(set, "lastSuccess");
            status.dssystem_compressed_size = ApiFactory.Long(set, "storedSize");
            status.on_line_data_size = ApiFactory.Long(set, "onlineSize");
            return status;
        }

        /// <summary>The latest activity of the type; one with start_time 0 when there is none.</summary>
        public Activity getLastActivityOfType(EActivityType type)
        {
            Activity last = new Activity(null);
            foreach (XmlElement e in set.SelectNodes("activity"))
            {
                Activity activity = new Activity(e);
                if (e.GetAttribute("type") == type.ToString() && activity.start_time >= last.start_time)
                    last = activity;
            }
            return last;
        }

        public RestoreView prepare_restore(int from, int to, int options)
        {
            return new RestoreView(set);
        }
    }

    public class SetStatus
    {
        public int last_sync_time;
        public int last_succesfull_backup;
        public long dssystem_compressed_size;
        public long on_line_data_size;
    }

    public class Activity
    {
        public int start_time;
        public int end_time;
        public ECompletionType completion;
        public int warnings;
        public int errors;

        internal Activity(XmlElement e)
        {
            if (e == null)
                return;
            start_time = ApiFactory.Int(e, "start");
            end_time = ApiFactory.Int(e, "end");
            completion = (ECompletionType)Enum.Parse(typeof(ECompletionType), e.GetAttribute("completion"));
            warnings = ApiFactory.Int(e, "warnings");
            errors = ApiFactory.Int(e, "errors");
        }
    }

    /// <summary>The top-level items of a set's backed-up data, with their sizes.</summary>
    public class RestoreView : IDisposable
    {
        private XmlElement set;

        internal RestoreView(XmlElement set)
        {
            this.set = set;
        }

        public object[] getSubItems(int parent)
        {
            List<object> items = new List<object>();
            foreach (XmlElement e in set.SelectNodes("item"))
                items.Add(new RestoreItem { id = ApiFactory.Int(e, "id") });
            return items.ToArray();
        }

        public ItemSize getItemSize(int id)
        {
            foreach (XmlElement e in set.SelectNodes("item"))
                if (ApiFactory.Int(e, "id") == id)
                    return new ItemSize { data_size = ApiFactory.Long(e, "size") };
            throw new ArgumentException("No item " + id);
        }

        public void Dispose()
        {
            set = null;
        }
    }

    public class RestoreItem
    {
        public int id;
    }

    public class ItemSize
    {
        public long data_size;
    }
}
