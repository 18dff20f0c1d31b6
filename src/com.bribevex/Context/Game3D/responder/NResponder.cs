/*
 * A singleton event hub that maps each event name to a single ArrayList callback. The map is
 * created lazily by whichever method is called first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using com.bribevex.Common;

namespace com.bribevex.Context.Game3D.responder
{
    public class NResponder : Singleton<NResponder>
    {
        private Dictionary<string, Action<ArrayList>> _map;

        private void init()
        {
            if (_map == null)
            {
                _map = new Dictionary<string, Action<ArrayList>>();
            }
        }

        /// <summary>
        /// The first listener registered for a name wins; later registrations are ignored without
        /// notice, and there is no way to remove one.
        /// </summary>
        public void addEventListener(string eventName, Action<ArrayList> callback)
        {
            init();

            if (!_map.ContainsKey(eventName))
            {
                _map.Add(eventName, callback);
            }
        }

        /// <summary>
        /// Names with no listener are ignored. The callback runs synchronously inside this call,
        /// and arr may be null.
        /// </summary>
        public void dispatchEvent(string eventName, ArrayList arr = null)
        {
            init();
            if (_map.ContainsKey(eventName))
            {
                Action<ArrayList> callback;
                _map.TryGetValue(eventName, out callback);
                if (callback != null)
                    callback(arr);
            }
        }
    }
}
