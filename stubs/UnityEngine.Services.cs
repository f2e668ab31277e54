// Stand-in for Unity Analytics (UnityEngine.Analytics: the event is printed, the service is the host's)
// and for the EventSystems handler interface (UnityEngine.EventSystems).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData = null)
		{
			string data = eventData == null ? "" : " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value));
			Console.WriteLine("Analytics " + customEventName + data);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
}
