/*
 * Starts the application by setting up the event log source, tracing and job name, then either
 * opens the scheduled task window or hands the arguments to a page loader for a run without a
 * window. Failures are traced, and are shown in a message box only in window mode, so a run
 * without a window never waits on a dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using NetWrixLib;
using NetWrixLib.TaskScheduler;


internal static class Program
{
	public static bool tracingReady = false;

	public static string jobName = StringResolver.ResolveString(1312780233);

	[STAThread]
	private static void Main(string[] as_Passed)
	{
		// Runs before the try block, so a failure here escapes the error handler.
		CEventLog.SetSourceId(jobName);
		bool windowMode = false;
		try
		{
			TraceHelper.InitTracing();
			CScheduledTaskMaster.SetJobName(jobName);
			Program.tracingReady = true;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// No arguments, or a first argument equal to the resolved switch, selects window mode.
			if (as_Passed.Length == 0 || as_Passed[0].CompareTo(StringResolver.ResolveString(1312780257)) == 0)
			{
				windowMode = true;
			}
			if (windowMode)
			{
				Program.ConfigureAboutInfo();
				ScanOptions options = new ScanOptions();
				ArgumentChecker.ApplyCommandLine(CScheduledTaskMaster.GetCmdLineParameters(), options);
				// Only the switch, not an empty argument list, marks the options as running as a
				// task.
				if (as_Passed.Length != 0 && as_Passed[0].CompareTo(StringResolver.ResolveString(1312780257)) == 0)
				{
					options.runAsTask = true;
				}
				Application.Run(new ScheduledTaskForm(options));
			}
			else
			{
				PageLoader pageLoader = new PageLoader();
				pageLoader.Execute(as_Passed);
			}
		}
		catch (Exception ex)
		{
			string text = string.Format(AppResources.UnhandledErrorFormat(), ex.Message, ex.StackTrace);
			Trace.TraceInformation(text);
			if (windowMode)
			{
				MessageBox.Show(text, AppResources.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	public static void ConfigureAboutInfo()
	{
		About.SetProductInfoByAssembly();
		About.iconImage = AppResources.ApplicationIcon().ToBitmap();
		About.SetUrlsDefault(StringResolver.ResolveString(1312780286));
		About.SetTechSupportDefault();
		About.licenseProductType = NetWrixLib.ProductType.VisioMapsScan;
		About.licenseProductStatus = NetWrixLib.ProductStatus.FullVersion;
		About.licenseExpired = DateTime.MaxValue;
	}
}
