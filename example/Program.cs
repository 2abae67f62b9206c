using System.Collections;
using System.Configuration.Install;

namespace CustomInstlns
{
	/// <summary>
	/// Does a setup host's part: hands CustomInstl the parameters and calls Install, or Uninstall for /u
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Entry point
		/// </summary>
		/// <param name="args"></param>
		public static void Main(string[] args)
		{
			CustomInstl installer = new CustomInstl();
			installer.Context = new InstallContext(null, args);
			if (args.Length > 0 && args[0] == "/u")
				installer.Uninstall(new Hashtable());
			else
				installer.Install(new Hashtable());
		}
	}
}
