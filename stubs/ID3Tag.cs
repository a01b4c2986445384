// Stand-in for the MediaBox ID3 tag library: reads and writes an MP3's tags, handed on to TagLibSharp.
using System;

namespace MediaBox.ID3
{
	public class Tag : IDisposable
	{
		private TagLib.File file;

		public Tag(string path)
		{
			file = TagLib.File.Create(path);
		}

		public string Title { get { return file.Tag.Title ?? ""; } set { file.Tag.Title = value; } }
		public string Artist { get { return file.Tag.FirstPerformer ?? ""; } set { file.Tag.Performers = new string[] { value }; } }
		public string Album { get { return file.Tag.Album ?? ""; } set { file.Tag.Album = value; } }
		public string Genre { get { return file.Tag.FirstGenre ?? ""; } set { file.Tag.Genres = new string[] { value }; } }
		public string Lyrics { get { return file.Tag.Lyrics ?? ""; } set { file.Tag.Lyrics = value; } }

		public string Year
		{
			get { return file.Tag.Year == 0 ? "" : file.Tag.Year.ToString(); }
			set { uint year; file.Tag.Year = uint.TryParse(value, out year) ? year : 0; }
		}

		/// <summary>Length of the audio in whole seconds.</summary>
		public int Length { get { return (int)file.Properties.Duration.TotalSeconds; } }

		public void Update()
		{
			file.Save();
		}

		public void Dispose()
		{
			file.Dispose();
		}
	}
}
