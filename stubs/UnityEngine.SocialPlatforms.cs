// Stand-in for Unity's games-service API (UnityEngine.Social and namespace UnityEngine.SocialPlatforms),
// which the game reaches Google Play Games through. There is no service here: the local user is not
// signed in, each report is kept in Social.Reports and answered as the API answers without a
// connection (the callback gets false).
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
    }

    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; set; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static UnityEngine.SocialPlatforms.LocalUser User = new UnityEngine.SocialPlatforms.LocalUser();

        /// <summary>Every ReportProgress call: the achievement id and the progress given.</summary>
        public static List<KeyValuePair<string, double>> Reports = new List<KeyValuePair<string, double>>();

        public static UnityEngine.SocialPlatforms.ILocalUser localUser { get { return User; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Reports.Add(new KeyValuePair<string, double>(achievementID, progress));
            if (callback != null) callback(false);
        }
    }
}
