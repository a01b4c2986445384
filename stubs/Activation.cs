// Stand-in for the update web service (Media_Organizer.com.selnovel.www.Activation). It knows of
// a newer version only when told: NewestVersion, set from the UPDATE_NEWEST_VERSION environment
// variable; none by default.
using System;
using System.ComponentModel;

namespace Media_Organizer.com.selnovel.www
{
	public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

	public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
	{
		private bool result;

		public CheckForUpdateCompletedEventArgs(bool result, Exception error) : base(error, false, null)
		{
			this.result = result;
		}

		public bool Result { get { RaiseExceptionIfNecessary(); return result; } }
	}

	public class Activation
	{
		public static int NewestVersion;

		static Activation()
		{
			int.TryParse(Environment.GetEnvironmentVariable("UPDATE_NEWEST_VERSION"), out NewestVersion);
		}

		public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;

		/// <summary>Answers on the caller's thread, after the call returns.</summary>
		public void CheckForUpdateAsync(int version, bool firstUse)
		{
			AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
			CheckForUpdateCompletedEventArgs e = new CheckForUpdateCompletedEventArgs(NewestVersion > version, null);
			operation.PostOperationCompleted(delegate
			{
				if (CheckForUpdateCompleted != null)
					CheckForUpdateCompleted(this, e);
			}, null);
		}
	}
}
