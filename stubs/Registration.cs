// Stand-in for the MediaLibSec licence library and its activation server: never registered,
// every activation key refused. The trial days are counted from the first start, recorded on
// first use in the user's application-data folder; a record that is no date, or a later one, counts
// as a trial past its days.
using System;
using System.Globalization;
using System.IO;

namespace MediaLibSec
{
	public class Registration
	{
		private static Registration instance;
		private DateTime firstUse;

		private Registration()
		{
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MediaLibSec", "firstuse.txt");
			if (!File.Exists(file))
			{
				firstUse = DateTime.Today;
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, firstUse.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			}
			// only a missing file starts a trial: one that holds no date, or a later one, counts as past its days
			else if (!DateTime.TryParse(File.ReadAllText(file).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse) || firstUse > DateTime.Today)
				firstUse = DateTime.MinValue;
		}

		public static Registration GetInstance()
		{
			if (instance == null)
				instance = new Registration();
			return instance;
		}

		public bool IsRegistered { get { return false; } }

		public int TrialDays { get { return (int)(DateTime.Today - firstUse).TotalDays; } }

		/// <summary>The activation server refuses every key.</summary>
		public bool Activate(string key)
		{
			return false;
		}
	}
}
