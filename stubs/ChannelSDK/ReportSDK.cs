// Stand-in for the native report (analytics) SDK: each tracked event is written to the log.
using System.Collections.Generic;
using UnityEngine;

namespace NativeSDK
{
    public static class ReportSDK
    {
        public static void Track(string eventName, IDictionary<string, object> properties)
        {
            List<string> pairs = new List<string>();
            if (properties != null)
            {
                foreach (KeyValuePair<string, object> p in properties)
                {
                    pairs.Add(p.Key + "=" + p.Value);
                }
            }
            Debug.Log("[ReportSDK] " + eventName + " {" + string.Join(", ", pairs) + "}");
        }
    }
}
