using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic.CompilerServices;

namespace WsusReporter
{
	internal static class ReportProgram
	{
		#region Global Variables
		private static Logger logger = new Logger();
		private static ReportSheet sheet = new ReportSheet(logger);

		private static string serverName = string.Empty;
		private static int serverPort = 8530;

		private static bool useSecureConnection = false;

		private static string userName = string.Empty;
		private static string password = string.Empty;

		private static int reportFilter = -1;

		private static int staleDays = 7;
		#endregion

		#region Main
		[STAThread]
		public static void Main()
		{
			try
			{
				AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;

				ParseArguments();
				LoadAdministrationAssembly();

				RunReport();
			}
			catch (FileNotFoundException ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorReporter.ExitWithError(ResourceText.GetString(560139884) + ex.FileName + ResourceText.GetString(560139896), logger);
				ProjectData.ClearProjectError();
			}
			catch (WebException ex)
			{
				ProjectData.SetProjectError(ex);
				if (ex.Message.Contains(ResourceText.GetString(560139994)))
				{
					ErrorReporter.ExitWithError(string.Format(ResourceText.GetString(560140004), serverName, serverPort), logger);
				}
				else
				{
					ErrorReporter.ReportException(ex, logger);
				}
				ProjectData.ClearProjectError();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorReporter.ReportException(ex, logger);
				ProjectData.ClearProjectError();
			}
		}

		private static void ParseArguments()
		{
			var coll = ApplicationHost.GetApplication().CommandLineArgs;
			if (coll is null)
			{
				ShowUsage();
			}

			foreach (string arg in coll)
			{
				// help
				if (arg == ResourceText.GetString(560140054))
				{
					ShowUsage();
					ExitProgram();
				}

				if (arg.ToLower() == ResourceText.GetString(560140067))
				{
					useSecureConnection = true;
				}

				// server, port
				if (arg.Length > 4)
				{
					string prefix = arg.Substring(0, 4);
					if (prefix == ResourceText.GetString(560140076) || prefix == ResourceText.GetString(560140089))
					{
						serverName = arg.Substring(4);
					}
					else if (prefix == ResourceText.GetString(560140098) || prefix == ResourceText.GetString(560140111))
					{
						int.TryParse(arg.Substring(4), out serverPort);
					}
				}

				// username, password, days, report filter
				if (arg.Length > 3)
				{
					string key = arg.ToLower().Substring(0, 3);
					if (key == ResourceText.GetString(560140120) || key == ResourceText.GetString(560140130))
					{
						userName = arg.Substring(3);
					}
					else if (key == ResourceText.GetString(560140140) || key == ResourceText.GetString(560140150))
					{
						password = arg.Substring(3);
					}
					else if (key == ResourceText.GetString(560140160) || key == ResourceText.GetString(560140170))
					{
						int.TryParse(arg.Substring(3), out staleDays);
					}
					else if (key == ResourceText.GetString(560140180) || key == ResourceText.GetString(560140190))
					{
						int.TryParse(arg.Substring(3), out reportFilter);
					}
				}
			}

			logger.WriteReport(coll, new[] { userName, password });
			if (serverName == string.Empty)
			{
				ShowUsage();
			}

			if (serverName.StartsWith(ResourceText.GetString(560138205)) | serverName.StartsWith(ResourceText.GetString(560140200)))
			{
				serverName = serverName.Substring(2);
			}

			if (reportFilter < -1 || reportFilter > 18)
			{
				reportFilter = -1;
			}

			password = ErrorReporter.ResolveEncryptedValue(password);
		}

		private static void ExitProgram()
		{
			Environment.Exit(0);
		}

		private static void RunReport()
		{
			ServerSession session = null;
			if (userName != string.Empty)
			{
				session = new ServerSession(userName, password);
				session.BeginImpersonation();
			}

			ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			Microsoft.UpdateServices.Administration.UpdateSources sources = unchecked((Microsoft.UpdateServices.Administration.UpdateSources)0xFFFFFFFF);
			Microsoft.UpdateServices.Administration.IUpdateServer server = Microsoft.UpdateServices.Administration.AdminProxy.GetUpdateServer(serverName, useSecureConnection, serverPort);
			Microsoft.UpdateServices.Administration.UpdateServerStatus summary = server.GetStatus(sources);
			var cts = new Microsoft.UpdateServices.Administration.ComputerTargetScope();
			cts.IncludeSubgroups = true;

			var cc = server.GetComputerTargets(cts);
			int cdwLS = 0;
			foreach (Microsoft.UpdateServices.Administration.IComputerTarget pc in cc)
			{
				if ((DateTime.Now - pc.LastSyncTime).TotalDays >= staleDays)
				{
					cdwLS += 1;
				}
			}

			var us = new Microsoft.UpdateServices.Administration.UpdateScope();
			us.ApprovedStates = Microsoft.UpdateServices.Administration.ApprovedStates.LatestRevisionApproved;
			int nauc = 0;
			foreach (Microsoft.UpdateServices.Administration.IUpdateSummary upds in server.GetSummariesPerUpdate(us, new Microsoft.UpdateServices.Administration.ComputerTargetScope()))
			{
				if (upds.NotInstalledCount > 0)
				{
					nauc += 1;
				}
			}

			if (IsIncluded(1))
				sheet.AddEntry(ResourceText.GetString(560140211), Conversions.ToString(summary.ApprovedUpdateCount), true);
			if (IsIncluded(5))
				sheet.AddEntry(ResourceText.GetString(560140232), Conversions.ToString(summary.ComputerTargetsWithUpdateErrorsCount), true);
			if (IsIncluded(4))
				sheet.AddEntry(ResourceText.GetString(560140270), Conversions.ToString(summary.ComputerTargetsNeedingUpdatesCount), true);
			if (IsIncluded(0))
				sheet.AddEntry(string.Format(ResourceText.GetString(560138257), staleDays), Conversions.ToString(cdwLS), true);
			if (IsIncluded(3))
				sheet.AddEntry(ResourceText.GetString(560138303), Conversions.ToString(summary.ComputerTargetCount), true);
			if (IsIncluded(2))
				sheet.AddEntry(ResourceText.GetString(560138328), Conversions.ToString(summary.ComputersUpToDateCount), true);
			if (IsIncluded(7))
				sheet.AddEntry(ResourceText.GetString(560138357), Conversions.ToString(summary.DeclinedUpdateCount), true);
			if (IsIncluded(8))
				sheet.AddEntry(ResourceText.GetString(560138381), Conversions.ToString(summary.ExpiredUpdateCount), true);
			if (IsIncluded(6))
				sheet.AddEntry(ResourceText.GetString(560138402), Conversions.ToString(summary.CriticalOrSecurityUpdatesNotApprovedForInstallCount), true);
			if (IsIncluded(9))
				sheet.AddEntry(ResourceText.GetString(560138453), Conversions.ToString(summary.NotApprovedUpdateCount), true);
			if (IsIncluded(10))
				sheet.AddEntry(ResourceText.GetString(560138481), Conversions.ToString(summary.UpdateCount), true);
			if (IsIncluded(18))
				sheet.AddEntry(ResourceText.GetString(560138500), Conversions.ToString(nauc), true);
			if (IsIncluded(11))
				sheet.AddEntry(ResourceText.GetString(560138534), Conversions.ToString(summary.UpdatesNeededByComputersCount), true);
			if (IsIncluded(12))
				sheet.AddEntry(ResourceText.GetString(560138571), Conversions.ToString(summary.UpdatesNeedingFilesCount), true);
			if (IsIncluded(13))
				sheet.AddEntry(ResourceText.GetString(560138598), Conversions.ToString(summary.UpdatesUpToDateCount), true);
			if (IsIncluded(14))
				sheet.AddEntry(ResourceText.GetString(560138624), Conversions.ToString(summary.UpdatesWithClientErrorsCount), true);
			if (IsIncluded(15))
				sheet.AddEntry(ResourceText.GetString(560138658), Conversions.ToString(summary.UpdatesWithServerErrorsCount), true);
			if (IsIncluded(16))
				sheet.AddEntry(ResourceText.GetString(560138692), Conversions.ToString(summary.UpdatesWithStaleUpdateApprovalsCount), true);
			if (IsIncluded(17))
				sheet.AddEntry(ResourceText.GetString(560138737), Conversions.ToString(summary.UpdatesWithServerErrorsCount), true);
			sheet.SetStatus(ResourceText.GetString(560136503));

			if (session is object)
			{
				session.EndImpersonation();
			}

			if (sheet.EntryCount() == 1)
			{
				sheet.FormatEntry(0, ResourceText.GetString(560139353));
			}

			sheet.WriteAndExit();
		}

		private static bool IsIncluded(int rf)
		{
			if (reportFilter == -1 | reportFilter == rf)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static void LoadAdministrationAssembly()
		{
			string WSUSAPIfn = Path.Combine(ApplicationHost.GetComputer().FileSystem.SpecialDirectories.ProgramFiles, ResourceText.GetString(560138797));
			if (File.Exists(WSUSAPIfn) == false)
			{
				throw new FileNotFoundException(ResourceText.GetString(560138867), WSUSAPIfn);
			}

			Assembly.LoadFile(WSUSAPIfn);
		}

		private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
		{
			logger.WriteLine(ResourceText.GetString(560138886) + Path.GetFileNameWithoutExtension(args.Name), true);

			foreach (AssemblyName ev in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
			{
				if (Path.GetFileNameWithoutExtension(args.Name) == ev.Name)
				{
					logger.WriteLine(ResourceText.GetString(560138907), true);
					string w10Path = Path.Combine(ApplicationHost.GetComputer().FileSystem.SpecialDirectories.ProgramFiles, ResourceText.GetString(560138939));
					if (Directory.Exists(w10Path) == false)
					{
						logger.WriteLine(ResourceText.GetString(560138965) + w10Path + ResourceText.GetString(560138976), true);
						throw new FileNotFoundException(ResourceText.GetString(560139001));
					}

					return Assembly.LoadFrom(string.Format(ResourceText.GetString(560139086), w10Path, ev.Name));
				}
			}

			return null;
		}

		private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			return errors == SslPolicyErrors.None;
		}

		private static void ShowUsage()
		{
			var options = new List<string>();
			options.Add(ResourceText.GetString(560139104));
			options.Add(ResourceText.GetString(560139159));
			options.Add(ResourceText.GetString(560139216));
			options.Add(ResourceText.GetString(560139253));
			options.Add(ResourceText.GetString(560141369));
			options.Add(ResourceText.GetString(560141429));
			options.Add(ResourceText.GetString(560141480));
			options.Add(ResourceText.GetString(560141536));
			options.Add(ResourceText.GetString(560141571));
			options.Add(ResourceText.GetString(560141637));

			ErrorReporter.ShowErrorForm(ResourceText.GetString(560141712), options, logger, ResourceText.GetString(560141788));
		}
		#endregion
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
	internal sealed class ConsoleReportApp : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
	{
		public ConsoleReportApp() : base()
		{
		}
	}
}
