using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Media_Organizer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs the main window as Program does, on an STA thread, and answers the modal windows it
	/// opens with the scripted answers, in order, as a user would.
	/// </summary>
	public static class UI
	{
		public static string Temp;
		private static Queue<Action<Form>> answers = new Queue<Action<Form>>();
		private static HashSet<Form> seen = new HashSet<Form>();
		private static List<string> unexpected = new List<string>();
		private static BlockingCollection<Action> work = new BlockingCollection<Action>();

		[System.Runtime.InteropServices.DllImport("libc")]
		private static extern int mkdir(string path, int mode);

		static UI()
		{
			Temp = Path.Combine(Path.GetTempPath(), "media-organizer-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(Temp);
			// the folder the program starts the browser in; made by libc, as MONO_IOMAP would turn the backslash
			mkdir(Temp + "/C:\\", 0x1ed);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Temp, "data"));
			Environment.SetEnvironmentVariable("IEXPLORE_LOG", Path.Combine(Temp, "iexplore.log"));
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
			Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			Environment.CurrentDirectory = Temp;
			MediaTools.com.selnovel.www.MusicInfoService.DataFile = Path.Combine(Temp, "musicinfo.xml");
			Application.ThreadException += (s, e) => unexpected.Add("error: " + e.Exception);
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>An MP3 of silent MPEG-1 layer III frames (128 kbit/s, 44.1 kHz), tagged.</summary>
		public static string MakeMp3(string folder, string name, string title, string artist, string album, string genre, string year, int frames = 100)
		{
			string path = Path.Combine(folder, name);
			byte[] frame = new byte[417];
			frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0x00;
			using (FileStream fs = File.Create(path))
				for (int i = 0; i < frames; i++)
					fs.Write(frame, 0, frame.Length);
			using (MediaBox.ID3.Tag tag = new MediaBox.ID3.Tag(path))
			{
				tag.Title = title; tag.Artist = artist; tag.Album = album; tag.Genre = genre; tag.Year = year;
				tag.Update();
			}
			return path;
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		public static object Call(object o, string method, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static void Answer(Action<Form> answer)
		{
			answers.Enqueue(answer);
		}

		public static Action<Form> Reply(DialogResult result)
		{
			return f => f.DialogResult = result;
		}

		public static T Find<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true)[0];
		}

		public static void Click(Form f, string name)
		{
			Find<Button>(f, name).PerformClick();
		}

		/// <summary>Answers a file or folder dialog: types the path where there is a name box, then presses the button.</summary>
		public static Action<Form> Choose(string path, string button)
		{
			return f =>
			{
				foreach (ComboBox box in All<ComboBox>(f))
					if (box.DropDownStyle == ComboBoxStyle.DropDown && box.GetType() == typeof(ComboBox))
						box.Text = path;
				foreach (Button b in All<Button>(f))
					if (b.Text == button)
						b.PerformClick();
			};
		}

		private static List<T> All<T>(Control c) where T : Control
		{
			List<T> list = new List<T>();
			foreach (Control child in c.Controls)
			{
				if (child is T)
					list.Add((T)child);
				list.AddRange(All<T>(child));
			}
			return list;
		}

		/// <summary>Pumps the window's messages until the condition holds.</summary>
		public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("condition not met");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs the body on the one UI thread of the tests: Mono's Windows Forms posts to the
		/// first thread that made a control.
		/// </summary>
		public static void Run(ThreadStart body)
		{
			Exception error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(() => { try { body(); } catch (Exception e) { error = e; } done.Set(); });
			Assert.True(done.WaitOne(180000), "the window did not close");
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>A WM_DEVICECHANGE message for drive E: handed to the monitor as the window would.</summary>
		public static void SendVolume(MediaTools.DeviceVolumeMonitor monitor, IntPtr window, int deviceEvent, int deviceType = 2)
		{
			MediaTools.DeviceVolumeMonitor.DEV_BROADCAST_VOLUME volume = new MediaTools.DeviceVolumeMonitor.DEV_BROADCAST_VOLUME();
			volume.dbcv_size = System.Runtime.InteropServices.Marshal.SizeOf(volume);
			volume.dbcv_devicetype = deviceType;
			volume.dbcv_unitmask = 0x10;
			IntPtr lParam = System.Runtime.InteropServices.Marshal.AllocHGlobal(volume.dbcv_size);
			System.Runtime.InteropServices.Marshal.StructureToPtr(volume, lParam, false);
			Call(monitor, "WndProc", Message.Create(window, 0x0219, (IntPtr)deviceEvent, lParam));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(lParam);
		}

		/// <summary>Waits for the browser stand-in to be given an address containing the text.</summary>
		public static void WaitForBrowser(string text)
		{
			string log = Path.Combine(Temp, "iexplore.log");
			WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains(text));
		}

		/// <summary>Deletes the saved library, so the window starts with a new one.</summary>
		public static void NewLibrary()
		{
			File.Delete(Path.Combine(Application.StartupPath, "musiclibrary.xml"));
		}

		/// <summary>Opens the main window, gets past the trial dialog, runs the body and closes the window.</summary>
		public static void WithWindow(Action<Form1> body, bool newLibrary = true, Action<Form> atStart = null)
		{
			if (newLibrary)
				NewLibrary();
			Run(() =>
			{
				answers.Clear();
				unexpected.Clear();
				Answer(f => Click(f, "buttonClose"));
				if (atStart != null)
					Answer(atStart);
				Form1 form = new Form1();
				System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer();
				driver.Interval = 50;
				driver.Tick += (s, e) => AnswerDialogs(form);
				driver.Start();
				Exception error = null;
				form.Shown += (s, e) =>
				{
					try { body(form); }
					catch (Exception ex) { error = ex; }
					if (!form.IsDisposed)
						form.Close();
				};
				Application.Run(form);
				driver.Dispose();
				if (error != null)
					ExceptionDispatchInfo.Capture(error).Throw();
				Assert.Empty(unexpected);
				Assert.Empty(answers);
			});
		}

		private static void AnswerDialogs(Form main)
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (f == main || !f.Modal || !f.Visible || seen.Contains(f))
					continue;
				seen.Add(f);
				if (answers.Count == 0)
				{
					unexpected.Add("unanswered: " + f.GetType().Name + " " + f.Text);
					f.DialogResult = DialogResult.Cancel;
					continue;
				}
				Action<Form> answer = answers.Dequeue();
				f.BeginInvoke((MethodInvoker)(() =>
				{
					try { answer(f); }
					catch (Exception e) { unexpected.Add("answer failed: " + e); f.DialogResult = DialogResult.Cancel; }
				}));
			}
		}
	}
}
