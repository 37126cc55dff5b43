using System;
using System.Collections.Generic;

namespace CustomSensors.Bootstrap
{
    /// <summary>
    /// Result and error output of the sensor, written as the telbeto XML of ReportWriter. Hands on
    /// to the shared runtime (051 CustomSensors.Globals) for the service check, the help dialog and
    /// passhash values.
    /// </summary>
    internal sealed class ResultNotifier
    {
        public enum NotifyStatus
        {
            ok = 0,
            custom_error = 9
        }

        /// <summary>
        /// Reports the exception's message as the error result.
        /// </summary>
        public static void ReportException(Exception error, HostContext context, bool keepRunning)
        {
            ExitWithError(error.Message, context, false, keepRunning);
        }

        /// <summary>
        /// Writes the error result (a plain line with invertOutput) and ends the program with
        /// custom_error, or only sets that exit code with keepRunning.
        /// </summary>
        public static void ExitWithError(string message, HostContext context, bool invertOutput, bool keepRunning)
        {
            if (invertOutput)
            {
                Globals.HandleError(message, keepRunning);
                return;
            }
            new ReportWriter(context).WriteErrorReport(message);
            if (!Globals.RunByService())
            {
                Console.WriteLine("Press any key to continue.");
                Console.ReadKey();
            }
            Environment.ExitCode = (int)NotifyStatus.custom_error;
            if (!keepRunning)
            {
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// Writes the value as the result's one channel, with the message, and ends the program.
        /// </summary>
        public static void ExitWithCode(int value, string message, NotifyStatus status, bool keepRunning, HostContext context)
        {
            var writer = new ReportWriter(context);
            writer.AddEntry("Value", value.ToString(), true, ReportWriter.MeasureKind.Count, string.Empty, ReportWriter.ByteUnit.notset,
                ReportWriter.BitUnit.notset, ReportWriter.TimeUnit.notset, ReportWriter.ValueMode.Absolute, ReportWriter.DecimalMode.Default,
                ReportWriter.VolumeFactor.One, ReportWriter.SpeedFactor.None, ReportWriter.CountScope.NotSet, string.Empty, 999);
            writer.SetMessage(message);
            writer.WriteReport();
        }

        /// <summary>
        /// Shows the help dialog with the usage lines; run by the service, writes the error result.
        /// </summary>
        public static void ShowErrorForm(string title, List<string> usage, HostContext context, string explanation, bool showExtra)
        {
            if (Globals.RunByService())
            {
                ExitWithError(string.Format("{0} ({1})", explanation, title), context, false, false);
                return;
            }
            Globals.ShowHelp(title, usage, explanation);
        }

        /// <summary>
        /// Resolves a passhash value.
        /// </summary>
        public static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }
    }
}
