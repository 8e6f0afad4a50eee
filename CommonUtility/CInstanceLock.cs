using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace CommonUtility
{
	/// <summary>
	/// Holds a named lock for the life of the process, so a second process asking for the same
	/// name is told that an instance runs. Named events only reach across processes on Windows,
	/// so elsewhere an flock on a file in the temp folder is used (freed when the process ends).
	/// </summary>
	public static class CInstanceLock
	{
		private static object s_objHeld;

		[DllImport("libc", SetLastError = true)]
		private static extern int open(string strPath, int iFlags, int iMode);

		[DllImport("libc", SetLastError = true)]
		private static extern int flock(int iFd, int iOperation);

		private const int O_RDWR_CREAT = 0x42;
		private const int LOCK_EX_NB = 6;

		//Returns false when another holder has the name already
		public static bool Acquire(string strName)
		{
			if(Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				bool bCreated;
				s_objHeld = new EventWaitHandle(false, EventResetMode.ManualReset, strName, out bCreated);
				return bCreated;
			}
			foreach(char c in Path.GetInvalidFileNameChars())
			{
				strName = strName.Replace(c, '_');
			}
			int iFd = open(Path.Combine(Path.GetTempPath(), strName + ".lock"), O_RDWR_CREAT, 0x1B6);
			if(iFd >= 0 && flock(iFd, LOCK_EX_NB) != 0)
			{
				return false;
			}
			s_objHeld = iFd;
			return true;
		}
	}
}
