using System;
using System.Text;
using Org.Snmp.Snmp_pp;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;

namespace CydaRa
{
    public class CydaRaMain : ICydaRaMain
    {
        static void Main(string[] args)
        {
            // Both the address and the community are required; with fewer than two arguments the
            // process exits with status 1 before any network work.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: {0} <ip> <readCommunity> ",
                    System.Environment.GetCommandLineArgs()[0]);
                Environment.Exit(1);
            }

            CydaRaMain cydaRaMain = new CydaRaMain();

            string ip = args[0];
            string readCommunity = args[1];
            Console.WriteLine("Branovik Snmpwalk begins.");
          
            cydaRaMain.DoSysDescr(ip, readCommunity);
            Console.WriteLine("Branovik Snmpwalk done.");
        }

        public bool DoSysDescr(string ip, string readCommunity)
        {
            try
            {
                UdpAddress dadr = new UdpAddress(ip, 161);
                SnmpVersion snmpVersion = SnmpVersion.VER1;
                // Retries and timeout are static defaults on SnmpTarget, so they are set before
                // the CTarget is built and apply to it.
                SnmpTarget.DefaultRetries = 2;
                SnmpTarget.DefaultTimeout = 3000;
                // The read community is passed for both community arguments of the target.
                SnmpTarget cTarget = new CTarget(dadr, snmpVersion, readCommunity, readCommunity);
                using (Snmp snmp = new Snmp(false))
                {
                    Oid oid = new Oid("1.3.6.1");

                    Vb vb = new Vb(oid);
                    Pdu pdu = new Pdu(PduType.GetNext, vb);
                    Pdu response;
                    try
                    {
                        // This request only checks that the agent answers with the given address
                        // and community; if it throws, the method returns false before any output
                        // file is created.
                        response = snmp.Invoke(pdu, cTarget);
                        vb = response[0];
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Please re-run snmpwalk with correct ip address and read-community string. [{0}]", e);
                        return false;
                    }
                    try
                    {
                        int ncalls = 0;
                        Walk(pdu, cTarget, ref ncalls);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Please re-run snmpwalk with correct ip address and read-community string. [{0}]", e);
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Please re-run snmpwalk with correct ip address and read-community string. [{0}]", e);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Loops until a reply falls outside the subtree of the PDU's first OID or an exception
        /// occurs; ncalls grows by one per answered request, so the caller sees the total.
        /// </summary>
        public void Walk(Pdu pdu, SnmpTarget target, ref int ncalls) 
        {
            // ncalls  int how many successful calls are done

            Oid rootOid = pdu[0].Oid;
            int nrOids = 0;
            DirectoryInfo curDir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            DirectoryInfo pDir = curDir.Parent;
            // For a base directory of C:\app\bin the file is C:\app\log\snmpwalk.xml; if that
            // folder is missing, XmlWriter.Create throws outside the loop's catch and DoSysDescr
            // returns false.
            string snmpFilePath = Path.Combine(pDir.FullName, @"log\snmpwalk.xml");

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.NewLineChars = Environment.NewLine;
            xmlWriterSettings.NewLineOnAttributes = true;
            xmlWriterSettings.NewLineHandling = NewLineHandling.Replace;
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.IndentChars = "    ";
            xmlWriterSettings.NewLineOnAttributes = true;
            // With CheckCharacters off, values containing characters not allowed in XML are
            // written instead of throwing.
            xmlWriterSettings.CheckCharacters = false;
            using (XmlWriter xw = XmlWriter.Create(snmpFilePath, xmlWriterSettings))
            {
                Console.WriteLine("Branovik Snmpwalk begins...");
                Console.WriteLine("Output file " + snmpFilePath);
                xw.WriteStartDocument();
                xw.WriteComment("Branovik by Valtemex. Snmpwalk. 2014-05-01 version 1.0 ");
                xw.WriteStartElement("Instances");

                while (true)
                {
                    using (Snmp snmp = new Snmp(false))
                    {
                        // nrOids counts attempts, including the one that fails: ten answered
                        // requests followed by a failing eleventh give nrOids 11 and ncalls 10.
                        nrOids++;
                        try
                        {
                            Pdu response = snmp.Invoke(pdu, target);
                            ncalls++;
                            Vb vb = response[0];

                            // Leaving through the break below skips the summary comment written in
                            // the catch, and the writer is closed only when the using block
                            // disposes it.
                            Oid curOid = vb.Oid;
                            // We have reached end of subtree when current result is no 
                            // longer under our root
                            if (!curOid.StartsWith(rootOid))
                                break;

                            SnmpSyntax data = vb.Value;
                            // Code page 28591 is ISO-8859-1, which turns each character from 0 to
                            // 255 into one byte.
                            System.Text.Encoding binEncoding = System.Text.Encoding.GetEncoding(28591);

                            if (data.SmiSyntax.ToString() == "OctetString")
                            {
                                byte[] bytearr = binEncoding.GetBytes(data.ToString());
                                // BitConverter.ToString gives dash-separated hex pairs, e.g. "Hi"
                                // becomes 48-69.
                                string hexValue = BitConverter.ToString(bytearr);

                                Console.WriteLine(" ncalls [{0}]", ncalls);

                                xw.WriteStartElement("Instance");
                                xw.WriteAttributeString("oid", curOid.ToString());
                                xw.WriteAttributeString("valueType", data.SmiSyntax.ToString());

                                //Check whether the value is a string or binary content.
                                Regex rgxCheckString = new Regex("^[a-zA-Z\\s]+");
                                string strData = data.ToString();
                                // Only the start of the value is tested: "Linux 2" counts as text,
                                // while a value beginning with a digit or a control byte is
                                // written as hex.
                                if (rgxCheckString.IsMatch(strData))
                                {
                                    xw.WriteElementString("Value", data.ToString());
                                }
                                else
                                {
                                    xw.WriteElementString("Value", hexValue);
                                }
                            }
                            else
                            {
                                Console.WriteLine(" ncalls [{0}]", ncalls);

                                xw.WriteStartElement("Instance");
                                xw.WriteAttributeString("oid", curOid.ToString());
                                xw.WriteAttributeString("valueType", data.SmiSyntax.ToString());
                                xw.WriteElementString("Value", data.ToString());
                            }
                            // Closes the Instance element opened in whichever branch ran.
                            xw.WriteEndElement();
       
                            //
                            // Set up the variable binding list for the next entry.
                            //
                            try
                            {
                                // The next GetNext is built from the PDU with the returned OID as
                                // its binding, so it asks for the following OID; a failure here is
                                // only printed.
                                pdu = pdu.Clone(new Vb(curOid));
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(" Possible end of walk End. [{0}]", e ); 
                            }
                        }
                        catch (Exception e)
                        {
                            // An exception from the request or from writing ends the walk
                            // normally: the file gets a closing comment with nrOids, the document
                            // is ended, and DoSysDescr still returns true.
                            Console.WriteLine("SNMP walk reaching the end. ", e);

                            xw.WriteComment("SNMPWalk finishes. Thank you. Number of OID processed [" + nrOids.ToString() + "]");
                            xw.WriteEndDocument();
                            xw.Flush();
                            xw.Close();
                            return;
                        }
                    }
                }
            }
        }
    }
}
