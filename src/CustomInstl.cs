using System;
using System.Configuration.Install;
using System.ComponentModel;
using IWshRuntimeLibrary; 
using System.IO;

namespace CustomInstlns
{

	/// <summary>
	/// Custom Installer
	/// </summary>
	[RunInstaller(true)]
	public class CustomInstl : System.Configuration.Install.Installer
	{
		/// <summary>
		/// Maintains the OS Number
		/// </summary>
		private const int nOSWIN8MJR = 6	;
		/// <summary>
		/// Maintains the OS Number
		/// </summary>
		private const int nOSWIN8MNR = 2 ;
		/// <summary>
		/// Maintains the param ProdName
		/// </summary>
		private const string strPRDNAMEPARAM = "ProdName" ;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Class Constructor
		/// </summary>
		public CustomInstl()
		{
			//This call is required by the Designer.
			InitializeComponent();
		}

		
		/// <summary>
		/// Overrides the Install Method
		/// </summary>
		/// <param name="stateSaver"></param>
		public override void Install(System.Collections.IDictionary stateSaver)
		{
			//Call the parent method
			base.Install (stateSaver);

			//Create a shortcut
            if ((Environment.OSVersion.Version.Major == nOSWIN8MJR && Environment.OSVersion.Version.Minor >= nOSWIN8MNR)
                    || Environment.OSVersion.Version.Major > nOSWIN8MJR )
				CreateShortcut(); 
		}
		
		/// <summary>
		/// Overrides Uninstall from Installer
		/// </summary>
		/// <param name="savedState"></param>
		public override void Uninstall(System.Collections.IDictionary savedState) 
		{
			//Call parent method
			base.Uninstall (savedState);
			
            // Same check as Install: only 6.2 and later, e.g. 6.1 is skipped and 10.0 passes
            // through the major-version test, so only systems that got the shortcut try to remove
            // it.
            if ((Environment.OSVersion.Version.Major == nOSWIN8MJR && Environment.OSVersion.Version.Minor >= nOSWIN8MNR)
                    || Environment.OSVersion.Version.Major > nOSWIN8MJR)
				DeleteShortcut();
            
		}


		/// <summary>
		/// Creates a shortcut to the application
		/// </summary>
		private void CreateShortcut()
		{
			// Every failure is swallowed so the shortcut never blocks setup.
			try
			{
				// A missing ProdName parameter throws here and is swallowed below, so no shortcut
				// is made.
				string prdName = Context.Parameters[strPRDNAMEPARAM].ToString() ;
				WshShell wshShell = new WshShellClass();
				IWshShortcut iwshShortcut;
				string strProgramsDirPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) ;
				// The parent of the system folder, e.g. C:\Windows\System32 gives C:\Windows,
				// where explorer.exe sits.
				string strWinDir = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).ToString();
				// Create the shortcut 
				iwshShortcut = (IWshShortcut) wshShell.CreateShortcut(strProgramsDirPath + @"\" + prdName +
                    @"\" + prdName + ".lnk");
                
				//Set the target path for the new sortcut
				iwshShortcut.TargetPath = strWinDir + @"\explorer.exe";
 				// Explorer is given the product's program-menu folder, so the shortcut opens that
 				// folder.
 				iwshShortcut.Arguments = strProgramsDirPath + @"\" + prdName ; 
				//Set the working directory
				iwshShortcut.WorkingDirectory = strWinDir;
				iwshShortcut.Description = prdName;
				//Save the Shortcut
				iwshShortcut.Save();
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Deletes the short cut created
		/// </summary>
		private void DeleteShortcut()
		{
			// Failures are ignored so uninstall always continues.
			try
			{
				string prdName = Context.Parameters[strPRDNAMEPARAM].ToString() ;
				// This path must stay identical to the one built in CreateShortcut, or uninstall
				// leaves the shortcut behind.
				string strShortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) +
                     @"\" + prdName + @"\" + prdName + ".lnk" ;
				//If the shortcut does exist, delete it
                if (File.Exists(strShortcutPath))
                {
                    File.Delete(strShortcutPath);
                }
			}
			catch(Exception)
			{
			}
		}
	}
}
