// Stand-in for the Play Games plug-in, a sign-in service that is not rebuilt: Activate makes it the
// active Social platform. Sign-in answers signInAnswer (true unless a test sets it false); the rest
// prints what it was asked.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool signInAnswer = true;
		bool signedIn;

		public static PlayGamesPlatform Activate()
		{
			var platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return signedIn; } }

		public void Authenticate(Action<bool> callback)
		{
			signedIn = signInAnswer;
			callback(signedIn);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("ReportProgress " + achievementID + " " + progress);
			callback(true);
		}

		public void ShowAchievementsUI() { Console.WriteLine("ShowAchievementsUI"); }
		public void ShowLeaderboardUI() { Console.WriteLine("ShowLeaderboardUI"); }
	}
}
