using Microsoft.ManagementConsole;
using System.ComponentModel;


namespace SnapDriveSnapIn
{
	/// <summary>
	/// The InstallUtilSupport class supports the installer program <c>InstallUtil</c>. This progam is used to install
	/// the SnapDrive SnapIn into the MMC system.
	/// </summary>
	/// <example><c>installutil.exe "c:\program files\snapdrive\snapdrivesnapin.dll"</c>
	/// <para>
	/// Performs the install of the management console snapin library. 
	/// </para>
	/// </example>
	[RunInstaller(true)]
	public class InstallUtilSupport : SnapInInstaller
	{
		/// <summary>
		/// Installing happens in the base installer, which reads the snap-in attributes; this class
		/// only needs to exist and be marked RunInstaller.
		/// </summary>
		public InstallUtilSupport()
		{
		}
	}
}
