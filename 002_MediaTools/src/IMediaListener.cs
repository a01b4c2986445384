using Data;

namespace MediaTools
{
	/// <summary>
	/// What the scanner, updater and file copier report back to the window that started them.
	/// </summary>
	public interface IMediaListener
	{
		void UpdateFile(MusicLibraryDS.MusicLibraryRow row, string album, string genre, string year, short status);
		void FileCopied(int maxFiles, bool bFinished);
		void AddFileToLibrary(MusicLibraryDS.LocationRow location, string title, string artist,
			string album, string genre, string year, string path, string lyrics, long size, int length);
		void RemoveFileFromLibrary(MusicLibraryDS.MusicLibraryRow row);
		void ScanFinished();
	}
}
