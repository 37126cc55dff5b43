using System;

namespace EvteTo
{
    /// <summary>
    /// Interface for host licensing information.
    /// </summary>
    public interface ILicenseInfo
    {
        /// <summary>
        /// HasRealLicense
        /// </summary>
        /// <returns></returns>
        bool HasRealLicense();

        /// <summary>
        /// LicenseExpirationDate
        /// </summary>
        /// <returns></returns>
        Nullable<DateTime> LicenseExpirationDate();

        /// <summary>
        /// LicenseCostUnit
        /// </summary>
        string LicenseCostUnit { get; }

        /// <summary>
        /// EditionKey
        /// </summary>
        string EditionKey { get; }

        /// <summary>
        /// LicenseKey
        /// </summary>
        string LicenseKey { get; }

        /// <summary>
        /// LicenseName
        /// </summary>
        string LicenseName { get; }

        /// <summary>
        /// LicenseProductName
        /// </summary>
        string LicenseProductName { get; }

        /// <summary>
        /// LicenseProductVersion
        /// </summary>
        string LicenseProductVersion { get; }

        /// <summary>
        /// LicenseCountToExpiration
        /// </summary>
        string LicenseCountToExpiration { get; }

        /// <summary>
        /// EvaluationExpirationHours
        /// </summary>
        Nullable<Int64> EvaluationExpirationHours { get; }

        /// <summary>
        /// EvaluationExpirationMinutes
        /// </summary>
        Nullable<Int64> EvaluationExpirationMinutes { get; }

        /// <summary>
        /// EvaluationDiagnostic
        /// </summary>
        string EvaluationDiagnostic { get; }
    }
}
