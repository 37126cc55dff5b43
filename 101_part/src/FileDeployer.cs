/*
 * Writes a fixed text resource into a named file beside the running assembly when that name
 * appears among the arguments, first copying an existing file to a second, backup name. The result
 * only says whether any arguments were passed, not whether a file was written.
 */
using System;
using System.Reflection;
using System.IO;
using System.Text;


public static class FileDeployer
{
	public static bool Deploy(string[] as_Passed)
	{
		Assembly assembly = Assembly.GetEntryAssembly();
		if (assembly == null)
		{
			assembly = Assembly.GetCallingAssembly();
			if (assembly == null)
			{
				assembly = Assembly.GetExecutingAssembly();
			}
		}
		string text = string.Empty;
		// Strips the module file name off the assembly path to leave its folder with the trailing
		// separator; if the path does not end with that name, the folder stays empty and files
		// land in the current directory.
		if (assembly.Location.EndsWith(assembly.ManifestModule.Name))
		{
			int num = assembly.Location.LastIndexOf(assembly.ManifestModule.Name);
			text = assembly.Location.Remove(num, assembly.ManifestModule.Name.Length);
		}
		bool result;
		if (as_Passed.Length != 0)
		{
			string[] array = as_Passed;
			for (int i = 0; i < array.Length; i++)
			{
				string str2 = array[i];
				string text2 = string.Empty;
				if (str2 == StringResolver.ResolveString(1312777847))
				{
					text2 = text + str2;
					if (!File.Exists(text2))
					{
						StreamWriter streamWriter = new StreamWriter(text2, false, Encoding.Unicode);
						streamWriter.Write(AppResources.DeployedFileText());
						streamWriter.Close();
					}
					else
					{
						string s = StringResolver.ResolveString(1312777809);
						string path = text + s;
						// An existing backup blocks this step, so the present file is left
						// unchanged; passing the name twice writes the file and then backs up that
						// fresh copy.
						if (!File.Exists(path))
						{
							FileInfo fileInfo = new FileInfo(text2);
							FileInfo fileInfo2 = fileInfo.CopyTo(path, false);
							if (fileInfo2.Exists)
							{
								fileInfo.Delete();
								StreamWriter streamWriter2 = new StreamWriter(text2, false, Encoding.Unicode);
								streamWriter2.Write(AppResources.DeployedFileText());
								streamWriter2.Close();
							}
						}
					}
				}
			}
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
}
