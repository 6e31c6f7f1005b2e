// Stand-in for Unity's Social API backed by Google Play Games (sign-in and leaderboards): signed in as
// the name in the environment variable PLAYER_NAME, not signed in without it; scores are printed.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Reported score " + score + " to " + board);
            callback(true);
        }
    }

    public class LocalUser
    {
        public bool authenticated;
        public string userName;

        public void Authenticate(Action<bool> callback)
        {
            userName = Environment.GetEnvironmentVariable("PLAYER_NAME");
            authenticated = !string.IsNullOrEmpty(userName);
            callback(authenticated);
        }
    }
}
