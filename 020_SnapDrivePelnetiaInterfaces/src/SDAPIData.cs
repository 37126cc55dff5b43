/*
 * Defines two XmlSerializer data contracts: VersionInfo, a four-part version number with a build
 * name, and InterfaceInfo, which names an interface, embeds its VersionInfo and lists its
 * interface and WSDL URLs. Each public property wraps a private backing field, and the Order
 * values fix the sequence of child elements when an object is written to or read from XML. Both
 * ToString overrides build readable text, and InterfaceInfo's text includes the VersionInfo text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [Serializable, System.ComponentModel.DesignerCategory("code"),
    System.CodeDom.Compiler.GeneratedCode("svcutil", "3.0.4506.2152"),
    System.Diagnostics.DebuggerStepThrough()]
    public class VersionInfo
    {
        private uint majorVersionField;

        /// <summary>
        /// Backing flag for MajorVersionSpecified; it is false by default, so a fresh object writes
        /// no MajorVersion element.
        /// </summary>
        private bool majorVersionFieldSpecified;

        private uint minorVersionField;

        private bool minorVersionFieldSpecified;

        private uint subMinorVersionField;

        private bool subMinorVersionFieldSpecified;

        private uint buildNumberField;

        private bool buildNumberFieldSpecified;

        private string buildNameField;


        public override string ToString()
        {

            return string.Format("{0}.{1}.{2}.{3}",MajorVersion,MinorVersion,BuildNumber,SubMinorVersion);
        }

        [XmlElement(Order=0)]
        public uint MajorVersion
        {
            get
            {
                return this.majorVersionField;
            }
            set
            {
                this.majorVersionField = value;
            }
        }

        /// <summary>
        /// XmlSerializer treats a bool named MajorVersionSpecified as the presence switch for
        /// MajorVersion: when false the element is left out on write, and on read it is set to true
        /// when the element is present. XmlIgnore keeps the flag itself out of the XML, and the
        /// other Specified properties follow the same rule.
        /// </summary>
        [XmlIgnore]
        public bool MajorVersionSpecified
        {
            get
            {
                return this.majorVersionFieldSpecified;
            }
            set
            {
                this.majorVersionFieldSpecified = value;
            }
        }

        [XmlElement(Order=1)]
        public uint MinorVersion
        {
            get
            {
                return this.minorVersionField;
            }
            set
            {
                this.minorVersionField = value;
            }
        }

        [XmlIgnore]
        public bool MinorVersionSpecified
        {
            get
            {
                return this.minorVersionFieldSpecified;
            }
            set
            {
                this.minorVersionFieldSpecified = value;
            }
        }

        [XmlElement(Order=2)]
        public uint SubMinorVersion
        {
            get
            {
                return this.subMinorVersionField;
            }
            set
            {
                this.subMinorVersionField = value;
            }
        }

        [XmlIgnore]
        public bool SubMinorVersionSpecified
        {
            get
            {
                return this.subMinorVersionFieldSpecified;
            }
            set
            {
                this.subMinorVersionFieldSpecified = value;
            }
        }

        [XmlElement(Order=3)]
        public uint BuildNumber
        {
            get
            {
                return this.buildNumberField;
            }
            set
            {
                this.buildNumberField = value;
            }
        }

        [XmlIgnore]
        public bool BuildNumberSpecified
        {
            get
            {
                return this.buildNumberFieldSpecified;
            }
            set
            {
                this.buildNumberFieldSpecified = value;
            }
        }

        /// <summary>
        /// Has no Specified companion; being a string, it is simply left out of the XML when null.
        /// </summary>
        [XmlElement(Order=4)]
        public string BuildName
        {
            get
            {
                return this.buildNameField;
            }
            set
            {
                this.buildNameField = value;
            }
        }
    }

    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    [Serializable, System.ComponentModel.DesignerCategory("code"),
    System.CodeDom.Compiler.GeneratedCode("svcutil", "3.0.4506.2152"),
    System.Diagnostics.DebuggerStepThrough()]
    public class InterfaceInfo
    {

        private string interfaceNameField;

        private VersionInfo versionField;

        private string[] uRLForInterfaceField;

        private string[] uRLForWSDLField;


        /// <summary>
        /// Requires Version to be non-null, since Version.ToString() is called without a check; a
        /// null URL array prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            char[] trimArr = { ',' };
            string url4I = String.Empty;
            if ( URLForInterface != null)
            {
                foreach (string url in URLForInterface)
                {
                    url4I += url + ",";
                }
                // Each URL is appended with a trailing comma and TrimEnd then strips the trailing
                // commas, so {"a","b"} becomes "a,b"; an empty array also yields an empty string.
                url4I = url4I.TrimEnd(trimArr);
            }
            string url4W = String.Empty;
            if(URLForWSDL != null)
            {
                foreach (string url in URLForWSDL)
                {
                    url4W += url + ",";
                }
                url4W = url4W.TrimEnd(trimArr);
            }

            // Each field goes on its own line and the text ends with a newline.
            return string.Format("InterfaceName: {0}\nVersion: {1}\nURLForInterface: {2}\nURLForWSDL: {3}\n",InterfaceName,Version.ToString(),url4I,url4W);

            
            
        }


        [XmlElement(Order=0)]
        public string InterfaceName
        {
            get
            {
                return this.interfaceNameField;
            }
            set
            {
                this.interfaceNameField = value;
            }
        }

        /// <summary>
        /// IsNullable makes a null Version serialize as an element marked xsi:nil instead of being
        /// omitted.
        /// </summary>
        [XmlElement(IsNullable=true,Order=1)]
        public VersionInfo Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <summary>
        /// Naming the array with XmlElement rather than XmlArray writes each URL as its own
        /// repeated URLForInterface element with no wrapping element; URLForWSDL is written the
        /// same way.
        /// </summary>
        [XmlElement("URLForInterface",Order=2)]
        public string[] URLForInterface
        {
            get
            {
                return this.uRLForInterfaceField;
            }
            set
            {
                this.uRLForInterfaceField = value;
            }
        }

        [XmlElement("URLForWSDL", Order = 3)]
        public string[] URLForWSDL
        {
            get
            {
                return this.uRLForWSDLField;
            }
            set
            {
                this.uRLForWSDLField = value;
            }
        }
    }
}
