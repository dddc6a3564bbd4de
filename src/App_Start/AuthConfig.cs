/*
 * Provides an empty login-registration hook, called once at application startup.
 */
namespace AspGrid
{
	internal static class AuthConfig
	{
		public static void RegisterOpenAuth()
		{
		}
	}
}
