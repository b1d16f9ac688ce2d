/*
 * Defines one key-value row for SQLite storage, unique by Key, with a current value, a default and
 * a readable text form.
 */
using SQLite;
using System;

namespace SELDALIX.Core
{ 
    public class ConfigurationItem
    {
        [PrimaryKey]
        public String Key { get; set; }
        public String Value { get; set; }
        public String Default { get; set; }

        public override string ToString()
        {
            return string.Format("[KeyValue: Key={0}, Value={1}, Default={2}]", Key, Value, Default);
        }

    }
}
