/*
 * Wraps two calls to the music info web service, creating an account and checking credentials, and
 * reports any exception as false.
 */
namespace MediaTools
{
	public class EVRERELTools
	{

		#region Public Interfaces

		public static bool RegisterUser(string username, string email, string password, bool bAllowContact)
		{
			try
			{
				MediaTools.com.selnovel.www.MusicInfoService service = new MediaTools.com.selnovel.www.MusicInfoService();
				return service.CreateUser(username, password, email, bAllowContact);
			}
			catch
			{
			}
			// Reached only when the service call throws, since a completed call returns its own
			// result.
			return false;
		}

		public static bool VerifyUser(string username, string password)
		{
			try
			{
				MediaTools.com.selnovel.www.MusicInfoService service = new MediaTools.com.selnovel.www.MusicInfoService();
				return service.TestConnection(username, password);
			}
			catch
			{
			}
			return false;
		}

		#endregion
	}
}
