using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Data;

namespace MediaTools
{
	/// <summary>
	/// Copies a playlist's files into a folder on a background thread. The listener gets the
	/// number of files first, then -1 after each file; the last call has bFinished set.
	/// </summary>
	public class FileCopy
	{
		private IMediaListener listener;
		private MusicLibraryDS musicDS;
		private volatile bool bRunning;

		public FileCopy(IMediaListener listener, MusicLibraryDS musicDS)
		{
			this.listener = listener;
			this.musicDS = musicDS;
		}

		public bool IsRunning { get { return bRunning; } }

		public void CopyPlaylist(int playlistID, string folder)
		{
			List<string> paths = new List<string>();
			foreach (MusicLibraryDS.PlaylistContentRow row in musicDS.PlaylistContent.Select("PlaylistID = " + playlistID, "SortOrder"))
				paths.Add(((MusicLibraryDS.MusicLibraryRow)row.GetParentRow("FK_MusicLibrary_PlaylistContent")).Path);

			bRunning = true;
			Thread thread = new Thread(delegate() { Copy(paths, folder); });
			thread.IsBackground = true;
			thread.Start();
		}

		private void Copy(List<string> paths, string folder)
		{
			// cleared before the listener hears that the copy is finished
			bRunning = paths.Count > 0;
			listener.FileCopied(paths.Count, !bRunning);
			for (int i = 0; i < paths.Count; i++)
			{
				try
				{
					// a file on a disc that isn't inserted is skipped
					if (File.Exists(paths[i]))
						File.Copy(paths[i], Path.Combine(folder, Path.GetFileName(paths[i])), true);
				}
				catch (Exception)
				{
				}
				bRunning = i < paths.Count - 1;
				listener.FileCopied(-1, !bRunning);
			}
		}
	}
}
