using Microsoft.AspNet.Membership.OpenAuth;

namespace AspGrid
{
	internal static class AuthConfig
	{
		public static void RegisterOpenAuth()
		{
		}
	}
}
