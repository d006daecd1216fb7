// Stand-ins for Unity's ad and analytics services (UnityEngine.Advertisements, UnityEngine.Analytics): no ad is
// played and nothing is sent. A shown ad answers ShowResult.Finished unless a test sets another result; an
// analytics event is logged and kept.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;
		static bool initialized;

		public static void Initialize(string gameId) { initialized = true; }
		public static bool IsReady(string placementId) { return initialized; }
		public static void Show(string placementId) { Show(placementId, null); }
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + placementId + ": " + result);
			options?.resultCallback?.Invoke(result);
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly List<string> events = new List<string>();
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData = null)
		{
			Debug.Log("Analytics.CustomEvent " + customEventName);
			events.Add(customEventName);
		}
	}
}
