/*
 * Reads an XML configuration file into static state shared by all callers. Initialize records the
 * path, clears earlier settings and calls ParseAppConfig. Parsing records in appSettings whether
 * the credential and AMT sections carry a protectionProvider hash key, copies the credential
 * section's encryptedData and signature, and reads MaxSoapRetries. The Credential property then
 * checks the HMAC-SHA1 signature and decrypts with machine-scope DPAPI when a key is present. It
 * parses the resulting XML into the same shared CredentialConfig object it returns.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Specialized;
using IntAMTPowerManager.amt;
using System.Security.Cryptography;

namespace IntAMTPowerManager.util
{
   class ProbeConfManager
   {
      #region member variable
      /// <summary>
      /// Initialize fills this with the two section names.
      /// </summary>
      static StringCollection defaultSections = new System.Collections.Specialized.StringCollection();
      /// <summary>
      /// The keys "CredEnc" and "AMTEnc" hold either "false" or the Base64 hash key of the matching
      /// section.
      /// </summary>
      static NameValueCollection appSettings = new System.Collections.Specialized.NameValueCollection();
      /// <summary>
      /// A single shared instance: ParseAppConfig fills its encrypted fields and the Credential
      /// getter fills the rest.
      /// </summary>
      static CredentialConfig credential = new CredentialConfig();
      static AMTSupportConfig AMTConf = new AMTSupportConfig();

      static string configFile = null;
      #endregion

      #region initialization
      /// <summary>
      /// Initialize Probe Configuration Manager
      /// </summary>
      /// <param name="filename"> the path to ProbeConfiguration.xml </param>
      public static void Initialize(string filename)
      {
         string[] defaultFactory = {"CredentialConfig",
                                       "AMTSupportConfig"};

         defaultSections.Clear();
         defaultSections.AddRange(defaultFactory);

         // NameValueCollection.Add appends to an existing key as a comma-separated value, so
         // clearing first keeps a second Initialize from turning "false" into "false,false".
         appSettings.Clear();

         configFile = filename;
         ParseAppConfig();
      }

      /// <summary>
      /// parse the CredentialConfig and AMTSupportConfig sections in the configuration file
      /// </summary>
      /// <returns>constant value</returns>
      public static AMTConstants.INTEL_PT_STATUS ParseAppConfig()
      {
         XmlDocument xmldoc = new XmlDocument();
         xmldoc.XmlResolver = null;

         // Only IOException is retried, for example a file held open by another process, with a
         // one-second sleep between attempts; the third IOException is rethrown. Any other load
         // failure returns the read-error status at once.
         int max_retry = 3;
         int num_retry = 0;

         bool loadOk = false;
         do
         {
            try
            {
               xmldoc.Load(configFile);
               // loadOk true means another attempt is needed; a successful load sets it false and
               // ends the loop.
               loadOk = false;
            }
            catch (System.IO.IOException)
            {
               System.Threading.Thread.Sleep(1000);
               num_retry++;
               if (max_retry <= num_retry)
               {
                  throw;
               }
               loadOk = true;
            }
            catch (Exception)
            {
               return AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONF_READ_ERROR;
            }
         } while (max_retry > num_retry && loadOk != false);

         //<configuration>/<applicationConfigurationManagement>/<configSection name="CredentialConfig">/<protectionProvider hashkey=
         XmlNodeList xnl = xmldoc.SelectNodes("//configuration/applicationConfigurationManagement/configSection[@name=\"CredentialConfig\"]/protectionProvider");
         // More than one protectionProvider node adds no key, which the Credential getter treats
         // the same as "false".
         if (0 == xnl.Count)      //conf file not be encrypted,
         {
            appSettings.Add("CredEnc", "false");
         }
         else if (1 == xnl.Count)   //conf file is encrypted,
         {
            // The attribute is read as "hashKey", and its value must be Base64, since ComputeHash
            // decodes it.
            appSettings.Add("CredEnc", xnl[0].Attributes.GetNamedItem("hashKey").Value);
         }
         xnl = xmldoc.SelectNodes("//configuration/applicationConfigurationManagement/configSection[@name=\"AMTSupportConfig\"]/protectionProvider");
         if (0 == xnl.Count)      //conf file not be encrypted,
         {
            appSettings.Add("AMTEnc", "false");
         }
         else if (1 == xnl.Count)   //conf file is encrypted,
         {
            appSettings.Add("AMTEnc", xnl[0].Attributes.GetNamedItem("hashKey").Value);
         }
         xnl = xmldoc.SelectNodes("//configuration/CredentialConfig");
         // The section is read only when exactly one node matches, and an empty section throws
         // instead of returning a status. Children other than encryptedData and signature are
         // ignored.
         if (1 == xnl.Count)
         {
            if (xnl[0].HasChildNodes == false)
               throw new XmlException("Credential section is empty.");
            foreach (XmlNode eachChild in xnl[0].ChildNodes)
            {
               if ("encryptedData".Equals(eachChild.Name))
               {
                  credential.encryptedData = eachChild.InnerText;
               }
               else if ("signature".Equals(eachChild.Name))
               {
                  credential.signature = eachChild.InnerText;
               }
            }//foreach
         }//if

         xnl = xmldoc.SelectNodes("//configuration/AMTSupportConfig/XmlSerializerSection/AMTSupportConfig");
         if (1 == xnl.Count)
         {
            if (xnl[0].HasChildNodes == false)
               throw new XmlException("Credential section is empty.");
            foreach (XmlNode eachChild in xnl[0].ChildNodes)
            {
               if ("MaxSoapRetries".Equals(eachChild.Name))
               {
                  // Convert.ToUInt16 throws on non-numeric text or on values above 65535;
                  // MaxSoapRetries is the only child read from this section.
                  AMTConf.MaxSoapRetries = Convert.ToUInt16(eachChild.InnerText);
               }
            }//foreach
         }//if
         // Success means only that the file loaded. Sections that are absent leave earlier values
         // in the static objects, since those objects are not reset.
         return AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS;
      }
      #endregion

      #region properties
      /// <summary>
      /// Returns null when no encrypted data was loaded, when the signature check fails or when
      /// decryption fails. With a key present, the decrypted text is parsed as XML; without one,
      /// encryptedData itself is parsed as plain XML. Invalid XML makes LoadXml throw out of this
      /// getter. The object returned is the shared static instance.
      /// </summary>
      public static CredentialConfig Credential
      {
         get
         {
            if (String.IsNullOrEmpty(credential.encryptedData))
            {
               return null;
            }
            string plaintext = null;

            // A missing key or a key set to "false" takes the plaintext branch.
            if (!String.IsNullOrEmpty(appSettings["CredEnc"]) && appSettings["CredEnc"] != "false")
            {
               // The HMAC is computed over the Base64 text in Encoding.Default bytes rather than
               // over the decrypted bytes, so the signature is checked before any decryption.
               byte[] hash = ComputeHash(Encoding.Default.GetBytes(credential.encryptedData), appSettings["CredEnc"]);
               string sHash = Convert.ToBase64String(hash);
               if (sHash != credential.signature)
               {
                  return null;
               }
               // Create byte arrays to hold original, encrypted, and decrypted data.
               byte[] originalData = null;
               byte[] cipherBytes = null;
               byte[] plainBytes = null;

               try
               {
                  // Convert the Base64 string to a byte array.
                  cipherBytes = Convert.FromBase64String(credential.encryptedData);
                  // Decrypt the passed byte array and specify the use of DPAPI to do the decrypting.
                  // Note: You cannot decrypt this information using LocalmachineKey if it was not 
                  // encrypted using LocalmachineKey.
                  plainBytes = ProtectedData.Unprotect(cipherBytes, originalData, DataProtectionScope.LocalMachine);
                  // Write out the decrpyted value.
                  plaintext = Encoding.Default.GetString(plainBytes);
               }
               catch (Exception ex)
               {
                  // A decryption failure returns null.
                  Console.WriteLine(ex.Message);
                  return null;
               }
               finally
               {
                  // Clear all byte arrays used in calculating the encryption and hashes.
                  if (null != originalData)
                  {
                     // The arrays are zeroed in finally on both the success and failure paths.
                     // originalData is passed as the optional entropy argument and stays null.
                     Array.Clear(originalData, 0, originalData.Length);
                  }
                  if (null != cipherBytes)
                  {
                     Array.Clear(cipherBytes, 0, cipherBytes.Length);
                  }
                  if (null != plainBytes)
                  {
                     Array.Clear(plainBytes, 0, plainBytes.Length);
                  }
               }
            }
            else
            {
               plaintext = credential.encryptedData;
            }
            // An empty decrypted result skips parsing and returns the object with whatever fields
            // it already holds.
            if (!String.IsNullOrEmpty(plaintext))
            {
               if (AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS != ParseCredential(plaintext))
               {
                  return null;
               }
            }
            return credential;
         }
      }
      public static AMTSupportConfig AMTSupport
      {
         get
         {
            return AMTConf;
         }
      }

      /// <summary>
      /// A plain holder: signature and encryptedData carry the stored ciphertext and its hash, and
      /// the other members carry the parsed plaintext values.
      /// </summary>
      public class CredentialConfig
      {
         private string m_agentUserName;
         public string AgentUserName
         {
            get { return m_agentUserName; }
            set { m_agentUserName = value; }
         }
         private string m_agentPassword;
         public string AgentPassword
         {
            get { return m_agentPassword; }
            set { m_agentPassword = value; }
         }
         private string m_amtUserName;
         public string AMTUserName
         {
            get { return m_amtUserName; }
            set { m_amtUserName = value; }
         }
         private string m_amtPassword;
         public string AMTPassword
         {
            get { return m_amtPassword; }
            set { m_amtPassword = value; }
         }
         private string m_proxyUserName;
         public string ProxyUserName
         {
            get { return m_proxyUserName; }
            set { m_proxyUserName = value; }
         }
         private string m_proxyPassword;
         public string ProxyPassword
         {
            get { return m_proxyPassword; }
            set { m_proxyPassword = value; }
         }
         //encryption
         private string m_signature = null;
         public string signature
         {
            get { return this.m_signature; }
            set { this.m_signature = value; }
         }
         private string m_encryptedData = null;
         public string encryptedData
         {
            get { return this.m_encryptedData; }
            set { this.m_encryptedData = value; }
         }
      }
      public class AMTSupportConfig
      {
         /// <summary>
         /// The GUID is parsed anew on every get, and the setter stores a Guid as its string form,
         /// so later gets return an equal Guid.
         /// </summary>
         string m_strGUID = "1CCBC65E-50BF-11DC-95E4-59B256D89593";
         public Guid AgentID
         {
            //example: 670fe490-ad8d-11d2-8a05-006008cfea9e
            get
            {
               return new Guid(m_strGUID);
            }
            set
            {
               m_strGUID = value.ToString();
            }
         }

         ushort m_AgentHeartbeatTime;
         public ushort AgentHeartbeatTime
         {
            get { return m_AgentHeartbeatTime; }
            set
            {
               // Values of 30 or less are raised to 30, so 10 is stored as 30 and 45 as 45.
               if (value > 30)
               {
                  m_AgentHeartbeatTime = value;
               }
               else
               {
                  m_AgentHeartbeatTime = 30;
               }
            }
         }

         ushort m_AgentStartupTime;
         public ushort AgentStartupTime
         {
            get { return m_AgentStartupTime; }
            set
            {
               m_AgentStartupTime = value;
            }
         }

         string m_EnterpriseName;
         public string EnterpriseName
         {
            get { return m_EnterpriseName; }
            set { m_EnterpriseName = value; }
         }

         string m_vendorName;
         public string VendorName
         {
            get { return m_vendorName; }
            set { m_vendorName = value; }
         }

         string m_appName;
         public string AppNmae
         {
            get { return m_appName; }
            set { m_appName = value; }
         }

         bool m_saveTo3PDS;
         public bool SaveTo3PDS
         {
            get { return m_saveTo3PDS; }
            set { m_saveTo3PDS = value; }
         }

         ushort m_MaxSoapRetries;
         public ushort MaxSoapRetries
         {
            get { return m_MaxSoapRetries; }
            set { m_MaxSoapRetries = value; }
         }
      }
      #endregion

      #region encryption things
      /// <summary>
      /// The key must be Base64, or Convert.FromBase64String throws. The result is the 20-byte
      /// HMAC-SHA1 digest.
      /// </summary>
      private static byte[] ComputeHash(byte[] plainText, String hashkey)
      {
         byte[] key = Convert.FromBase64String(hashkey);
         HMACSHA1 hs = new HMACSHA1(key);
         byte[] hash = hs.ComputeHash(plainText, 0, plainText.Length);
         return hash;
      }
      #endregion

      #region parsing
      /// <summary>
      /// Expects exactly one CredentialConfig under an XmlSerializerSection anywhere in the
      /// document; zero or several matches return the authentication-error status without changing
      /// credential. Listed children overwrite the shared fields, and unknown children are ignored.
      /// </summary>
      private static AMTConstants.INTEL_PT_STATUS ParseCredential(string sXml)
      {
         XmlDocument xmldoc = new XmlDocument();
         xmldoc.XmlResolver = null;
         xmldoc.LoadXml(sXml);
         XmlNodeList xnl = xmldoc.SelectNodes("//XmlSerializerSection/CredentialConfig");
         if (0 == xnl.Count)
         {
            return AMTConstants.INTEL_PT_STATUS.PT_STATUS_AUTHEN_ERROR;
         }
         else if (1 == xnl.Count)
         {
            foreach (XmlNode eachChild in xnl[0].ChildNodes)
            {
               switch (eachChild.Name)
               {
                  case "AgentUserName":
                     credential.AgentUserName = eachChild.InnerText;
                     break;
                  case "AgentPassword":
                     credential.AgentPassword = eachChild.InnerText;
                     break;
                  case "AMTUserName":
                     credential.AMTUserName = eachChild.InnerText;
                     break;
                  case "AMTPassword":
                     credential.AMTPassword = eachChild.InnerText;
                     break;
                  case "ProxyUserName":
                     credential.ProxyUserName = eachChild.InnerText;
                     break;
                  case "ProxyPassword":
                     credential.ProxyPassword = eachChild.InnerText;
                     break;
               }//switch
            }//foreach
         }
         else
         {
            return AMTConstants.INTEL_PT_STATUS.PT_STATUS_AUTHEN_ERROR;
         }
         return AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS;
      }
      #endregion

      /// <summary>
      /// Print out parsed data.
      /// </summary>
      public static void PrintParsedData()
      {
         // Passwords show as asterisks, or empty when null or empty, while appSettings values,
         // including hash keys, are printed as stored.
         Console.WriteLine("appSettings contains:");
         foreach (string eachObj in appSettings.Keys)
         {
            Console.WriteLine("\tKey: " + eachObj + " => value: " + appSettings[eachObj]);
         }
         Console.WriteLine("Credential contains:");
         Console.WriteLine("\tSys user: " + credential.AgentUserName);
         Console.WriteLine("\tSys pass: " + (String.IsNullOrEmpty(credential.AgentPassword) ? "" : "********"));
         Console.WriteLine("\tAMT user: " + credential.AMTUserName);
         Console.WriteLine("\tAMT pass: " + (String.IsNullOrEmpty(credential.AMTPassword) ? "" : "********"));
         Console.WriteLine("\tProxy user: " + credential.ProxyUserName);
         Console.WriteLine("\tProxy pass: " + (String.IsNullOrEmpty(credential.ProxyPassword) ? "" : "********"));
         Console.WriteLine("AMT contains:");
         Console.WriteLine("\tMaxretries contains: " + AMTConf.MaxSoapRetries);
      }

      /// <summary>
      /// For testing only. Print available sections
      /// </summary>
      /// <param name="node"></param>
      private static void PrintNodeDetail(XmlNode node)
      {
         // Walks the node tree depth-first, printing text nodes by value and other nodes by name,
         // followed by each of their attributes.
         if (node.NodeType == XmlNodeType.Text)
         {
            Console.WriteLine("Type= [" + node.NodeType + "] Value=" + node.Value);
         }
         else
         {
            Console.WriteLine("Type= [" + node.NodeType + "] Name=" + node.Name);
         }
         if (node.Attributes != null)
         {
            XmlAttributeCollection col = node.Attributes;
            foreach (XmlAttribute xmlAttr in col)
            {
               Console.WriteLine("\tAttribute Name =" + xmlAttr.Name + "Attribute Value =" + xmlAttr.Value);
            }
         }
         XmlNodeList xmlNodeListChild = node.ChildNodes;
         foreach (XmlNode xmlNodeChild in xmlNodeListChild)
         {
            PrintNodeDetail(xmlNodeChild);
         }
      }//end of function PrintNodeDetail(XmlNode node)
   }
}
