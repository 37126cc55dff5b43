/*
 * Holds a named, described template with its creation and modification times and a list of
 * provisioning settings. The list's entries can be CIFS-share or volume settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable()]
    [DataContract()]
    public class ProvisioningTemplate
    {
        public ProvisioningTemplate()
        {
            // The default constructor starts with an empty settings list. The four-argument
            // constructor stores the given list as is, so passing null leaves Settings null.
            // ModificationTime stays null after either constructor.
            this.Settings = new List<ProvisioningSettings>();
        }

        public ProvisioningTemplate(string name, string description, DateTime creationTime, List<ProvisioningSettings> settings)
        {
            this.TemplateName = name;
            this.Description = description;
            this.CreationTime = creationTime;
            this.Settings = settings;
        }

        [DataMember()]
        public string TemplateName { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public Nullable<DateTime> CreationTime { get; set; }

        [DataMember()]
        public Nullable<DateTime> ModificationTime { get; set; }

        [DataMember()]
        public List<ProvisioningSettings> Settings { get; set; }
    }
}
