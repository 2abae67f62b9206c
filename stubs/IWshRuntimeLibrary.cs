// Stand-in for IWshRuntimeLibrary, the Windows Script Host Object Model: a COM library of Windows
// that no package serves and that cannot run here. It holds only the members that CustomInstl calls.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
	/// <summary>
	/// The shell, as its callers hold it
	/// </summary>
	public interface WshShell
	{
		object CreateShortcut(string pathLink);
	}

	/// <summary>
	/// Creates shortcuts
	/// </summary>
	public class WshShellClass : WshShell
	{
		/// <summary>
		/// Returns a shortcut that Save writes to the given path
		/// </summary>
		/// <param name="pathLink"></param>
		public object CreateShortcut(string pathLink)
		{
			return new IWshShortcut(pathLink);
		}
	}

	/// <summary>
	/// A Windows shortcut (.lnk)
	/// </summary>
	public class IWshShortcut
	{
		/// <summary>
		/// Maintains the path of the .lnk file
		/// </summary>
		private readonly string strFullName;
		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string WorkingDirectory { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Class Constructor
		/// </summary>
		/// <param name="fullName"></param>
		public IWshShortcut(string fullName)
		{
			strFullName = fullName;
		}

		/// <summary>
		/// Writes the shell link header, then the description, target, working folder and
		/// arguments; like Windows it makes no folder, so a missing one throws
		/// </summary>
		public void Save()
		{
			using (BinaryWriter writer = new BinaryWriter(new FileStream(strFullName, FileMode.Create), Encoding.Unicode))
			{
				writer.Write(0x4C);
				writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
				// HasName, HasRelativePath, HasWorkingDir, HasArguments, IsUnicode
				writer.Write(0x4 | 0x8 | 0x10 | 0x20 | 0x80);
				// Attributes, three times, file size and icon index
				writer.Write(new byte[36]);
				// ShowCommand: normal window
				writer.Write(1);
				// Hot key and reserved
				writer.Write(new byte[12]);
				foreach (string str in new string[] { Description, TargetPath, WorkingDirectory, Arguments })
				{
					writer.Write((ushort)str.Length);
					writer.Write(str.ToCharArray());
				}
			}
		}
	}
}
