/*
 * Keeps one process-wide key-to-object map. add replaces any existing entry for a key, and get
 * returns the stored object, or null when the key is absent.
 */
using System;
using System.Collections.Generic;


namespace GalbeTro
{
    class MemoryStore
    {
        protected static Dictionary<string, Object> store = new Dictionary<string, Object>();

        public static void add(string key, Object obj)
        {
            if (store.ContainsKey(key))
            {
                store.Remove(key);
            }

            store.Add(key, obj);
        }

        public static Object get(string key)
        {
            if (store.ContainsKey(key))
            {
                return store[key];
            }

            else return null;
        }

        
    }
}
