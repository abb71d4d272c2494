using System;
using System.Collections;

namespace Welsaren
{
    public class ExtendedHashTable : Hashtable
    {
        public ExtendedHashTable()
        {
        }

        /// <summary>
        /// Returns the first key, parsed as an integer, whose value equals the given value; 0 if none matches.
        /// </summary>
        public int getKeyat(Hashtable tb, Object value)
        {
            // A key of 0 looks the same as no match.
            int key = 0;
            object entryValue;
            // Hashtable keys come in no defined order, so when several keys share the value, which
            // one is returned is unpredictable.
            foreach (Object k in tb.Keys)
            {
                entryValue = tb[k];
                if (entryValue.Equals(value))
                {
                    // A matching key whose text is not an integer makes int.Parse throw instead of
                    // returning 0.
                    key = int.Parse(k.ToString());
                    break;
                }
            }

            return key;
        }

        /// <summary>
        /// Returns the first key, as text, whose value equals the given value; an empty string if none matches.
        /// </summary>
        public string getKeyat2(Hashtable tb, Object value)
        {
            string key = "";
            object entryValue;
            foreach (Object k in tb.Keys)
            {
                entryValue = tb[k];
                if (entryValue.Equals(value))
                {
                    key = k.ToString();
                    break;
                }
            }

            return key;
        }

    }
}
