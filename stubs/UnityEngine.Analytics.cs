// Stand-in for Unity Analytics (UnityEngine.Analytics): no analytics service is here, so each
// custom event is printed with its data.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) => CustomEvent(customEventName, null);

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = eventData == null ? "" : " {" + string.Join(", ", eventData.Select(kv => kv.Key + ": " + kv.Value)) + "}";
            Console.WriteLine("Analytics: " + customEventName + data);
        }
    }
}
