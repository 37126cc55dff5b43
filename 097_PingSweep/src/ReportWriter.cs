using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace PingSweep
{
    public sealed class ReportWriter
    {
        private string filePath;
        private bool isConsoleless;

        public ReportWriter()
        {
            filePath = string.Empty;
            isConsoleless = DetectConsoleless();
        }

        public bool HasFilePath()
        {
            return filePath.Trim().Length > 0;
        }

        private bool DetectConsoleless()
        {
            bool flag;
            try
            {
                _ = Console.CursorVisible;
                flag = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                flag = true;
                ProjectData.ClearProjectError();
            }

            return flag;
        }

        public void WriteReport(ReadOnlyCollection<string> args, string[] maskedValues)
        {
            var list = new List<string>();
            list.AddRange(args);
            WriteReportFile(list, maskedValues);
        }

        public void WriteReportFile(List<string> args, string[] maskedValues)
        {
            if (!isConsoleless)
            {
                Console.WriteLine(Assembly.GetEntryAssembly().GetName().Version.ToString());
            }

            foreach (string current in args)
            {
                if (current.ToLower().StartsWith("/debug:"))
                {
                    filePath = current.Substring(7);
                    break;
                }
            }

            if (HasFilePath())
            {
                try
                {
                    if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    }

                    var versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                    var stringBuilder = new System.Text.StringBuilder();
                    stringBuilder.AppendLine("Tracer");
                    stringBuilder.AppendLine(DateTime.Now.ToString());
                    stringBuilder.AppendLine(string.Format("OS: {0} ({1}) - Lang: {2}", new object[]
                    {
                        MyProject.GetComputer().Info.OSFullName,
                        MyProject.GetComputer().Info.OSVersion,
                        MyProject.GetComputer().Info.InstalledUICulture
                    }));
                    stringBuilder.AppendLine("Binaries:");
                    stringBuilder.AppendLine(string.Format("{0} version {1}.{2}.{3}", new object[]
                    {
                        versionInfo.ProductName,
                        versionInfo.ProductMajorPart,
                        versionInfo.ProductMinorPart,
                        versionInfo.ProductBuildPart
                    }));
                    if (DetectConsoleless())
                    {
                        stringBuilder.AppendLine("Tool: Console");
                    }
                    else
                    {
                        stringBuilder.AppendLine("Tool: GUI");
                    }

                    stringBuilder.AppendLine("Cmd:");
                    var array = new string[args.Count + 1];
                    args.CopyTo(array, 0);
                    string text = string.Join(StringDecoder.GetString(-1502146605), array);
                    string[] array2 = maskedValues;
                    for (int i = 0; i < array2.Length; i++)
                    {
                        string text2 = array2[i];
                        if (text2.Length > 0)
                        {
                            int num = text2.IndexOf("=");
                            if (num == 0)
                            {
                                text = text.Replace(text2, "<missing name>");
                            }
                            else if (num == text2.Length - 1)
                            {
                                text = text.Replace(text2, "<missing value>");
                            }
                            else if (num == -1)
                            {
                                text = text.Replace(text2, "<missing parameter>");
                            }
                            else
                            {
                                text = text.Replace(text2, "<parameter error>");
                            }
                        }
                    }

                    stringBuilder.AppendLine(text);
                    stringBuilder.AppendLine("Log:");
                    MyProject.GetComputer().FileSystem.WriteAllText(filePath, stringBuilder.ToString(), false);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        public void WriteLine(string a, bool @as)
        {
            if (a.Trim().Length != 0)
            {
                if (!isConsoleless)
                {
                    if (@as)
                    {
                        Console.WriteLine(a);
                    }
                }

                try
                {
                    if (HasFilePath())
                    {
                        MyProject.GetComputer().FileSystem.WriteAllText(filePath, (a + Environment.NewLine), true);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        public void Write(string a, bool @as)
        {
            if (a.Trim().Length != 0)
            {
                if (!isConsoleless)
                {
                    if (@as)
                    {
                        Console.Write(a);
                    }
                }

                try
                {
                    if (HasFilePath())
                    {
                        MyProject.GetComputer().FileSystem.WriteAllText(filePath, a, true);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }
    }
}
