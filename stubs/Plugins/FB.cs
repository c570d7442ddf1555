// Stands in for the Facebook Unity SDK's analytics (Facebook.Unity.FB): it only logs the event.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public static class FB
	{
		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) {
			Debug.Log("FB.LogAppEvent " + logEvent);
		}
	}
}
