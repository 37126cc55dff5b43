using System;
using System.Collections.Generic;
using CustomSensors;

namespace MailChecker
{
	/// <summary>
	/// Error output, help, passhash values and the state file of the mail check, through the shared
	/// runtime (051 CustomSensors.Globals).
	/// </summary>
	internal sealed class MailUtilities
	{
		/// <summary>
		/// Logs and prints the exception's message and ends the program with exit code 9, or only
		/// sets that code with keepRunning.
		/// </summary>
		public static void ReportException(Exception error, MailLogger logger, bool keepRunning)
		{
			logger.WriteLine(error.Message, false);
			Globals.HandleError(error.Message, keepRunning);
		}

		/// <summary>
		/// Shows the help dialog with the usage lines (run by the service, an error line).
		/// </summary>
		public static void ShowErrorForm(string title, List<string> usage, MailLogger logger, string explanation, bool showExtra)
		{
			Globals.ShowHelp(title, usage, explanation);
		}

		/// <summary>
		/// Resolves a passhash value.
		/// </summary>
		public static string ResolveEncryptedValue(string value)
		{
			return Globals.FormatString(value);
		}

		/// <summary>
		/// Path of the state file of the check with that id.
		/// </summary>
		public static string GetTempFilePath(string checkId)
		{
			return Globals.GetLogFile(checkId);
		}
	}
}
