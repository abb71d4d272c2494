// Stands in for CDO.IConfiguration and CDO.Configuration of the CDO COM interop: the settings of
// a message (the http://schemas.microsoft.com/cdo/configuration/ fields) that Send reads.
using System;
using ADODB;

namespace CDO
{
    /// <summary>
    /// Unlike CDO's IConfiguration, which also has Load and GetInterface, this one offers only
    /// Fields, so settings can be set but never loaded from a source.
    /// </summary>
    public interface IConfiguration
    {
        Fields Fields { get; }
    }

    public class Configuration : IConfiguration
    {
        internal const string Schema = "http://schemas.microsoft.com/cdo/configuration/";

        private readonly Fields fields = new Fields();

        public Fields Fields
        {
            get { return fields; }
        }

        internal string Text(string name)
        {
            object v = fields.UpdatedValue(Schema + name);
            return v == null ? null : v.ToString();
        }

        internal int Number(string name, int unset)
        {
            object v = fields.UpdatedValue(Schema + name);
            if (v == null || v.ToString().Trim().Length == 0) return unset;
            if (v is bool) return (bool)v ? 1 : 0;
            return Convert.ToInt32(v is Enum ? (object)Convert.ToInt32(v) : v.ToString().Trim());
        }

        internal bool Flag(string name)
        {
            object v = fields.UpdatedValue(Schema + name);
            if (v == null) return false;
            string s = v.ToString().Trim();
            return s.Equals("1") || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("-1");
        }
    }
}
