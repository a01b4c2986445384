using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Data;

namespace MediaTools
{
	/// <summary>
	/// Scans folders for MP3 files on a background worker and reports each new file, and each
	/// library row whose file is gone, to the listener. ScanFinished is called once when the work
	/// queued so far is done, on the thread that started it.
	/// </summary>
	public class MediaScanner
	{
		private class ScanJob
		{
			public string path;
			public MusicLibraryDS.LocationRow location;
			public MusicLibraryDS.MusicLibraryRow[] rows; // rows to check, on a rescan

			public ScanJob(string path, MusicLibraryDS.LocationRow location, MusicLibraryDS.MusicLibraryRow[] rows)
			{
				this.path = path;
				this.location = location;
				this.rows = rows;
			}
		}

		private IMediaListener listener;
		private MusicLibraryDS musicDS;
		private BackgroundWorker worker;
		private Queue<ScanJob> jobs = new Queue<ScanJob>();
		private HashSet<string> knownPaths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public MediaScanner(IMediaListener listener, MusicLibraryDS musicDS)
		{
			this.listener = listener;
			this.musicDS = musicDS;
			worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

			// fixed and network drives are rescanned at every start
			RememberLibraryPaths();
			foreach (MusicLibraryDS.LocationRow row in musicDS.Location)
			{
				if (row.Modifiable)
					Queue(new ScanJob(row.Path, row, (MusicLibraryDS.MusicLibraryRow[])musicDS.MusicLibrary.Select("LocationID = " + row.LocationID)));
			}
		}

		public void AddLocation(string path, MusicLibraryDS.LocationRow locationRow)
		{
			RememberLibraryPaths();
			Queue(new ScanJob(path, locationRow, new MusicLibraryDS.MusicLibraryRow[0]));
		}

		public void StopScan()
		{
			lock (jobs)
				jobs.Clear();
			worker.CancelAsync();
		}

		/// <summary>The known paths become the library's paths, read on the caller's thread before its scans are queued.</summary>
		private void RememberLibraryPaths()
		{
			lock (jobs)
			{
				knownPaths.Clear();
				foreach (MusicLibraryDS.MusicLibraryRow row in musicDS.MusicLibrary)
					knownPaths.Add(row.Path);
			}
		}

		private void Queue(ScanJob job)
		{
			lock (jobs)
			{
				jobs.Enqueue(job);
				if (!worker.IsBusy)
					worker.RunWorkerAsync();
			}
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			while (!worker.CancellationPending)
			{
				ScanJob job;
				lock (jobs)
				{
					if (jobs.Count == 0)
						return;
					job = jobs.Dequeue();
				}
				// a folder that can't be reached is left as it is
				if (!Directory.Exists(job.path))
					continue;
				foreach (MusicLibraryDS.MusicLibraryRow row in job.rows)
				{
					if (!File.Exists(row.Path))
						listener.RemoveFileFromLibrary(row);
				}
				ScanFolder(job.path, job.location);
			}
		}

		private void ScanFolder(string folder, MusicLibraryDS.LocationRow location)
		{
			string[] files, folders;
			try
			{
				files = Directory.GetFiles(folder);
				folders = Directory.GetDirectories(folder);
			}
			catch (Exception)
			{
				return;
			}
			Array.Sort(files);
			foreach (string file in files)
			{
				if (worker.CancellationPending)
					return;
				if (!file.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
					continue;
				lock (jobs)
				{
					if (!knownPaths.Add(file))
						continue;
				}
				try
				{
					using (MediaBox.ID3.Tag tag = new MediaBox.ID3.Tag(file))
					{
						listener.AddFileToLibrary(location, tag.Title, tag.Artist, tag.Album, tag.Genre, tag.Year, file, tag.Lyrics,
							new FileInfo(file).Length, tag.Length);
					}
				}
				catch (Exception)
				{
				}
			}
			foreach (string sub in folders)
				ScanFolder(sub, location);
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			listener.ScanFinished();
		}
	}
}
