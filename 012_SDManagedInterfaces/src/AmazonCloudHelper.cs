using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Net;

namespace SDManagedInterfaces
{

    /// <summary>
    /// Helper class to hold functionality related to identify if running inside AWS,
    /// extract runtime properties of AWS instance and format properties for sending
    /// to  EMS (event log)
    /// </summary>
    public class AmazonCloudHelper
    {        
        /// <summary>
        /// These key names are not the one GetAWSUrl looks up; it reads the "AWS_INFO_URL" app
        /// setting.
        /// </summary>
        private static readonly string CONFIG_SETTING_KEY_AWS_PROCESS = "AWSProcessName";
        private static readonly string CONFIG_SETTING_KEY_AWS_URL = "AWSInfoURL";

        // hard coded values if app.config is not accessible to us
        private const string AWS_PROCESS = "ec2config";
        /// <summary>
        /// GetAWSUrl returns this when the "AWS_INFO_URL" app setting is missing or empty.
        /// </summary>
        private const string AWS_INFO_URL = "http://169.254.169.254/latest/dynamic/instance-identity/document";

        /// <summary>
        /// Helper method to identify of we are running in AWS environment and 
        /// extract AWS instance properties
        /// </summary>
        /// <returns>AWS instance properties as json</returns>
        public static string ExtractCloudPayload()
        {
            // The try/finally only guarantees the exit log line. Serialization exceptions reach
            // the caller, while GetAWSResponse catches its own.
            try
            {
                LogUtility.WriteLog("ExtractCloudPayload Enter");
                // Fetch AWS instance properties using http call
                SDManagedInterfaces.AmazonCloudHelper.GetAWSResponse();

                // Successfully retrieved instance properties from AWS call
                // return the raw json of the instance properties as response
                if (_aws != null)
                {
                    // This tests the shared _aws field, not the return value. If this fetch fails,
                    // a result left by an earlier successful call is still returned.
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SDManagedInterfaces.AWSInstanceResponse));
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        ser.WriteObject(ms, _aws);
                        // DataContractJsonSerializer writes UTF-8, so the bytes decode back into
                        // JSON keyed by the DataMember names (instanceId, billingProducts, ...).
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }

                // Null means no instance data was ever read: not on AWS, or every fetch so far
                // failed.
                return null;
            } 
            finally
            {
                LogUtility.WriteLog("ExtractCloudPayload Exit");
            }
        }

        /// <summary>
        /// Helper method to format the aws instance properties to send to EMS
        /// Uses reflection to retrieve all written fields of the AWSInstanceResponse 
        /// class and send value of each field in format "propertyname : value ; "
        /// repeated for each property. All misc fileds added to EMS are in lower case
        /// </summary>
        /// <returns>Formatted string of all properties in AWS instance</returns>
        public static string FormatEMSMessage()
        {
            // This only reads the cached _aws. GetAWSResponse or ExtractCloudPayload must run
            // first, otherwise an empty string is returned.
            try
            { 
                // Global AWS instance properties object
                LogUtility.WriteLog("AWS response is " + ((_aws == null)?"null" : "not null"));

                // Stop if AWS instance properties if not found
                if (_aws == null)
                {
                    return string.Empty;
                }

                StringBuilder sb = new StringBuilder();

                // Use reflection to loop through all the writable fields (custom methods)
                // in AWSInstanceResponse class
                PropertyInfo[] properties = _aws.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                // Reflection gives no fixed property order, so the order of the entries in the
                // message is not guaranteed.
                foreach (PropertyInfo p in properties)
                {
                    // Only properties carrying exactly one DataMemberAttribute are written; the
                    // rest are skipped.
                    object[] att = p.GetCustomAttributes(typeof(DataMemberAttribute), false);
                    if (att.Length != 1)
                        continue;

                    // Write all fields as lower case
                    string propName = p.Name.ToLower();
                    string value = string.Empty;

                    // retrieve the field value for instance
                    object v = p.GetValue(_aws, null);
                    // we do not consider null objects
                    if (v != null)
                    {
                        //if the field object value type is List<string>, write the 
                        // comma seperated names of the strings
                        if (v is List<string>)
                        {
                            // Example: BillingProducts ["a","b"] gives "billingproducts : a,b ; ",
                            // and an empty list gives "billingproducts :  ; ".
                            value = string.Join(",", (v as List<string>).Select(n => n.ToString()).ToArray());
                        }
                        else
                        {
                            // Write string value of object
                            value = v.ToString();
                        }
                        LogUtility.WriteLog(propName + " : " + value + " , ");
                        // Every entry ends in " ; ", the last one too, e.g. "instanceid : i-1 ;
                        // region : r ; ".
                        sb.Append(propName + " : " + value + " ; " );
                    }
                    else
                    {
                        // Null values are still listed, so every DataMember property appears in
                        // the message.
                        sb.Append(propName + " : null ; ");
                    }
                }

                return sb.ToString();
            }
            finally
            {
                LogUtility.WriteLog("FormatEMSMessage Exit");
            }
        }

        /// <summary>
        /// Helper method to retrieve the url for fetching AWS instance properties
        /// Looks up application setting otherwise uses const uri
        /// </summary>
        /// <returns></returns>
        private static string GetAWSUrl()
        {
            string strUrl = System.Configuration.ConfigurationManager.AppSettings["AWS_INFO_URL"];

            if (string.IsNullOrEmpty(strUrl))
                return AWS_INFO_URL;

            return strUrl;
        }

        /// <summary>
        /// Fetches AWS info properties as an AWSInstanceResponse object
        ///  from the AWS_INFO_URL 
        ///  http://169.254.169.254/latest/dynamic/instance-identity/document
        /// Uses HttpWebRequest libraries to retrieve the json data
        /// converts the json object to .net object AWSInstanceResponse
        /// on success returns _aws an object oof type AWSInstanceResponse
        /// otherwise null
        /// </summary>
        /// <returns></returns>
        public static SDManagedInterfaces.AWSInstanceResponse GetAWSResponse()
        {
            HttpWebResponse response = null;
            HttpWebRequest req = null;

            try
            {
                LogUtility.WriteLog("GetAWSResponse Enter");

                // Create returns a WebRequest; the cast yields null only for a non-HTTP scheme
                // taken from the app setting.
                req = HttpWebRequest.Create(GetAWSUrl()) as HttpWebRequest;

                if (req == null)
                {
                    LogUtility.WriteLog("HttpWebRequest was not created");
                    return null;
                }

                // Set the maximum time allowed for the request
                req.Timeout = 5000;
                // Timeout (5 s) bounds GetResponse and ReadWriteTimeout (10 s) bounds stream
                // reads. Off AWS the address does not answer, so detection blocks for about 5
                // seconds at most.
                req.ReadWriteTimeout = 10000;
                // The single request does not keep a pooled connection open afterwards.
                req.KeepAlive = false;

                // Fetch http response from the uri, raises an exception 
                // timeout if not available
                response = req.GetResponse() as HttpWebResponse;

                if (response == null)
                {
                    LogUtility.WriteLog("AWS did not responds");
                    return null;
                }

                // HttpWebRequest throws WebException for 4xx/5xx, so this check only sees other
                // non-200 statuses.
                if (response.StatusCode != HttpStatusCode.OK) 
                {
                    LogUtility.WriteLog("http request response not 200 : " + response.StatusCode);
                    // We got a response but not success do not proceed
                    return null;
                }
                    

                // Get the response as json string and conver to AWSInstanceResponse type
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SDManagedInterfaces.AWSInstanceResponse));
                object objResponse = ser.ReadObject(response.GetResponseStream());
                // This overwrites the shared field that ExtractCloudPayload and FormatEMSMessage
                // read.
                _aws = objResponse as SDManagedInterfaces.AWSInstanceResponse;


                if (objResponse == null || _aws == null)
                {
                    LogUtility.WriteLog("AWSInstanceResponse did not deserialize or no object");
                }

            }
            catch (Exception ex)
            {
                // Timeouts and connection failures end here. The inner message is preferred when
                // present, and the method still returns the current _aws.
                LogUtility.WriteLog("exception" + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
            }
            finally
            {
                if (response != null)
                {
                    // The response is closed on every path so that its stream and connection are
                    // released, including after a failed deserialization.
                    response.Close();
                }

                LogUtility.WriteLog("AWSInstanceResponse Exit");
            }

            // A failed call returns whatever an earlier call left in _aws, or null if no call ever
            // succeeded.
            return _aws;
        }

        /// <summary>
        /// Global member to hold the instance of AWSInstanceResponse object
        /// </summary>
        public static SDManagedInterfaces.AWSInstanceResponse _aws;
    }

    /// <summary>
    /// AWSInstanceResponse defines a AWS instance in its properties
    /// all properties with DataMember annotation are written when serializing and de-serializing this object
    /// to json string.
    /// </summary> 

    [DataContract]
    public class AWSInstanceResponse
    {
        public AWSInstanceResponse()
        {
            // DataContractJsonSerializer does not run constructors. A document without
            // billingProducts therefore leaves this list null, and FormatEMSMessage writes
            // "billingproducts : null ; ".
            this.BillingProducts = new List<string>();
        }

        /// <summary>
        /// Each Name must match the JSON key of the instance-identity document. The C# names are
        /// only used, lower-cased, by FormatEMSMessage.
        /// </summary>
        [DataMember(Name = "instanceId")]
        public string InstanceId { get; set; }
        [DataMember(Name = "billingProducts")]
        public List<string> BillingProducts { get; set; }
        [DataMember(Name = "architecture")]
        public string Architecture { get; set; }
        [DataMember(Name = "imageId")]
        public string ImageId { get; set; }
        [DataMember(Name = "pendingTime")]
        public string PendingTime { get; set; }
        [DataMember(Name = "instanceType")]
        public string InstanceType { get; set; }
        [DataMember(Name = "accountId")]
        public string AccountId { get; set; }
        [DataMember(Name = "kernelId")]
        public string KernelId { get; set; }
        [DataMember(Name = "ramdiskId")]
        public string RamdiskId { get; set; }
        [DataMember(Name = "region")]
        public string Region { get; set; }
        [DataMember(Name = "version")]
        public string Version { get; set; }
        [DataMember(Name = "availabilityZone")]
        public string AvailabilityZone { get; set; }
        [DataMember(Name = "privateIp")]
        public string PrivateIp { get; set; }
        [DataMember(Name = "devpayProductCodes")]
        public string DevpayProductCodes { get; set; }
    }

    [DataContract]
    public class BillingProduct
    {
        public BillingProduct()
        {
        }
        [DataMember]
        public string Item { get; set; }
    }
}
