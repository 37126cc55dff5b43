/*
 * Reads a server object's license entries and evaluation info once, in the constructor, and picks
 * one license entry. Every later query is answered from that entry or the evaluation info, with no
 * further server calls. Each property falls back to an empty string, 0 or null when the chosen
 * entry, its property list or a key is missing. Lookups in the key/value property lists scan in
 * order and take the first matching key. Most of them swallow any exception and return their
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvteTo.LicenseManagerClass
{
    internal class LicenseManager : ILicenseInfo
    {
        /// <summary>
        /// Every entry the server returned. Only the constructor reads it, to choose the entry kept
        /// in _licenseInfo.
        /// </summary>
        private VimApi.LicenseManagerLicenseInfo[] _licenseInfos = null;
        private VimApi.LicenseManagerEvaluationInfo _evaluation = null;

        /// <summary>
        /// The single entry every license property reports on. It is null when the server returned
        /// no entries, which makes HasLicense false and the string properties return string.Empty.
        /// </summary>
        private VimApi.LicenseManagerLicenseInfo _licenseInfo = null;

        public LicenseManager(ServiceInstance server, VimApi.ManagedObjectReference mor)
        {
            // Both properties are fetched in one call. Either may be missing from the result, so
            // each is checked with ContainsKey before it is used.
            Dictionary<string, object> props = server.GetProperties(mor, new string[] { "licenses", "evaluation" });

            if ((null != props) && props.ContainsKey("licenses"))
            {
                if (null != props["licenses"])
                {
                    // The cast throws InvalidCastException if the value has another type, and that
                    // exception leaves the constructor.
                    _licenseInfos = (VimApi.LicenseManagerLicenseInfo[])props["licenses"];

                    if ((null != _licenseInfos) && (_licenseInfos.Length > 0))
                    {
                        foreach (VimApi.LicenseManagerLicenseInfo info in _licenseInfos)
                        {
                            // There are two selection rules. On the vpx product line, the first
                            // entry with a key and a name containing one of the three spellings
                            // wins. Otherwise, the first entry whose key is non-empty and differs
                            // from the fixed literal below wins.
                            if (server.ProductLineId.Equals("vpx")) // productline - vpx if the EvteTo version is vCenter
                            {
                                if ((false == string.IsNullOrEmpty(info.licenseKey)) &&
                                    (false == String.IsNullOrEmpty(info.name)) &&
                                    ((info.name.Contains("vCenter")
                                        || info.name.Contains("VCenter")
                                        || info.name.Contains("VirtualCenter"))))
                                {
                                    if (false == string.IsNullOrEmpty(info.licenseKey))
                                    {
                                        _licenseInfo = info;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if ((false == string.IsNullOrEmpty(info.licenseKey)) &&
                                    (false == info.licenseKey.Equals("00000-00000-00000-00000-00000")))
                                {
                                    _licenseInfo = info;
                                    break;
                                }
                            }
                        }

                        // This fallback runs when no entry met the rule: the first entry is used
                        // even if its key is empty. HasLicense is therefore true whenever at least
                        // one entry came back.
                        if (null == _licenseInfo)
                        {
                            _licenseInfo = _licenseInfos[0];
                        }
                    }
                }
            }

            if ((null != props) && props.ContainsKey("evaluation"))
            {
                // The value is stored as is. If it is null, the evaluation properties return 0 or
                // an empty string.
                _evaluation = (VimApi.LicenseManagerEvaluationInfo)props["evaluation"];
            }
        }

        public bool HasRealLicense()
        {
            bool realLicense = false;

            if (null != _licenseInfo)
            {
                // The match ignores case because of ToLower. For example, an edition key "abcEval"
                // gives false and "standard" gives true. A null edition key also gives false.
                if ((null != _licenseInfo.editionKey) && (false == _licenseInfo.editionKey.ToLower().Contains("eval")))
                {
                    realLicense = true;
                }
            }

            return realLicense;
        }

        #region Properties
        public bool HasLicense
        {
            get
            {
                return (null != _licenseInfo);
            }
        }

        /// <summary>
        /// This and the next three properties return the entry's own field, which may itself be
        /// null. string.Empty is returned only when no entry was chosen.
        /// </summary>
        public string LicenseCostUnit
        {
            get
            {
                if (null != _licenseInfo)
                {
                    return _licenseInfo.costUnit;
                }

                return string.Empty;
            }
        }

        public string EditionKey
        {
            get
            {
                if (null != _licenseInfo)
                {
                    return _licenseInfo.editionKey;
                }

                return string.Empty;
            }
        }

        public string LicenseKey
        {
            get
            {
                if (null != _licenseInfo)
                {
                    return _licenseInfo.licenseKey;
                }

                return string.Empty;
            }
        }

        public string LicenseName
        {
            get
            {
                if (null != _licenseInfo)
                {
                    return _licenseInfo.name;
                }

                return string.Empty;
            }
        }

        public string LicenseProductName
        {
            get
            {
                // This lookup guards against a null list and a null value instead of catching
                // exceptions. A ProductName entry with a null value is skipped and the scan
                // continues.
                if ((null != _licenseInfo) && (null != _licenseInfo.properties))
                {
                    foreach (VimApi.KeyAnyValue kav in _licenseInfo.properties)
                    {
                        if (("ProductName" == kav.key) && (null != kav.value))
                        {
                            return (Convert.ToString(kav.value));
                        }
                    }
                }

                return (string.Empty);
            }
        }

        public string LicenseProductVersion
        {
            get
            {
                if (null != _licenseInfo)
                {
                    try
                    {
                        // A null property list throws here, and the empty catch turns that into
                        // string.Empty. Convert.ToString of a null value also gives an empty
                        // string.
                        foreach (VimApi.KeyAnyValue kav in _licenseInfo.properties)
                        {
                            if ("ProductVersion" == kav.key)
                            {
                                return (Convert.ToString(kav.value));
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                return (string.Empty);
            }
        }

        public DateTime? LicenseExpirationDate()
        {
            DateTime? dt = null;

            if (null != _licenseInfo)
            {
                try
                {
                    foreach (VimApi.KeyAnyValue kav in _licenseInfo.properties)
                    {
                        // The key match ignores case, so "ExpirationDate" and "expirationdate"
                        // both match. The loop stops at the first match even if its value fails to
                        // parse, and then returns null. A null value throws in ToString and is
                        // caught, which also gives null.
                        if (kav.key.ToLower().Equals("expirationdate"))
                        {
                            string d = kav.value.ToString();
                            DateTime exp;
                            // The value is parsed with the current culture's rules, so the
                            // accepted date formats depend on the machine's settings.
                            if (DateTime.TryParse(d, out exp))
                            {
                                dt = exp;
                            }
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            return dt;
        }

        public string LicenseCountToExpiration
        {
            get
            {
                if (null != _licenseInfo)
                {
                    try
                    {
                        foreach (VimApi.KeyAnyValue kav in _licenseInfo.properties)
                        {
                            // This is a case-sensitive substring test: "maxcount" matches but
                            // "MaxCount" does not. The first matching key wins.
                            if (kav.key.Contains("count"))
                            {
                                return (Convert.ToString(kav.value));
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                return string.Empty;
            }
        }

        public long? EvaluationExpirationHours
        {
            get
            {
                try
                {
                    // With no evaluation info the result is 0. A missing key or any exception,
                    // such as a null property list or a value that cannot be converted, gives null
                    // instead.
                    if (null == _evaluation)
                    {
                        return (0);
                    }

                    foreach (VimApi.KeyAnyValue kav in _evaluation.properties)
                    {
                        if ("expirationHours" == kav.key)
                        {
                            // Convert.ToInt64 accepts numbers and numeric strings, so a value of
                            // "72" returns 72. A non-numeric string throws, is caught, and gives
                            // null.
                            return (Convert.ToInt64(kav.value));
                        }
                    }
                }
                catch
                {
                }

                return (null);
            }
        }

        public long? EvaluationExpirationMinutes
        {
            get
            {
                try
                {
                    // The rules match EvaluationExpirationHours: 0 without evaluation info, and
                    // null when the key is missing or reading it throws.
                    if (null == _evaluation)
                    {
                        return (0);
                    }

                    foreach (VimApi.KeyAnyValue kav in _evaluation.properties)
                    {
                        if ("expirationMinutes" == kav.key)
                        {
                            return (Convert.ToInt64(kav.value));
                        }
                    }
                }
                catch
                {
                }

                return null;
            }
        }

        public string EvaluationDiagnostic
        {
            get
            {
                try
                {
                    // With no evaluation info the result is an empty string. A missing
                    // "diagnostic" key or an exception gives null instead.
                    if (null == _evaluation)
                    {
                        return string.Empty;
                    }

                    foreach (VimApi.KeyAnyValue kav in _evaluation.properties)
                    {
                        if (kav.key == "diagnostic")
                        {
                            return Convert.ToString(kav.value);
                        }
                    }
                }
                catch
                {
                }

                return null;
            }
        }
        #endregion
    }
}
