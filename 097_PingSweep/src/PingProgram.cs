/*
 * Reads a route baseline, traces the hops to a target and compares them with that baseline. Main
 * parses the arguments, test-pings the target and runs the trace, in that order. Each step sets
 * static fields that the next one reads. PingSweeper walks the hops and calls OnPingReply once per
 * reply to print a numbered line. The resulting address list is saved to the route file and
 * checked against the previously stored one, and the outcome is reported through ConsoleHost with
 * a severity chosen by the command-line flags. Any exception from these steps goes to
 * ConsoleHost.ReportException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic.CompilerServices;

namespace PingSweep
{
	[StandardModule]
	internal sealed class PingProgram
	{
		[STAThread]
		public static void Main()
		{
			try
			{
				PingProgram.ParseArguments();
				PingProgram.targetReachable = PingProgram.CheckTargetReachable();
				PingProgram.RunTrace();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ConsoleHost.ReportException(ex, PingProgram.log, false);
				ProjectData.ClearProjectError();
			}
		}

		private static void ParseArguments()
		{
			ReadOnlyCollection<string> enumerable = AppContext.GetApplication().CommandLineArgs;
			if (enumerable == null)
			{
				PingProgram.ShowUsage();
			}
			checked
			{
				using (IEnumerator<string> enumerator = enumerable.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						// Each argument is tested against either of two 4-character prefixes per
						// setting, comparing case-sensitively. "> 4" requires at least one
						// character after the prefix. A long argument is also tested against the
						// 3-character prefixes below.
						if (current.Length > 4)
						{
							string a = current.Substring(0, 4);
							if (Operators.CompareString(a, StringDecoder.GetString(-1502149027), false) == 0 || Operators.CompareString(a, StringDecoder.GetString(-1502149046), false) == 0)
							{
								PingProgram.routeFileName = current.Substring(4);
							}
							else
							{
								if (Operators.CompareString(a, StringDecoder.GetString(-1502149065), false) == 0 || Operators.CompareString(a, StringDecoder.GetString(-1502149060), false) == 0)
								{
									// int.TryParse writes 0 when parsing fails, so a malformed
									// value replaces the default of 30 with 0 rather than keeping
									// it. The same applies to maxTimeouts and its default of 5.
									int.TryParse(current.Substring(4), out PingProgram.maxHops);
								}
								else
								{
									if (Operators.CompareString(a, StringDecoder.GetString(-1502149079), false) == 0 || Operators.CompareString(a, StringDecoder.GetString(-1502149098), false) == 0)
									{
										int.TryParse(current.Substring(4), out PingProgram.maxTimeouts);
									}
								}
							}
						}
						if (current.Length > 3)
						{
							string a2 = current.Substring(0, 3);
							if (Operators.CompareString(a2, StringDecoder.GetString(-1502149117), false) == 0 || Operators.CompareString(a2, StringDecoder.GetString(-1502149111), false) == 0)
							{
								PingProgram.target = current.Substring(3);
							}
						}
						// Two-character arguments are exact flags. One sets reportAlways, and the
						// other two select warning or content_error as the severity for a route
						// change. Without these, the severity stays ok.
						if (current.Length == 2)
						{
							if (Operators.CompareString(current, StringDecoder.GetString(-1502148873), false) == 0)
							{
								PingProgram.reportAlways = true;
							}
							else
							{
								if (Operators.CompareString(current, StringDecoder.GetString(-1502148866), false) == 0)
								{
									PingProgram.mismatchSeverity = ConsoleHost.ExitStatus.warning;
								}
								else
								{
									if (Operators.CompareString(current, StringDecoder.GetString(-1502148891), false) == 0)
									{
										PingProgram.mismatchSeverity = ConsoleHost.ExitStatus.content_error;
									}
								}
							}
						}
					}
				}
				PingProgram.log.WriteReport(enumerable, new string[0]);
				// The non-short-circuit | evaluates both comparisons. Both a target and a route
				// file name are needed.
				if (Operators.CompareString(PingProgram.target, string.Empty, false) == 0 | Operators.CompareString(PingProgram.routeFileName, string.Empty, false) == 0)
				{
					PingProgram.ShowUsage();
				}
				PingProgram.targetName = PingProgram.target;
				IPAddress ipaddress;
				// targetName keeps the text as typed for messages. A host name is replaced by the
				// first address DNS returns, so later comparisons against route entries use the
				// address string.
				if (!IPAddress.TryParse(PingProgram.target, out ipaddress))
				{
					PingProgram.target = Dns.GetHostAddresses(PingProgram.target)[0].ToString();
				}
				PingProgram.previousRoute = PingProgram.ReadPreviousRoute();
			}
		}

		private static string[] ReadPreviousRoute()
		{
			string[] result;
			checked
			{
				try
				{
					string path = ConsoleHost.BuildTempPath(PingProgram.routeFileName);
					// A missing or unreadable file yields one empty line, which RunTrace treats as
					// having no previous route.
					if (File.Exists(path))
					{
						result = File.ReadAllLines(path);
					}
					else
					{
						result = new string[]
						{
							string.Empty
						};
					}
				}
				catch (Exception projectError)
				{
					ProjectData.SetProjectError(projectError);
					result = new string[]
					{
						string.Empty
					};
					ProjectData.ClearProjectError();
				}
			}
			return result;
		}

		private static void SaveRoute()
		{
			string path = ConsoleHost.BuildTempPath(PingProgram.routeFileName);
			// The route is written only when the file is absent or not read-only. A read-only file
			// therefore keeps its stored route as the fixed comparison baseline.
			if (!File.Exists(path) || (File.GetAttributes(path) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
			{
				File.WriteAllLines(path, PingProgram.currentRoute);
			}
		}

		private static void OnPingReply(PingReply p)
		{
			// The counter increases once per reply. This matches the hop number because
			// PingSweeper reports replies in ascending TTL order, one per TTL. The hop number is
			// padded to 3 characters and the round-trip time to 5.
			PingProgram.hopCounter = checked(PingProgram.hopCounter + 1);
			if (p.Address != null)
			{
				PingProgram.log.WriteLine(string.Format(StringDecoder.GetString(-1502148884), new object[]
				{
					PingProgram.hopCounter.ToString().PadLeft(3),
					p.RoundtripTime.ToString().PadLeft(5),
					p.Address
				}), true);
			}
			else
			{
				PingProgram.log.WriteLine(string.Format(StringDecoder.GetString(-1502148922), new object[]
				{
					PingProgram.hopCounter.ToString().PadLeft(3),
					StringDecoder.GetString(-1502148933),
					StringDecoder.GetString(-1502148956)
				}), true);
			}
		}

		private static bool CheckTargetReachable()
		{
			PingProgram.log.WriteLine(StringDecoder.GetString(-1502148972), true);
			bool flag = true;
			string s = StringDecoder.GetString(-1502148979);
			Ping ping = new Ping();
			// This sends a single probe with TTL 100, do-not-fragment set and a 2000 ms timeout. A
			// PingException counts as unreachable, while any other exception propagates to Main.
			PingOptions options = new PingOptions(100, true);
			int num = 2000;
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
			PingReply pingReply = null;
			try
			{
				pingReply = ping.Send(PingProgram.target, num, bytes, options);
			}
			catch (PingException ex)
			{
				ProjectData.SetProjectError(ex);
				flag = false;
				ProjectData.ClearProjectError();
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				throw;
			}
			if (flag)
			{
				flag = (pingReply.Status == IPStatus.Success);
			}
			if (flag)
			{
				PingProgram.log.WriteLine(StringDecoder.GetString(-1502149290), true);
			}
			else
			{
				PingProgram.log.WriteLine(StringDecoder.GetString(-1502149302), true);
			}
			return flag;
		}

		private static void RunTrace()
		{
			PingProgram.log.WriteLine(StringDecoder.GetString(-1502149334), true);
			PingSweeper.AddReplyHandler(new PingSweeper.PingReplyHandler(PingProgram.OnPingReply));
			if (PingProgram.targetReachable)
			{
				// Once the target answers, the timeout limit is raised to the hop limit, so
				// consecutive timeouts can no longer end the sweep early. timeoutCount never
				// exceeds the current TTL, and the sweep continues only while TTL < maxHops =
				// maxTimeouts.
				PingProgram.maxTimeouts = PingProgram.maxHops;
			}
			// PingRange runs the whole sweep before returning, so every reply line is printed
			// before the list is built. Hops without an address are stored as the same placeholder
			// text OnPingReply prints.
			IEnumerable<IPAddress> enumerable = PingSweeper.PingRange(PingProgram.target, PingProgram.maxHops, PingProgram.maxTimeouts);
			List<string> list = new List<string>();
			foreach (IPAddress ipaddress in enumerable)
			{
				if (ipaddress == null)
				{
					list.Add(StringDecoder.GetString(-1502148956));
				}
				else
				{
					list.Add(ipaddress.ToString());
				}
			}
			PingProgram.currentRoute = list.ToArray();
			// The new route is saved before the comparison, so the file already holds this run's
			// route when the result is reported.
			PingProgram.SaveRoute();
			checked
			{
				// If the final entry is not the resolved target address, the route did not reach
				// it. The backward scan picks the last hop that did give an address, falling back
				// to a default text, and the exit message names the target and that hop.
				if (Operators.CompareString(list[list.Count - 1], PingProgram.target, false) != 0)
				{
					string text = StringDecoder.GetString(-1502149345);
					for (int i = list.Count - 1; i >= 0; i--)
					{
						if (Operators.CompareString(list[i], StringDecoder.GetString(-1502148956), false) != 0)
						{
							text = list[i];
							break;
						}
					}
					ConsoleHost.ExitWithMessage(string.Format(StringDecoder.GetString(-1502149372), PingProgram.targetName, text), PingProgram.log, false, false);
				}
				else
				{
					string text2 = string.Format(StringDecoder.GetString(-1502149156), PingProgram.currentRoute.Length, PingProgram.targetName);
					// A single empty line is the marker from ReadPreviousRoute for no stored
					// route. That first run is reported as ok with the hop count.
					if (PingProgram.previousRoute.Length == 1 && Operators.CompareString(PingProgram.previousRoute[0], string.Empty, false) == 0)
					{
						ConsoleHost.ReportStatus(PingProgram.currentRoute.Length, text2, ConsoleHost.ExitStatus.ok, false, PingProgram.log);
					}
					else
					{
						// A different hop count, for example 4 stored lines against 5 new ones, is
						// reported with the chosen mismatch severity without passing the log.
						if (PingProgram.previousRoute.Length != PingProgram.currentRoute.Length)
						{
							ConsoleHost.ReportStatus(PingProgram.currentRoute.Length, text2, PingProgram.mismatchSeverity, false, null);
						}
						else
						{
							// For equal lengths, the order is an ok report if reportAlways is set,
							// then a mismatch report for each position whose address differs, then
							// a final ok report.
							bool alwaysReport = PingProgram.reportAlways;
							if (alwaysReport)
							{
								ConsoleHost.ReportStatus(PingProgram.currentRoute.Length, text2, ConsoleHost.ExitStatus.ok, false, PingProgram.log);
							}
							int num = PingProgram.currentRoute.Length - 1;
							for (int j = 0; j <= num; j++)
							{
								if (Operators.CompareString(PingProgram.currentRoute[j], PingProgram.previousRoute[j], false) != 0)
								{
									ConsoleHost.ReportStatus(PingProgram.currentRoute.Length, text2, PingProgram.mismatchSeverity, false, PingProgram.log);
								}
							}
							ConsoleHost.ReportStatus(PingProgram.currentRoute.Length, text2, ConsoleHost.ExitStatus.ok, false, PingProgram.log);
						}
					}
				}
			}
		}

		private static void ShowUsage()
		{
			List<string> list = new List<string>();
			list.Add(StringDecoder.GetString(-1502149212));
			list.Add(StringDecoder.GetString(-1502149218));
			list.Add(StringDecoder.GetString(-1502149518));
			list.Add(StringDecoder.GetString(-1502149574));
			list.Add(StringDecoder.GetString(-1502149422));
			list.Add(StringDecoder.GetString(-1502149487));
			list.Add(StringDecoder.GetString(-1502149801));
			list.Add(StringDecoder.GetString(-1502149831));
			list.Add(StringDecoder.GetString(-1502149801));
			ConsoleHost.ShowReportDialog(StringDecoder.GetString(-1502149639), list, PingProgram.log, StringDecoder.GetString(-1502149694), false);
		}

		private static string[] previousRoute;

		private static string[] currentRoute;

		private static readonly ReportWriter log = new ReportWriter();

		/// <summary>
		/// This is the default maximum TTL for the sweep, overridable by argument.
		/// </summary>
		private static int maxHops = 30;

		/// <summary>
		/// This is the default number of consecutive timeouts allowed before the sweep stops, when
		/// the target did not answer the test ping.
		/// </summary>
		private static int maxTimeouts = 5;

		private static bool targetReachable = false;

		private static string routeFileName = string.Empty;

		private static string target = string.Empty;

		private static string targetName = string.Empty;

		/// <summary>
		/// The count of replies printed so far, and so the hop number shown on the next line.
		/// </summary>
		private static int hopCounter = 0;

		private static bool reportAlways = false;

		private static ConsoleHost.ExitStatus mismatchSeverity = ConsoleHost.ExitStatus.ok;
	}
}
