// Stand-in for the Facebook plug-in (namespace Prime31): no sign-in service is reached. It holds
// the session: a logged-in flag and a log-out call that clears it and says so.
using System;

namespace Prime31
{
	public static class FacebookSession
	{
		public static bool isLoggedIn;

		public static void logout()
		{
			isLoggedIn = false;
			Console.WriteLine("facebook: logged out");
		}
	}
}
