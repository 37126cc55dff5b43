// Replacement for the vendor's common library (not served): product information, the About box,
// the event log and the trace set-up that 101_part calls. Called members only.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace NetWrixLib
{
    public enum ProductType { VisioMapsScan }

    public enum ProductStatus { FullVersion }

    /// <summary>Product name, version, links and licence state shown in the About box.</summary>
    public static class About
    {
        public static string productName = string.Empty;
        public static string productVersion = string.Empty;
        public static string url = string.Empty;
        public static string techSupport = string.Empty;
        public static Image iconImage;
        public static ProductType licenseProductType;
        public static ProductStatus licenseProductStatus;
        public static DateTime licenseExpired;

        public static void SetProductInfoByAssembly()
        {
            Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            AssemblyName name = entry.GetName();
            productName = name.Name;
            productVersion = name.Version.ToString();
        }

        public static void SetUrlsDefault(string productUrl)
        {
            url = productUrl ?? string.Empty;
        }

        public static void SetTechSupportDefault()
        {
            techSupport = url;
        }

        /// <summary>Adds the About item to a window's system menu; there is no system menu here, so nothing is added.</summary>
        public static void AppendSystemMenu(int hWnd)
        {
        }

        public static void Show()
        {
            MessageBox.Show(productName + " " + productVersion + Environment.NewLine + url, productName);
        }
    }

    /// <summary>The application's event log, written through Trace with the source id.</summary>
    public sealed class CEventLog
    {
        private static readonly CEventLog instance = new CEventLog();
        private static string sourceId = string.Empty;

        public static void SetSourceId(string id)
        {
            sourceId = id ?? string.Empty;
        }

        public static CEventLog GetInstance()
        {
            return instance;
        }

        public void LogEvent(string eventType, string message)
        {
            Trace.TraceInformation("{0} [{1}] {2}", sourceId, eventType, message);
        }
    }

    public static class TraceHelper
    {
        /// <summary>Sends the application's trace to standard error.</summary>
        public static void InitTracing()
        {
            Trace.Listeners.Add(new ConsoleTraceListener(true));
            Trace.AutoFlush = true;
        }
    }
}
