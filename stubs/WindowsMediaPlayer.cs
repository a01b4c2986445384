// Stand-in for the Windows Media Player control (WMPLib and AxWMPLib): keeps a playlist and the
// current media, and a position that runs with the clock while playing. It plays no sound.
// A media ends at its length read from the file, then the list's next item plays, or after the last
// the player stops. PlayStateChange is posted after the call that caused it returns, as the real
// control's events arrive.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WMPLib
{
	public enum WMPPlayState
	{
		wmppsUndefined = 0,
		wmppsStopped = 1,
		wmppsPaused = 2,
		wmppsPlaying = 3,
		wmppsMediaEnded = 8,
		wmppsReady = 10
	}

	public interface IWMPMedia
	{
		string sourceURL { get; }
		bool get_isIdentical(IWMPMedia pIWMPMedia);
	}

	public interface IWMPPlaylist
	{
		int count { get; }
		IWMPMedia get_Item(int lIndex);
		[IndexerName("Items")]
		IWMPMedia this[int lIndex] { get; }
		void clear();
		void appendItem(IWMPMedia pIWMPMedia);
		void insertItem(int lIndex, IWMPMedia pIWMPMedia);
		void removeItem(IWMPMedia pIWMPMedia);
		void moveItem(int lIndexOld, int lIndexNew);
	}

	public interface IWMPControls
	{
		void play();
		void stop();
		double currentPosition { get; set; }
	}
}

namespace AxWMPLib
{
	using WMPLib;

	public class _WMPOCXEvents_PlayStateChangeEvent
	{
		public int newState;
		public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
	}

	public class _WMPOCXEvents_PositionChangeEvent
	{
		public double oldPosition;
		public double newPosition;
		public _WMPOCXEvents_PositionChangeEvent(double oldPosition, double newPosition)
		{
			this.oldPosition = oldPosition;
			this.newPosition = newPosition;
		}
	}

	public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
	public delegate void _WMPOCXEvents_PositionChangeEventHandler(object sender, _WMPOCXEvents_PositionChangeEvent e);

	public class AxWindowsMediaPlayer : Control, IWMPControls
	{
		private class Media : IWMPMedia
		{
			private string url;
			private double? length;
			public Media(string url) { this.url = url; }
			public string sourceURL { get { return url; } }
			public bool get_isIdentical(IWMPMedia pIWMPMedia) { return ReferenceEquals(this, pIWMPMedia); }

			/// <summary>The length in seconds, read from the file when first asked; 0 when it can't be read.</summary>
			public double Length
			{
				get
				{
					if (length == null)
					{
						try
						{
							using (TagLib.File file = TagLib.File.Create(url))
								length = file.Properties.Duration.TotalSeconds;
						}
						catch (Exception)
						{
							length = 0;
						}
					}
					return length.Value;
				}
			}
		}

		private class Playlist : IWMPPlaylist
		{
			public List<IWMPMedia> items = new List<IWMPMedia>();
			public int count { get { return items.Count; } }
			public IWMPMedia get_Item(int lIndex) { return items[lIndex]; }
			[IndexerName("Items")]
			public IWMPMedia this[int lIndex] { get { return items[lIndex]; } }
			public void clear() { items.Clear(); }
			public void appendItem(IWMPMedia pIWMPMedia) { items.Add(pIWMPMedia); }
			public void insertItem(int lIndex, IWMPMedia pIWMPMedia) { items.Insert(lIndex, pIWMPMedia); }
			public void removeItem(IWMPMedia pIWMPMedia) { items.Remove(pIWMPMedia); }
			public void moveItem(int lIndexOld, int lIndexNew)
			{
				IWMPMedia m = items[lIndexOld];
				items.RemoveAt(lIndexOld);
				items.Insert(lIndexNew, m);
			}
		}

		private Playlist playlist = new Playlist();
		private IWMPMedia media;
		private WMPPlayState state = WMPPlayState.wmppsStopped;
		private double startPosition;
		private Stopwatch clock = new Stopwatch();
		private Timer endCheck = new Timer();

		public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
		public event _WMPOCXEvents_PositionChangeEventHandler PositionChange;

		public AxWindowsMediaPlayer()
		{
			endCheck.Interval = 100;
			endCheck.Tick += new EventHandler(endCheck_Tick);
		}

		public IWMPPlaylist currentPlaylist { get { return playlist; } }
		public IWMPControls Ctlcontrols { get { return this; } }
		public string versionInfo { get { return "12.0.0.0"; } }
		public WMPPlayState playState { get { return state; } }

		public IWMPMedia currentMedia
		{
			get { return media; }
			set { media = value; startPosition = 0; clock.Reset(); }
		}

		public IWMPMedia newMedia(string bstrURL)
		{
			return new Media(bstrURL);
		}

		/// <summary>Plays the current media, or the list's first item when the current one is not in the list.</summary>
		public void play()
		{
			if (media == null || !playlist.items.Contains(media))
			{
				if (playlist.count == 0)
					return;
				currentMedia = playlist.items[0];
			}
			clock.Start();
			endCheck.Start();
			SetState(WMPPlayState.wmppsPlaying);
		}

		public void stop()
		{
			endCheck.Stop();
			clock.Reset();
			startPosition = 0;
			SetState(WMPPlayState.wmppsStopped);
		}

		public double currentPosition
		{
			get { return startPosition + clock.Elapsed.TotalSeconds; }
			set
			{
				double old = currentPosition;
				startPosition = value;
				if (clock.IsRunning)
					clock.Restart();
				else
					clock.Reset();
				if (PositionChange != null)
					PositionChange(this, new _WMPOCXEvents_PositionChangeEvent(old, value));
			}
		}

		/// <summary>Once the position passes the media's length, the list's next item plays, or the player stops after the last.</summary>
		private void endCheck_Tick(object sender, EventArgs e)
		{
			Media playing = media as Media;
			if (playing == null || playing.Length <= 0 || currentPosition < playing.Length)
				return;
			SetState(WMPPlayState.wmppsMediaEnded);
			int next = playlist.items.IndexOf(media) + 1;
			if (next < playlist.count)
			{
				currentMedia = playlist.items[next];
				play();
			}
			else
				stop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				endCheck.Dispose();
			base.Dispose(disposing);
		}

		private void SetState(WMPPlayState newState)
		{
			state = newState;
			_WMPOCXEvents_PlayStateChangeEvent e = new _WMPOCXEvents_PlayStateChangeEvent((int)newState);
			MethodInvoker raise = delegate { if (PlayStateChange != null) PlayStateChange(this, e); };
			if (IsHandleCreated)
				BeginInvoke(raise);
			else
				raise();
		}
	}
}
