// Stand-in for the Unity ads service (UnityEngine.Advertisements): no ad network; a video is always ready and runs at once.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		// how each video ends: Finished, unless a test's own call sets Skipped or Failed
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady (string placementId) => true;

		public static void Show (string placementId, ShowOptions options) {
			Console.WriteLine ("video " + placementId + " ran: " + result);
			options.resultCallback (result);
		}
	}
}
