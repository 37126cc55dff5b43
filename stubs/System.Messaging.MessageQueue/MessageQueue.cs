// Stand-in for the message queue service (System.Messaging.MessageQueue and what it hands out), which throws
// NotImplementedException under Mono. The queues live in a store on disk, the folder that the environment
// variable MSMQ_STORE names: public/Name.xml and private/Name.xml, each
// <Messages><Message Label="..." ArrivedTime="2026-12-13T10:00:00">body</Message></Messages>.
// The store plays the computer that a path or call names. Send appends a message, arrived now.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace System.Messaging
{
    public enum QueueAccessMode
    {
        SendAndReceive = 3,
        Peek = 32,
    }

    public class MessageQueueException : ExternalException
    {
        internal MessageQueueException(string message) : base(message)
        {
        }
    }

    public class MessagePropertyFilter
    {
        public void SetAll()
        {
        }
    }

    public class DefaultPropertiesToSend
    {
        public bool Recoverable { get; set; }
    }

    public class Message
    {
        public DateTime ArrivedTime { get; internal set; }
    }

    public class MessageQueue
    {
        private const string DirectPrefix = "FormatName:DIRECT=OS:";
        private readonly string machine;
        private readonly bool isPrivate;
        private readonly string name;

        /// <summary>Path forms: machine\Name, machine\private$\Name, FormatName:DIRECT=OS:machine\...</summary>
        public MessageQueue(string path, QueueAccessMode accessMode)
        {
            string rest = path.StartsWith(DirectPrefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(DirectPrefix.Length) : path;
            string[] parts = rest.Split('\\');
            if (parts.Length < 2 || parts.Length > 3 || (parts.Length == 3 && !parts[1].Equals("private$", StringComparison.OrdinalIgnoreCase)))
            {
                throw new MessageQueueException("The queue path name specified is invalid.");
            }
            machine = parts[0];
            isPrivate = parts.Length == 3;
            name = parts[parts.Length - 1];
            MessageReadPropertyFilter = new MessagePropertyFilter();
            DefaultPropertiesToSend = new DefaultPropertiesToSend();
        }

        public string QueueName => isPrivate ? "private$\\" + name : name;
        public string Path => DirectPrefix + machine + "\\" + QueueName;
        public MessagePropertyFilter MessageReadPropertyFilter { get; }
        public DefaultPropertiesToSend DefaultPropertiesToSend { get; }

        public static MessageQueue[] GetPublicQueuesByMachine(string machineName)
        {
            return Queues(machineName, false);
        }

        public static MessageQueue[] GetPrivateQueuesByMachine(string machineName)
        {
            return Queues(machineName, true);
        }

        private static MessageQueue[] Queues(string machineName, bool privateQueues)
        {
            string folder = Folder(privateQueues);
            if (!Directory.Exists(folder))
            {
                return new MessageQueue[0];
            }
            return Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => new MessageQueue(machineName + (privateQueues ? "\\private$\\" : "\\") + IO.Path.GetFileNameWithoutExtension(f), QueueAccessMode.Peek))
                .ToArray();
        }

        private static string Folder(bool privateQueues)
        {
            string store = Environment.GetEnvironmentVariable("MSMQ_STORE");
            if (string.IsNullOrEmpty(store) || !Directory.Exists(store))
            {
                throw new MessageQueueException("Message Queuing has not been installed on this computer (MSMQ_STORE).");
            }
            return IO.Path.Combine(store, privateQueues ? "private" : "public");
        }

        private string File()
        {
            string file = IO.Path.Combine(Folder(isPrivate), name + ".xml");
            if (!IO.File.Exists(file))
            {
                throw new MessageQueueException("The queue does not exist or you do not have sufficient permissions to perform the operation.");
            }
            return file;
        }

        /// <summary>Enumerates the messages as they are now, oldest first.</summary>
        public MessageEnumerator GetMessageEnumerator2()
        {
            List<Message> messages = XDocument.Load(File()).Root.Elements("Message").Select(m => new Message
            {
                ArrivedTime = DateTime.Parse((string)m.Attribute("ArrivedTime"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal),
            }).ToList();
            return new MessageEnumerator(messages);
        }

        public void Send(object obj, string label)
        {
            string file = File();
            XDocument document = XDocument.Load(file);
            document.Root.Add(new XElement("Message", new XAttribute("Label", label ?? string.Empty), new XAttribute("ArrivedTime", DateTime.Now.ToString("s")), Convert.ToString(obj)));
            document.Save(file);
        }

        public void Close()
        {
        }
    }

    public class MessageEnumerator : IDisposable
    {
        private readonly List<Message> messages;
        private int index = -1;

        internal MessageEnumerator(List<Message> messages)
        {
            this.messages = messages;
        }

        public Message Current
        {
            get
            {
                if (index < 0 || index >= messages.Count)
                {
                    throw new MessageQueueException("The cursor is not positioned on a message.");
                }
                return messages[index];
            }
        }

        public bool MoveNext()
        {
            if (index < messages.Count)
            {
                index++;
            }
            return index < messages.Count;
        }

        public void Reset()
        {
            index = -1;
        }

        public void Dispose()
        {
        }
    }
}
