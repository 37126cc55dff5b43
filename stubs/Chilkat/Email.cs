// Stands in for the mail component Chilkat (not served): the mail and bundle types that 004 and 005
// read. Only a mail call of MailMan fills them, and the locked MailMan makes none, so they stay empty.
using System;
using System.Collections.Generic;

namespace Chilkat
{
    public class Email
    {
        private readonly List<KeyValuePair<string, string>> headerFields = new List<KeyValuePair<string, string>>();
        private readonly List<string> to = new List<string>();
        private readonly List<string> cc = new List<string>();
        private readonly List<string> bcc = new List<string>();

        public string FromAddress { get; set; } = string.Empty;
        public string Subject { get; set; } = string.Empty;
        public int NumTo => to.Count;
        public int NumCC => cc.Count;
        public int NumBcc => bcc.Count;
        public int NumHeaderFields => headerFields.Count;

        public string GetToAddr(int index) => to[index];
        public string GetCcAddr(int index) => cc[index];
        public string GetBccAddr(int index) => bcc[index];
        public string GetHeaderFieldName(int index) => headerFields[index].Key;
        public string GetHeaderFieldValue(int index) => headerFields[index].Value;

        /// <summary>Value of the first header field of that name (case-insensitive), null when none.</summary>
        public string GetHeaderField(string name)
        {
            foreach (var field in headerFields)
            {
                if (string.Equals(field.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return field.Value;
                }
            }
            return null;
        }
    }

    public class EmailBundle
    {
        private readonly List<Email> emails = new List<Email>();

        public int MessageCount => emails.Count;

        public Email GetEmail(int index) => emails[index];
    }
}
