// Stand-in for the Facebook SDK's FB: only the login state, which no sign-in sets here. It stays
// false until the host (the example or a test) says the player is logged in.
public static class FB
{
	public static bool IsLoggedIn;
}
