// Stands in for ADODB.Fields of the ADODB COM interop, as CDO's Configuration.Fields uses it:
// fields by name, whose new values take effect only when Update is called, as in ADO.
using System;
using System.Collections.Generic;

namespace ADODB
{
    public class Fields
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> updated = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Field this[string name]
        {
            get
            {
                Field f;
                if (!fields.TryGetValue(name, out f))
                {
                    f = new Field(name);
                    fields.Add(name, f);
                }
                return f;
            }
        }

        public void Update()
        {
            foreach (Field f in fields.Values)
            {
                updated[f.Name] = f.Value;
            }
        }

        // the value as it stood at the last Update; null if never updated
        internal object UpdatedValue(string name)
        {
            object v;
            return updated.TryGetValue(name, out v) ? v : null;
        }
    }
}
