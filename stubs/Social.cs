// Stand-in for the engine's social API (a sign-in service, not rebuilt): no player is ever signed
// in, so each report is printed and called back with false.
using System;
using System.Globalization;

namespace UnityEngine {
	public static class Social {
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			SocialPlatforms.Local.Report("Social.ReportProgress " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture), callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			SocialPlatforms.Local.Report("Social.ReportScore " + score + " " + board, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	/// <summary>The local platform that Social reports to when no service is signed in.</summary>
	public static class Local {
		internal static void Report(string line, Action<bool> callback) {
			Debug.Log(line);
			callback(false);
		}
	}
}
