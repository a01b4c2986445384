/*
 * Polls a music library dataset on a lowest-priority background thread, resting about ten minutes
 * after each pass. Each pass walks every location, first submitting fully tagged songs when
 * library creation was requested, then asking the service for a missing album, genre or year.
 * Outcomes go to the listener as a status code.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Data;
using Data;
using MediaTools.com.selnovel.www;

namespace MediaTools
{
	public class MediaUpdater
	{
		/// <summary>
		/// Values of the Syncronized column: only rows still at MEDIA_UNPROCESSED are selected, and
		/// the other three are reported as outcomes.
		/// </summary>
		public const int MEDIA_UNPROCESSED = 0;
		public const int MEDIA_UPDATED = 1;
		public const int MEDIA_SUBMITTED = 2;
		public const int MEDIA_NOMATCH = 3;

		private BackgroundWorker worker;
		private MusicLibraryDS musicDS;
		private IMediaListener listener;
		private string username;
		private string password;
		private bool bCreateLibrary;

		/// <summary>
		/// With an empty username or password no worker is created, so nothing is ever submitted or
		/// looked up.
		/// </summary>
		public MediaUpdater(MusicLibraryDS musicDS, IMediaListener listener, bool bCreateLibrary, string username, string password)
		{
			this.musicDS = musicDS;
			this.listener = listener;
			this.username = username;
			this.password = password;
			this.bCreateLibrary = bCreateLibrary;
			if(username.Length == 0 || password.Length == 0) // user not logged in
				return;
			worker = new BackgroundWorker();
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerAsync();
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.Priority = ThreadPriority.Lowest;
			while(!worker.CancellationPending)
			{
				// An exception anywhere in a pass abandons the rest of that pass, and the loop
				// still rests and starts over.
				try
				{
					foreach (MusicLibraryDS.LocationRow row in musicDS.Location)
					{
						if(bCreateLibrary) // first submit fully tagged songs to the online library
							CreateLibrary(row);
						UpdateLocation(row); // then get details
					}
				}
				catch(Exception)
				{
				}
				for(int i=0; i<1200 || worker.CancellationPending; i++) // rest for 10 minutes
					Thread.Sleep(500); // wait 500 ms
			}
		}

		private void CreateLibrary(MusicLibraryDS.LocationRow row)
		{
			// These filters need all five tags filled, while UpdateLocation needs one of album,
			// genre or year empty, so the two selections cannot overlap.
			MusicLibraryDS.MusicLibraryRow[] rows = (MusicLibraryDS.MusicLibraryRow[]) musicDS.MusicLibrary.Select("LocationID = " + row.LocationID + 
										" AND Syncronized = " + MEDIA_UNPROCESSED + " AND (Title <> '' AND Artist <> '' AND Album <> '' AND Genre <> '' AND Year <> '')");
			MusicInfoService service = new MusicInfoService();
			foreach(MusicLibraryDS.MusicLibraryRow rw in rows)
			{
				// Each song waits 30 sleeps of 500 ms, about 15 seconds, before its service call.
				for(int i=0; i<30 || worker.CancellationPending; i++) 
					Thread.Sleep(500);
				
				try
				{
					service.SubmitSong(rw.Title, rw.Artist, rw.Album, rw.Genre, rw.Year, rw.Lyrics, username, password);
					listener.UpdateFile(rw, "", "", "", MEDIA_SUBMITTED);
				}
				catch{}
			}
		}

		private void UpdateLocation(MusicLibraryDS.LocationRow row)
		{
			MusicLibraryDS.MusicLibraryRow[] rows = (MusicLibraryDS.MusicLibraryRow[]) musicDS.MusicLibrary.Select("LocationID = " + row.LocationID + 
										" AND Syncronized = " + MEDIA_UNPROCESSED + " AND Title <> '' AND Artist <> '' AND (Album = '' OR Genre = '' OR Year = '')");
			MusicInfoService service = new MusicInfoService();
			foreach(MusicLibraryDS.MusicLibraryRow rw in rows)
			{
				for(int i=0; i<30 || worker.CancellationPending; i++) 
					Thread.Sleep(500);

				try
				{
					SongInfoDS infoDS = service.GetSongDetails(rw.Title, rw.Artist);
					// A match needs a first detail row with album, genre and year all non-null;
					// anything else, including a null dataset, is reported as MEDIA_NOMATCH.
					if(infoDS != null && infoDS.SongDetails.Rows.Count > 0 && 
							!infoDS.SongDetails[0].IsAlbumNull() && !infoDS.SongDetails[0].IsGenreNull() && !infoDS.SongDetails[0].IsYearNull())
					{
						// Only empty local fields are filled: Album "Blue" with empty Genre and
						// Year keeps "Blue" and takes genre and year from the service.
						string album = rw.Album, genre = rw.Genre, year = rw.Year;
						if(rw.Album.Length == 0)
							album = infoDS.SongDetails[0].Album;
						if(rw.Genre.Length == 0)
							genre = infoDS.SongDetails[0].Genre;
						if(rw.Year.Length == 0)
							year = infoDS.SongDetails[0].Year;
						listener.UpdateFile(rw, album, genre, year, MEDIA_UPDATED);
					}
					else // song not found match
						listener.UpdateFile(rw, "", "", "", MEDIA_NOMATCH);
				}
				catch{}
			}
		}
	}
}
