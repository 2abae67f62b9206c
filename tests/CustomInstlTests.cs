using System.Collections;
using System.Configuration.Install;
using System.IO;
using CustomInstlns;
using Xunit;

namespace CustomInstlns.Tests
{
	/// <summary>
	/// Runs CustomInstl as a setup's host does; off Windows the shortcut's path is the file
	/// \demo\demo.lnk in the working folder
	/// </summary>
	public class CustomInstlTests
	{
		/// <summary>
		/// Maintains the shortcut's path for ProdName=demo
		/// </summary>
		private const string strLNKPATH = @"\demo\demo.lnk";

		/// <summary>
		/// Creates the installer with the host's parameters
		/// </summary>
		/// <param name="args"></param>
		private static CustomInstl Installer(params string[] args)
		{
			CustomInstl installer = new CustomInstl();
			installer.Context = new InstallContext(null, args);
			return installer;
		}

		[Fact]
		public void InstallLetsSetupGoOn()
		{
			Installer("ProdName=demo").Install(new Hashtable());
		}

		[Fact]
		public void UninstallDeletesTheShortcut()
		{
			File.WriteAllText(strLNKPATH, "");
			Installer("ProdName=demo").Uninstall(new Hashtable());
			Assert.False(File.Exists(strLNKPATH));
		}

		[Fact]
		public void WithoutProdNameSetupGoesOnAndTheShortcutStays()
		{
			File.WriteAllText(strLNKPATH, "");
			try
			{
				Installer().Install(new Hashtable());
				Installer().Uninstall(new Hashtable());
				Assert.True(File.Exists(strLNKPATH));
			}
			finally
			{
				File.Delete(strLNKPATH);
			}
		}
	}
}
