/*
 * Command-line sensor that prints Amazon Web Services resource lists or metric values as tagged
 * text on standard output. Main registers an assembly resolver first and then hands the arguments
 * to ValidateArgumentsAndProcess, which parses "-key=value" pairs. With exactly three arguments it
 * gathers resource ids from seven per-service metric classes and prints each as an item with its
 * service and name. Otherwise it needs an id of the form SERVICE@name, where a bare name means
 * EC2, and passes the credentials, region, id and frequency to the matching class. Failures go
 * through showError and bad usage through ShowHelp, and both end the process with exit code 1.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

namespace AWS_Sensor
{
    /// <summary>
    /// Holds only static members, so it keeps no state between calls and everything flows through
    /// method parameters.
    /// </summary>
    class AWSSensor
    {

   /// <summary>
   /// The resolver is attached before any argument handling, so it is in place before code that
   /// uses SDK types runs.
   /// </summary>
   public static void Main(string[] args)
        {
           AppDomain.CurrentDomain.AssemblyResolve +=
            new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            ValidateArgumentsAndProcess(args);
        }
        /// <summary>
        /// Runs when the runtime cannot find an assembly by itself; a request whose display name
        /// starts with the given SDK name and version is served from a DLL beside the executable,
        /// and returning null for anything else lets normal resolution fail as usual.
        /// </summary>
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("AWSSDK, Version=1.3.19.0"))
            {
                return System.Reflection.Assembly.LoadFrom(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\AWSSDK_v1.3.19.0.dll");
            }
            return null;
        }
        /// <summary>
        /// Parses each argument into local settings, then chooses listing mode or single-id metric
        /// mode by the argument count alone, not by which keys were given.
        /// </summary>
        public static void ValidateArgumentsAndProcess(string[] args1)
        {
            //Expected format of parameters : -ak=<AccessKeyName> -sk=<SecretKeyValue> -re=<region> -id=<Instance>
            string sKey = string.Empty;
            string sak = string.Empty;
            string ssk = string.Empty;
            string sre = string.Empty;
            string sid = string.Empty;
            string szone = string.Empty;
            // Used when no -frequency= argument is given, and passed unchanged to every metric
            // call.
            int frequency=60;

         
            // Fewer than two or more than six arguments shows the help text and exits before any
            // parsing.
            if (args1.Length <2 || args1.Length >6)
            {
                ShowHelp();
                Environment.Exit(1);
            }
            foreach (string sParam in args1)
            {
                // The key is everything up to and including the last '=', so "-ak=ABC" gives
                // "-ak="; an argument with no '=' gives an empty key and falls to the default
                // case.
                sKey = sParam.Substring(0, sParam.LastIndexOf("=") + 1);

                #region To validate
                try
                {
                    switch (sKey)
                    {
                        #region Access key
                        case "-ak=":
                            {
                                sak = sParam.Substring(sParam.LastIndexOf("=") + 1);
                                break;
                            }
                        #endregion

                        #region Secret key
                        case "-sk=":
                            {
                                ssk = sParam.Substring(sParam.LastIndexOf("=") + 1);
                                break;
                            }
                        #endregion

                        #region Region
                        case "-re=":
                            {
                                 sre= sParam.Substring(sParam.LastIndexOf("=") + 1).Trim();
                                 // A region that does not end in a dash and one character gets
                                 // "-1" appended, so "us-east" becomes "us-east-1" while
                                 // "us-east-1" is left as is; values of two characters or fewer
                                 // are not changed.
                                 if (sre.Length > 2)
                                 {
                                    if (sre[sre.Length - 2] != '-')
                                        sre = sre + "-1";
                                 }
                                break;
                            }
                        #endregion

                        #region Instance id
                        case "-id=":
                            {
                                sid = sParam.Substring(sParam.LastIndexOf("=") + 1);
                                break;
                            }
                        #endregion
                        #region zone
                        // The zone is passed on only in the ELB case and is ignored by every other
                        // service.
                        case "-zone=":
                            {
                                szone = sParam.Substring(sParam.LastIndexOf("=") + 1);
                                break;
                            }
                        #endregion
                        #region frequency
                        case "-frequency=":
                            {
                                // A non-numeric value raises FormatException, which the catch
                                // below turns into an error block and exit.
                                frequency = Convert.ToInt32(sParam.Substring(sParam.LastIndexOf("=") + 1));
                                break;
                            }
                        #endregion
                        #region unknown parameter
                        // Matching is exact and case-sensitive, so any key not listed above,
                        // including one with different casing, shows help and ends the process.
                        default:
                            {
                                ShowHelp();
                                Environment.Exit(1);
                                break;
                            }
                        #endregion
                    }
                    
                }
                catch (FormatException)
                {
                    // showError exits the process, so parsing never continues past a bad
                    // frequency.
                    showError("Invalid frequency value it should be interger value.");
                }
                #endregion
            }

            #region" before MDI no id so have to provide list of instances along with service type "

            // Exactly three arguments means listing mode; the access key, secret key and region
            // must all be set, and an -id= given here is ignored.
            if (args1.Length == 3)
            {
                if (string.IsNullOrEmpty(sak) || string.IsNullOrEmpty(ssk) || string.IsNullOrEmpty(sre))
                {
                    ShowHelp();
                    return;
                }

                //get all EC2 instances ids
                Exception exception = null;
                // Each service is queried in its own try block, so one failing service does not
                // stop the rest from adding their ids.
                List<string> lstInstanceIds = new List<string>();
                NameSpaces.AmazonEC2Metrics ec2 = new NameSpaces.AmazonEC2Metrics();
                try
                {
                    lstInstanceIds.AddRange(ec2.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    // Only the first exception is kept, and it is reported only if no service
                    // returned any id.
                    if(exception==null)
                        exception=ex;
                }

                //get all RDS instance ids
                NameSpaces.AmazonRDSMetrics res = new NameSpaces.AmazonRDSMetrics();
                try
                {
                    lstInstanceIds.AddRange(res.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

              

                //get all ELB instance ids
                NameSpaces.AmazonELBMetrics elb = new NameSpaces.AmazonELBMetrics();
                try
                {
                    lstInstanceIds.AddRange(elb.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

                //EBS Instance id
                NameSpaces.AmazonEBSMetrics ebs = new NameSpaces.AmazonEBSMetrics();
                try
                {
                    lstInstanceIds.AddRange(ebs.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

                //SNS Incstance id
                NameSpaces.AmazonSNSMetrics sns = new NameSpaces.AmazonSNSMetrics();
                try
                {
                    lstInstanceIds.AddRange(sns.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

                //SQS Instance id
                NameSpaces.AmazonSQSMetrics sqs = new NameSpaces.AmazonSQSMetrics();
                try
                {
                    lstInstanceIds.AddRange(sqs.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

                //ElastiCache
                NameSpaces.AmazonElastiCacheMetrics clusters = new NameSpaces.AmazonElastiCacheMetrics();
                try
                {
                    lstInstanceIds.AddRange(clusters.GetInstanceIDs(sak, ssk, sre));
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                }

                // An empty result prints the first captured error message, or a generic message
                // when every service simply had nothing.
                if (lstInstanceIds.Count == 0)
                {
                    showError(exception != null ? exception.Message : "No instances found.");
                    return;
                }
                // Output is one enclosing element holding an item per id; each id must contain
                // '@', as produced by the GetInstanceIDs methods.
                Console.WriteLine("<telbeto>" + Environment.NewLine);
                foreach (string instanceId in lstInstanceIds)
                {
                    // The id is split at its first '@': "SQS@orders" gives service "SQS" and name
                    // "orders", while the full id is kept as the item id.
                    Console.WriteLine(string.Format("\t<item><id>{0}</id><service>{1}</service><name>{2}</name></item>", instanceId, instanceId.Substring(0, instanceId.IndexOf('@')), instanceId.Substring(instanceId.IndexOf('@') + 1)));
                }
                Console.WriteLine(Environment.NewLine + "</telbeto>");
                return;
            } 
            #endregion
            else
            {

                #region validate parameters
                // Metric mode needs all four of access key, secret key, region and id.
                if (string.IsNullOrEmpty(sak) || string.IsNullOrEmpty(ssk) || string.IsNullOrEmpty(sre) || string.IsNullOrEmpty(sid))
                {
                    ShowHelp();
                    return;
                }
                //separate sub service and id
                string sNameSpace, sId;

                // A bare id such as "i-1234" is treated as an EC2 instance.
                if (sid.IndexOf('@') == -1) //by default EC2
                {
                    sNameSpace = "EC2";
                    sId = sid;
                }
                else
                {
                    // "RDS@db1" gives namespace "RDS" and id "db1"; only the first '@' splits, so
                    // later ones stay in the id.
                    sNameSpace = sid.Substring(0, sid.IndexOf('@'));
                    sId = sid.Substring(sid.IndexOf('@') + 1);
                }
                #endregion

                #region display respective instance values
                try
                {
                    switch (sNameSpace)
                    {

                        case "EC2": //EC2 Instance
                            {
                                NameSpaces.AmazonEC2Metrics ec2 = new NameSpaces.AmazonEC2Metrics(); //create an object of AmazonEC2Metrics to access its methods for validation purpose
                                ec2.DisplayEC2MetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        case "RDS": //RDS Instance
                            {
                                NameSpaces.AmazonRDSMetrics rds = new NameSpaces.AmazonRDSMetrics(); //create an object of AmazonRDSMetrics to access its methods for validation purpose
                                rds.DisplayEC2MetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        case "ELB": //ELB Instance
                            {
                                NameSpaces.AmazonELBMetrics elb = new NameSpaces.AmazonELBMetrics(); //create an object of AmazonELBMetrics to access its methods for validation purpose
                                elb.DisplayELBMetricValue(sak, ssk, sre, sId,frequency,szone);
                                break;
                            }
                        case "EBS": //EBS Instance
                            {
                                NameSpaces.AmazonEBSMetrics ebs = new NameSpaces.AmazonEBSMetrics(); //create an object of AmazonEBSMetrics to access its methods for validation purpose
                                ebs.DisplayESBMetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        case "SNS": //SNS Instance
                            {
                                NameSpaces.AmazonSNSMetrics sns = new NameSpaces.AmazonSNSMetrics(); //create an object of AmazonSNSMetrics to access its methods for validation purpose
                                sns.DisplaySNSMetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        case "SQS": //SQS Instance
                            {
                                NameSpaces.AmazonSQSMetrics sqs = new NameSpaces.AmazonSQSMetrics(); //create an object of AmazonSQSMetrics to access its methods for validation purpose
                                sqs.DisplaySQSMetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        // The short prefix "EC" selects ElastiCache, matching the listing output
                        // where the id text decides the prefix.
                        case "EC": //ElastiCache
                            {
                                NameSpaces.AmazonElastiCacheMetrics elastiCache = new NameSpaces.AmazonElastiCacheMetrics(); //create an object of AmazonElastiCacheMetrics to access its methods for validation purpose
                                elastiCache.DisplayClusterMetricValue(sak, ssk, sre, sId,frequency);
                                break;
                            }
                        // An unknown prefix throws here so it is reported through the same catch
                        // as failures raised inside the metric classes.
                        default:
                            {
                                throw new Exception("There is no namespace with the given name.");
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Every exception in metric mode becomes an error block with its message and
                    // exit code 1.
                    showError(ex.Message);
                } 
                #endregion
            }

        }
        /// <summary>
        /// Writes an error block with error flag 1 and the message as text, then ends the process,
        /// so callers never continue after it.
        /// </summary>
        private static void showError(string msg)
        {

            Console.Write("<telbeto>" + Environment.NewLine +
                "<error>1</error>" + Environment.NewLine +
                "<text>" + msg + "</text>" + Environment.NewLine +
                "</telbeto>");

            System.Environment.Exit(1);
        }
        /// <summary>
        /// To show the user what are the required parameters for the sensor and what it returns
        /// </summary>
        public static void ShowHelp()
        {
            // The file description and product version parts are read from the running executable,
            // so the usage text shows the name it was built with.
            var fieldInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            string sHelpText =
                  "Usage:" + Environment.NewLine +
                    Environment.NewLine +
                    fieldInfo.FileDescription + " -ak=<Access Key>  -sk=<Secret Key>" + Environment.NewLine +
                    Environment.NewLine + "OR" + Environment.NewLine +
                    Environment.NewLine +
                    fieldInfo.FileDescription + " -ak=<Access Key>  -sk=<Secret Key> -id=<Id> [-frequency=<Interval>]" +
                    Environment.NewLine + Environment.NewLine +
                    "-ak=           \tAccess Key to connect to the Amazon Web Services" + Environment.NewLine +
                    Environment.NewLine +
                    "-sk=           \tSecret Key to connect to the Amazon Web Services." + Environment.NewLine +
                      Environment.NewLine +
                    "-re=           \tKey to the region, to connect to." + Environment.NewLine +
                    Environment.NewLine +
                    "-id=\t         [Optional]To get the metric for the given id i.e. InstanceID, DBInstanceIdentifier,VolumeId,TopicName,QueueName,LoadBalancerName and ClusterID" + Environment.NewLine + Environment.NewLine +
                    "-frequency=\t[Optional]Interval to get the metric values with in the given interval." + Environment.NewLine + Environment.NewLine +
                      Environment.NewLine + Environment.NewLine +
                    "Returns:" + Environment.NewLine +
                    "Various channels of Instances running on Amazon Cloud environment.";

            // The header combines the file description with the major, minor and build parts of
            // the product version.
            string sHelpTextHeader = string.Format("{0} {1}.{2}.{3} - Lordalix", fieldInfo.FileDescription, fieldInfo.ProductMajorPart, fieldInfo.ProductMinorPart, fieldInfo.ProductBuildPart);

            MessageBox.ShowBox(sHelpText.Replace("\t", "      "), sHelpTextHeader);
            Console.WriteLine(sHelpTextHeader);
            // Help always ends the process with exit code 1, so any statement after a ShowHelp
            // call is not reached.
            Environment.Exit(1);
        }
    }


}
