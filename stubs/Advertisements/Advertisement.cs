// Stand-in for the Unity Ads SDK: no ad network; Show prints that an ad shows and reports the
// result to the caller.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		static bool testMode;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId, bool test)
		{
			gameId = appId;
			testMode = test;
		}

		public static bool IsReady()
		{
			return gameId != null;
		}

		public static void Show()
		{
			Show(null, null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (IsReady())
			{
				Console.WriteLine(testMode ? "[ad] shows (test mode)" : "[ad] shows");
			}
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(IsReady() ? ShowResult.Finished : ShowResult.Failed);
			}
		}
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public enum ShowResult
	{
		Failed, Skipped, Finished
	}
}
