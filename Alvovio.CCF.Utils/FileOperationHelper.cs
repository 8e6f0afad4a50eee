using System;
using System.IO;
using System.Text;

namespace Alvovio.CCF.Utils
{
	/// <summary>
	/// File helpers shared by the wizards' steps.
	/// </summary>
	public static class FileOperationHelper
	{
		/// <summary>
		/// Creates (or overwrites) the file with the given text in UTF-8.
		/// </summary>
		public static void CreateFile(string strPath, string strContent)
		{
			CreateFile(strPath, strContent, Encoding.UTF8);
		}

		/// <summary>
		/// Creates (or overwrites) the file with the given text in the given encoding.
		/// </summary>
		public static void CreateFile(string strPath, string strContent, Encoding encoding)
		{
			File.WriteAllText(strPath, strContent, encoding);
		}
	}
}
