using System;
using System.Reflection;
using System.IO;
using System.Text;


public static class FileDeployer
{
	/// <summary>
	/// Returns true whenever any argument is passed, even if none matches the file name; false only
	/// for an empty array.
	/// </summary>
	public static bool Deploy(string[] as_Passed)
	{
		Assembly assembly = Assembly.GetEntryAssembly();
		bool flag = assembly == null;
		if (flag)
		{
			assembly = Assembly.GetCallingAssembly();
			bool flag2 = assembly == null;
			if (flag2)
			{
				assembly = Assembly.GetExecutingAssembly();
			}
		}
		string text = string.Empty;
		// The folder is the entry path minus the module file name; if the path does not end with
		// that name, the folder stays empty and paths resolve against the current directory.
		bool flag3 = assembly.Location.EndsWith(assembly.ManifestModule.Name);
		if (flag3)
		{
			int num = assembly.Location.LastIndexOf(assembly.ManifestModule.Name);
			text = assembly.Location.Remove(num, assembly.ManifestModule.Name.Length);
		}
		flag3 = as_Passed.Length != 0;
		bool result;
		if (flag3)
		{
			string[] array = as_Passed;
			for (int i = 0; i < array.Length; i++)
			{
				string str2 = array[i];
				string text2 = string.Empty;
				// Only an argument equal to this resolved name triggers deployment; other
				// arguments are ignored.
				flag3 = str2 == StringResolver.ResolveString(1312777847);
				if (flag3)
				{
					text2 = text + str2;
					flag3 = !File.Exists(text2);
					if (flag3)
					{
						StreamWriter streamWriter = new StreamWriter(text2, false, Encoding.Unicode);
						streamWriter.Write(AppResources.DeployedFileText());
						streamWriter.Close();
					}
					else
					{
						string s = StringResolver.ResolveString(1312777809);
						string path = text + s;
						// Only one backup is kept: if a backup already exists, the current file is
						// left unchanged and nothing is rewritten.
						flag3 = !File.Exists(path);
						if (flag3)
						{
							FileInfo fileInfo = new FileInfo(text2);
							// With overwrite false, CopyTo throws rather than replacing a backup
							// created between the check and the copy.
							FileInfo fileInfo2 = fileInfo.CopyTo(path, false);
							flag3 = fileInfo2.Exists;
							if (flag3)
							{
								// The original is deleted and rewritten only after the copy is
								// confirmed, so a failed copy never loses the existing file.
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
