/*
 * Provides the process-level plumbing for a console sensor program: it detects whether a console
 * is attached, checks install location and host version, reads environment values and ends the run
 * with an exit code. Most failure and result paths converge on ExitWithMessage or
 * ReportStatusText. These write to the console, a dialog or an optional ReportWriter, then either
 * set Environment.ExitCode or terminate at once, depending on allowMultipleExits. IsConsoleless
 * and IsSensorFactory are re-evaluated on every call rather than cached. Handlers added through
 * AddExitCallback run only from onFormErrorCancel, which ShowReportDialog hands to the report
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;

namespace PingSweep
{
	public sealed class ConsoleHost
	{
		/// <summary>
		/// Handlers of this type are combined into exitCallback; onFormErrorCancel invokes them
		/// with a null sender and null arguments.
		/// </summary>
		public delegate void ExitCallback(object sender, EventArgs e);

		/// <summary>
		/// Holds the kernel32 import that ShowReportDialog uses to detach from the console before
		/// showing its window; the private constructor prevents instances.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal sealed class NativeConsole
		{
			[DllImport("kernel32.dll", EntryPoint = "FreeConsole", SetLastError = true)]
			internal static extern bool FreeConsole();

			private NativeConsole()
			{
			}
		}

		/// <summary>
		/// These values become the process exit code; ExitWithMessage always exits with
		/// custom_error, so any path through it yields 9.
		/// </summary>
		public enum ExitStatus
		{
			ok,
			warning = 1,
			system_error = 2,
			protocol_error = 3,
			content_error = 4,
			custom_error = 9
		}

		/// <summary>
		/// Member names are passed through ToString() as the literal environment variable names, so
		/// renaming a member changes which variable is read.
		/// </summary>
		public enum EnvironmentKey
		{
			telbeto_device,
			telbeto_deviceid,
			telbeto_groupid,
			telbeto_host,
			telbeto_linuxpassword,
			telbeto_linuxuser,
			telbeto_name,
			telbeto_primarychannel,
			telbeto_probe,
			telbeto_probeid,
			telbeto_sensorid,
			telbeto_snmpcommunity,
			telbeto_url,
			telbeto_version,
			telbeto_windowsdomain,
			telbeto_windowspassword,
			telbeto_windowsuser
		}

		/// <summary>
		/// Multicast delegate shared by all threads, updated without locks by AddExitCallback and
		/// RemoveExitCallback; null while no handler is registered.
		/// </summary>
		private static ExitCallback exitCallback;

		public static void AddExitCallback(ExitCallback value)
		{
			ExitCallback errorHandler = exitCallback;
			ExitCallback errorHandler2;
			do
			{
				errorHandler2 = errorHandler;
				var handler = (ExitCallback)Delegate.Combine(errorHandler2, value);
				// Publishes the combined delegate only if the field still holds the snapshot; if
				// another thread changed it, the loop retries on the newer value so neither update
				// is lost.
				errorHandler = Interlocked.CompareExchange<ExitCallback>(ref exitCallback, handler, errorHandler2);
			}
			while ((object)errorHandler != errorHandler2);
		}

		public static void RemoveExitCallback(ExitCallback value)
		{
			ExitCallback errorHandler = exitCallback;
			ExitCallback errorHandler2;
			do
			{
				errorHandler2 = errorHandler;
				// Delegate.Remove drops the last matching entry; removing a handler that is not
				// registered leaves the list unchanged, and removing the only one leaves null.
				var handler = (ExitCallback)Delegate.Remove(errorHandler2, value);
				errorHandler = Interlocked.CompareExchange<ExitCallback>(ref exitCallback, handler, errorHandler2);
			}
			while ((object)errorHandler != errorHandler2);
		}

		/// <summary>
		/// The argument list is replaced only when both marker arguments are present and the side
		/// file exists; otherwise args is left exactly as passed in.
		/// </summary>
		public static void LoadOverrideLines(ref ReadOnlyCollection<string> args)
		{
			if (args.Contains(StringDecoder.GetString(-1502146657)) && args.Contains(StringDecoder.GetString(-1502146680)))
			{
				Assembly entryAssembly = Assembly.GetEntryAssembly();
				// The side file sits next to the entry assembly and is named after that assembly's
				// simple name.
				string path = Path.GetDirectoryName(entryAssembly.Location) + StringDecoder.GetString(-1502146955) + entryAssembly.GetName().Name + StringDecoder.GetString(-1502146972);
				if (File.Exists(path))
				{
					// Splits on LF only; the Trim below strips the CR left by CRLF files, and a
					// trailing newline yields an empty last element that stays in the list.
					string[] array = File.ReadAllText(path).Split(Convert.ToChar(10));
					int num = array.Length - 1;
					for (int i = 0; i <= num; i++)
					{
						array[i] = array[i].Trim();
					}
					args = new ReadOnlyCollection<string>(array);
				}
			}
		}

		public static string NormalizeNewlines(string value)
		{
			string result;
			// With a console attached the text is returned untouched, including null.
			if (!IsConsoleless())
			{
				result = value;
			}
			else
			{
				if (value == null)
				{
					value = StringDecoder.GetString(-1502146991);
				}
				// Order matters: CR is removed first, and double LF is replaced before single LF,
				// so "a\r\n\r\nb" becomes "a\n\nb" and then gets one replacement between a and b
				// rather than two.
				result = value.Replace(Conversions.ToString(Convert.ToChar(13)), string.Empty).Replace(Conversions.ToString(Convert.ToChar(10)) + Conversions.ToString(Convert.ToChar(10)), StringDecoder.GetString(-1502146605)).Replace(Conversions.ToString(Convert.ToChar(10)), StringDecoder.GetString(-1502146605));
			}
			return result;
		}

		public static bool IsConsoleless()
		{
			bool result;
			try
			{
				// Any exception from reading CursorVisible is taken to mean there is no usable
				// console; the ProjectData calls only set and clear the Visual Basic error state.
				_ = Console.CursorVisible;
				result = false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = true;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static void CheckMinimumVersion(Version minVersion)
		{
			// Both the file check and the version check apply only when running without a console.
			if (IsConsoleless())
			{
				string text = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StringDecoder.GetString(-1502147035));
				if (!File.Exists(text))
				{
					// With allowMultipleExits false this terminates the process, so the version
					// parse below is never reached for a missing file.
					ExitWithMessage(StringDecoder.GetString(-1502147070), null, false, false);
				}
				Version value = new Version(FileVersionInfo.GetVersionInfo(text).FileVersion);
				// Example: a file version of 18.1.0 against a minimum of 18.2 compares minor 1 <
				// 2, so the run ends.
				if (value < minVersion)
				{
					ExitWithMessage(string.Format(StringDecoder.GetString(-1502146845), minVersion), null, false, false);
				}
			}
		}

		public static void CheckInstallLocation()
		{
			if (IsConsoleless())
			{
				string text = StringDecoder.GetString(-1502146890);
				if (IsSensorFactory())
				{
					text = StringDecoder.GetString(-1502146899);
				}
				// Case-insensitive suffix match on the directory; which suffix is expected depends
				// on IsSensorFactory.
				if (!Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToLower().EndsWith(text.ToLower()))
				{
					// Passing testForTELBETO true inverts the dialog-versus-console choice inside
					// ExitWithMessage.
					ExitWithMessage(string.Format(StringDecoder.GetString(-1502146935), StringDecoder.GetString(-1502147266), text), null, true, false);
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string TryDecryptValue(string value)
		{
			string result;
			// CompareString with false is a case-sensitive comparison; unless the calling
			// assembly's company name matches, the value is returned unchanged.
			if (Operators.CompareString(FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location).CompanyName.Trim(), StringDecoder.GetString(-1502147290), false) != 0)
			{
				result = value;
			}
			else if (value.StartsWith(StringDecoder.GetString(-1502147298)))
			{
				// Drops the two-character marker before Base64 decoding.
				value = value.Substring(2);
				result = DecryptValue(value).Trim();
			}
			else
			{
				result = value;
			}
			return result;
		}

		/// <summary>
		/// Base64-decodes the value and decrypts it with DES using an 8-byte key from the fixed
		/// string and the fixed 8-byte IV below; on any exception the exception message is returned
		/// in place of the plaintext.
		/// </summary>
		private static string DecryptValue(string value)
		{
			byte[] array = new byte[checked(value.Length + 1)];
			byte[] array2 = new byte[0];
			byte[] array3 =
			{
				18,
				52,
				86,
				120,
				144,
				171,
				205,
				239
			};
			string result;
			try
			{
				// DES requires exactly 8 key bytes, which is why only the first 8 characters are
				// taken.
				array2 = Encoding.UTF8.GetBytes(StringDecoder.GetString(-1502147323).Substring(0, 8));
				var dESCryptoServiceProvider = new DESCryptoServiceProvider();
				array = Convert.FromBase64String(value);
				var memoryStream = new MemoryStream();
				var cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateDecryptor(array2, array3), CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				cryptoStream.FlushFinalBlock();
				result = Encoding.UTF8.GetString(memoryStream.ToArray());
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = ex.Message;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Returns false when the entry assembly has no file on disk; otherwise it tests whether
		/// the lowercased file description contains a fixed substring.
		/// </summary>
		private static bool IsSensorFactory()
		{
			bool result;
			if (!File.Exists(Assembly.GetEntryAssembly().Location))
			{
				result = false;
			}
			else
			{
				result = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileDescription.ToLower().Contains(StringDecoder.GetString(-1502147073));
			}
			return result;
		}

		public static void ReportException(Exception ex, ReportWriter trace, bool allowMultipleExits)
		{
			// Only the message is kept; the exit code is always custom_error.
			ExitWithMessage(ex.Message, trace, false, allowMultipleExits);
		}

		public static void ExitWithMessage(string message, ReportWriter trace, bool testForTELBETO, bool allowMultipleExits)
		{
			bool flag = IsSensorFactory();
			if (testForTELBETO)
			{
				// testForTELBETO inverts the choice, so a true flag shows the dialog outside the
				// sensor factory and console text inside it.
				flag = !flag;
			}
			message = NormalizeNewlines(message);
			Console.ForegroundColor = ConsoleColor.Red;
			if (flag)
			{
				var form = new MessageDialog(trace);
				form.ShowMessageBox(message);
			}
			else
			{
				if (trace != null)
				{
					// The trace gets a header, the message and a line naming the custom_error
					// status.
					trace.WriteLine(StringDecoder.GetString(-1502147099), false);
					trace.WriteLine(message, false);
					trace.WriteLine(string.Format(StringDecoder.GetString(-1502147113), ExitStatus.custom_error), false);
				}
				Console.WriteLine(message);
			}
			Console.ResetColor();
			// With a console attached, execution blocks here until a key is pressed.
			if (!IsConsoleless())
			{
				Console.WriteLine();
				Console.WriteLine(StringDecoder.GetString(-1502147132));
				Console.ReadKey();
			}
			// When true, only the exit code is set and control returns to the caller, which must
			// stop on its own.
			if (allowMultipleExits)
			{
				Environment.ExitCode = (int)ExitStatus.custom_error;
			}
			else
			{
				Environment.Exit((int)ExitStatus.custom_error);
			}
		}

		public static void ReportStatus(int resultNumber, string resultLogMessage, ExitStatus level, bool allowMultipleExits, ReportWriter trace)
		{
			// Formats the number with the current culture and forwards everything unchanged.
			ReportStatusText(resultNumber.ToString(), resultLogMessage, level, allowMultipleExits, trace);
		}

		public static void ReportStatusText(string resultNumber, string resultLogMessage, ExitStatus level, bool allowMultipleExits, ReportWriter trace)
		{
			// Any error level ends the run through ExitWithMessage with allowMultipleExits forced
			// to false, so the caller's flag and resultNumber are ignored and the exit code is 9.
			if (level == ExitStatus.content_error || level == ExitStatus.protocol_error || level == ExitStatus.system_error || level == ExitStatus.custom_error)
			{
				ExitWithMessage(resultLogMessage, trace, false, false);
			}
			else
			{
				resultLogMessage = NormalizeNewlines(resultLogMessage);
				// In the sensor factory a non-error result also ends the run, with a fixed message
				// instead of the result.
				if (IsSensorFactory())
				{
					ExitWithMessage(StringDecoder.GetString(-1502147164), trace, false, false);
				}
				else
				{
					switch (level)
					{
					case ExitStatus.ok:
						Console.ForegroundColor = ConsoleColor.Green;
						break;
					case ExitStatus.warning:
						Console.ForegroundColor = ConsoleColor.Yellow;
						break;
					}
					if (trace != null)
					{
						trace.WriteLine(StringDecoder.GetString(-1502147467), false);
						trace.WriteLine(string.Format(StringDecoder.GetString(-1502147482), resultNumber, resultLogMessage), false);
						trace.WriteLine(string.Format(StringDecoder.GetString(-1502147113), level), false);
					}
					// The console line uses the same format as the trace, and the exit code equals
					// the level, so ok gives 0 and warning gives 1.
					Console.WriteLine(string.Format(StringDecoder.GetString(-1502147482), resultNumber, resultLogMessage));
					Console.ResetColor();
					if (allowMultipleExits)
					{
						Environment.ExitCode = (int)level;
					}
					else
					{
						Environment.Exit((int)level);
					}
				}
			}
		}

		public static void CopyResourceToFile(string resName, string outFile)
		{
			Stream stream = OpenResourceStream(resName);
			// The buffer is sized from stream.Length; the checked cast throws OverflowException
			// for resources larger than int.MaxValue bytes.
			var array = new byte[checked((int)stream.Length)];
			int offset = 0;
			int read;
			// Read may return fewer bytes than requested, so the loop continues until the buffer
			// is full or the stream reports end.
			while (offset < array.Length && (read = stream.Read(array, offset, array.Length - offset)) > 0)
			{
				offset += read;
			}
			// FileMode.Create overwrites an existing file, and only the bytes actually read are
			// written.
			using (var binaryWriter = new BinaryWriter(new FileStream(outFile, FileMode.Create)))
			{
				binaryWriter.Write(array, 0, offset);
				binaryWriter.Close();
			}
		}

		public static Stream OpenResourceStream(string resName)
		{
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			// A name not already starting with the product name is qualified with that name, with
			// certain characters removed, plus a separator; GetManifestResourceStream returns null
			// if no resource matches.
			if (!resName.StartsWith(versionInfo.ProductName))
			{
				resName = versionInfo.ProductName.Replace(StringDecoder.GetString(-1502146605), string.Empty) + StringDecoder.GetString(-1502147504) + resName;
			}
			return Assembly.GetEntryAssembly().GetManifestResourceStream(resName);
		}

		public static string BuildTempPath(string val)
		{
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
			// Uses the calling assembly's company name as a subfolder of the user's temp
			// directory, created on first use.
			string text = Path.Combine(MyProject.GetComputer().FileSystem.SpecialDirectories.Temp, versionInfo.CompanyName);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			text = Path.Combine(text, string.Format(StringDecoder.GetString(-1502147496), versionInfo.ProductName, val));
			return text;
		}

		public static void ShowReport(string parameter, List<string> parameters, ReportWriter trace, List<string> result, bool allowMultipleExits)
		{
			// Joins the lines with Environment.NewLine into one block of text for the dialog.
			ShowReportDialog(parameter, parameters, trace, string.Join(Environment.NewLine, result.ToArray()), allowMultipleExits);
		}

		public static void ShowReportDialog(string parameter, List<string> parameters, ReportWriter trace, string result, bool allowMultipleExits)
		{
			if (IsConsoleless())
			{
				// Without a console no dialog is shown; only the text of parameter before the
				// first '[' is reported, so "ping[host]" yields "ping".
				ExitWithMessage(string.Format(StringDecoder.GetString(-1502147506), parameter.Split('[')[0]), trace, false, false);
			}
			else
			{
				// Detaches from the console so only the dialog window remains visible.
				NativeConsole.FreeConsole();
				var stringBuilder = new System.Text.StringBuilder();
				var stringBuilder2 = new System.Text.StringBuilder();
				foreach (string current in parameters)
				{
					// An empty entry adds a blank line to both columns so that headers and values
					// stay on the same rows.
					if (Operators.CompareString(current, string.Empty, false) == 0)
					{
						stringBuilder.AppendLine(string.Empty);
						stringBuilder2.AppendLine(string.Empty);
					}
					else
					{
						// Text before the separator goes to the header column and the rest,
						// separator included, to the value column; an entry without a separator,
						// or starting with one, adds a value line with no header line.
						int num = current.IndexOf(StringDecoder.GetString(-1502147541));
						if (num > 0)
						{
							if (Operators.CompareString(current.Substring(0, num).Trim(), StringDecoder.GetString(-1502147504), false) == 0)
							{
								stringBuilder.AppendLine(string.Empty);
							}
							else
							{
								stringBuilder.AppendLine(current.Substring(0, num).Trim());
							}
							stringBuilder2.AppendLine(current.Substring(num).Trim());
						}
						else
						{
							stringBuilder2.AppendLine(current);
						}
					}
				}
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
				var dialog = new ReportDialog();
				dialog.SetFrmCallback(new ReportDialog.ReportDialogCallback(onFormErrorCancel));
				dialog.SetMessageTitle(string.Format(StringDecoder.GetString(-1502147566), new object[]
				{
					versionInfo.ProductName,
					versionInfo.ProductMajorPart,
					versionInfo.ProductMinorPart,
					versionInfo.ProductBuildPart
				}));
				dialog.SetMessageCaption(string.Format(StringDecoder.GetString(-1502147576), versionInfo.ProductName, parameter));
				dialog.SetHeaders(stringBuilder.ToString());
				dialog.SetValues(stringBuilder2.ToString());
				dialog.SetVersions(result);
				dialog.SetClipboardText(allowMultipleExits);
				dialog.ShowDialog();
				// ShowDialog blocks until the window closes, then the process always exits with
				// -1, whatever the dialog result.
				Environment.Exit(-1);
			}
		}

		private static void onFormErrorCancel(object sender, EventArgs e)
		{
			// Copies the field to a local first so a concurrent removal between the null check and
			// the call cannot leave a null to invoke.
			ExitCallback errorHandler = exitCallback;
			if (errorHandler != null)
			{
				errorHandler(null, null);
			}
		}

		public static void RequireEnvironment()
		{
			// Only a missing variable stops the run; an empty value counts as present.
			if (IsConsoleless() && Environment.GetEnvironmentVariable(EnvironmentKey.telbeto_version.ToString()) == null)
			{
				ExitWithMessage(StringDecoder.GetString(-1502147334), null, false, false);
			}
		}

		public static string GetEnvironmentValue(EnvironmentKey variable)
		{
			string text = Environment.GetEnvironmentVariable(variable.ToString());
			if (text == null)
			{
				// Unset and empty both become string.Empty, so callers cannot tell them apart.
				text = string.Empty;
			}
			return text;
		}

		public static bool IsLocalHost(string server)
		{
			bool result;
			try
			{
				IPAddress[] array;
				if (server.StartsWith(StringDecoder.GetString(-1502147409)))
				{
					server = server.Substring(2);
				}
				// Exactly four dot-separated parts are parsed as an IPv4 literal; a four-label
				// host name such as a.b.c.d makes Parse throw, and the catch then returns false.
				if (server.Split('.').Length == 4)
				{
					array = new[]
					{
						IPAddress.Parse(server)
					};
				}
				else
				{
					// Everything else goes through DNS, which also accepts IPv6 literals directly.
					array = Dns.GetHostAddresses(server);
				}
				// A loopback address matches at once; any other address must equal one of this
				// machine's own resolved addresses.
				IPAddress[] hostAddresses = Dns.GetHostAddresses(Dns.GetHostName());
				for (int i = 0; i < array.Length; i++)
				{
					IPAddress ipAddress = array[i];
					if (IPAddress.IsLoopback(ipAddress))
					{
						result = true;
						return result;
					}
					for (int j = 0; j < hostAddresses.Length; j++)
					{
						IPAddress iPAddress = hostAddresses[j];
						if (ipAddress.Equals(iPAddress))
						{
							result = true;
							return result;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any parse or resolution failure is reported as not local.
				ProjectData.SetProjectError(ex);
				result = false;
				ProjectData.ClearProjectError();
				return result;
			}
			result = false;
			return result;
		}
	}
}
