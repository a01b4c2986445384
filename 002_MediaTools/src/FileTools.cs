using System;
using System.Runtime.InteropServices;  // to access Win32API dll

namespace MediaTools
{
	public class FileTools
	{
		// P/Invoke API for moving deleted files to recycle bin
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

		/// <summary>
		/// SHFileOperation function code for delete.
		/// </summary>
		private const int FO_DELETE = 3;
		/// <summary>
		/// With FOF_ALLOWUNDO the delete goes to the recycle bin instead of removing the file
		/// outright.
		/// </summary>
		private const int FOF_ALLOWUNDO = 0x40;
		private const int FOF_NOCONFIRMATION = 0x0010;

		/// <summary>
		/// CharSet.Auto on both the struct and the import keeps the string fields in the same
		/// encoding SHFileOperation expects. The default packing gives the 64-bit layout; in a
		/// 32-bit process only the fields after fFlags, which a delete leaves empty, sit two bytes
		/// later than the native ones.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct SHFILEOPSTRUCT 
		{
			public IntPtr hwnd;
			[MarshalAs(UnmanagedType.U4)] public int wFunc;
			public string pFrom;
			public string pTo;
			public short fFlags;
			[MarshalAs(UnmanagedType.Bool)] public bool fAnyOperationsAborted;
			public IntPtr hNameMappings;
			public string lpszProgressTitle;
		}

		// codes of the media tag fields that can be updated
		public const int MEDIA_TITLE = 0;
		public const int MEDIA_ARTIST = 1;
		public const int MEDIA_ALBUM = 2;
		public const int MEDIA_GENRE = 3;
		public const int MEDIA_YEAR = 4;
		public const int MEDIA_LYRICS = 5;
		
		public static void RemoveFile(string strPath)
		{
			try
			{
				SHFILEOPSTRUCT FileOp = new SHFILEOPSTRUCT();
				FileOp.wFunc = FO_DELETE;
				// pFrom is a list of paths ending in an extra null, so the path needs two
				// terminators after it.
				FileOp.pFrom = strPath + '\0' + '\0';
				// No confirmation dialog is shown for the delete.
				FileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;
				SHFileOperation(ref FileOp);
			}
			catch 
			{
			}
		}

		/// <summary>
		/// code takes one of the MEDIA_* values; any other value changes no field, but the tag is
		/// still updated. Failures are not reported to the caller.
		/// </summary>
		public static void UpdateFile(string strPath, int code, string newVal)
		{
			MediaBox.ID3.Tag tag = null;
			try
			{
				tag = new MediaBox.ID3.Tag(strPath);
				switch(code)
				{
					case MEDIA_TITLE: tag.Title = newVal; break; 
					case MEDIA_ARTIST: tag.Artist = newVal; break;
					case MEDIA_ALBUM: tag.Album = newVal; break;
					case MEDIA_GENRE: tag.Genre = newVal; break;
					case MEDIA_YEAR: tag.Year = newVal; break;
					case MEDIA_LYRICS: tag.Lyrics = newVal; break;
				}
				tag.Update();
			}
			catch
			{
			}
			finally
			{
				// The file is released even when the update fails.
				if (tag != null)
					tag.Dispose();
			}
		}
	}
}
