// Stand-in for the LaunchDarkly client SDK (LaunchDarkly.Sdk, LaunchDarkly.Sdk.Client): flag values
// come from a local JSON file ({"flag-key": value, ...}) instead of the feature-flag service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace LaunchDarkly.Sdk
{
    public enum LdValueType { Null, Bool, Number, String, Array, Object }

    /// <summary>A JSON value. AsString is null and AsBool false for a value of another type.</summary>
    public struct LdValue : IEquatable<LdValue>
    {
        private readonly object _value; // bool, double, string, or the JSON text of an array/object

        private LdValue(LdValueType type, object value) { Type = type; _value = value; }

        public LdValueType Type { get; }
        public bool AsBool => Type == LdValueType.Bool && (bool)_value;
        public string AsString => Type == LdValueType.String ? (string)_value : null;

        public static LdValue Of(bool value) => new LdValue(LdValueType.Bool, value);
        public static LdValue Of(string value) => value == null ? default : new LdValue(LdValueType.String, value);

        internal static LdValue FromJson(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.True: return Of(true);
                case JsonValueKind.False: return Of(false);
                case JsonValueKind.String: return Of(e.GetString());
                case JsonValueKind.Number: return new LdValue(LdValueType.Number, e.GetDouble());
                case JsonValueKind.Array: return new LdValue(LdValueType.Array, e.GetRawText());
                case JsonValueKind.Object: return new LdValue(LdValueType.Object, e.GetRawText());
                default: return default;
            }
        }

        public bool Equals(LdValue other) => Type == other.Type && Equals(_value, other._value);
        public override bool Equals(object obj) => obj is LdValue v && Equals(v);
        public override int GetHashCode() => _value?.GetHashCode() ?? 0;
        public override string ToString() => _value?.ToString() ?? "null";
    }
}

namespace LaunchDarkly.Sdk.Client.Interfaces
{
    public class FlagValueChangeEvent : EventArgs
    {
        public FlagValueChangeEvent(string key, LdValue oldValue, LdValue newValue, bool deleted)
        {
            Key = key; OldValue = oldValue; NewValue = newValue; Deleted = deleted;
        }

        public string Key { get; }
        public LdValue OldValue { get; }
        public LdValue NewValue { get; }
        public bool Deleted { get; }
    }

    public interface IFlagTracker
    {
        event EventHandler<FlagValueChangeEvent> FlagValueChanged;
    }
}

namespace LaunchDarkly.Sdk.Client
{
    using LaunchDarkly.Sdk.Client.Interfaces;

    /// <summary>
    /// Evaluates flags from the file given to Init. The file is read again when it changes (watched,
    /// and checked on each evaluation); each changed flag raises FlagTracker.FlagValueChanged.
    /// A missing or unreadable file leaves the last values (none at first), so callers get their defaults.
    /// </summary>
    public sealed class LdClient : IFlagTracker, IDisposable
    {
        private readonly string _flagFile;
        private readonly FileSystemWatcher _watcher;
        private readonly object _lock = new object();
        private Dictionary<string, LdValue> _flags = new Dictionary<string, LdValue>();
        private DateTime _loadedWriteTime;

        private LdClient(string flagFile)
        {
            _flagFile = Path.GetFullPath(flagFile);
            Reload();
            var dir = Path.GetDirectoryName(_flagFile);
            if (Directory.Exists(dir))
            {
                _watcher = new FileSystemWatcher(dir, Path.GetFileName(_flagFile));
                _watcher.Changed += (s, e) => Reload();
                _watcher.Created += (s, e) => Reload();
                _watcher.Renamed += (s, e) => Reload();
                _watcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>Stands for Init(mobileKey, …): the path of the flag file takes the key's place.</summary>
        public static LdClient Init(string flagFile) => new LdClient(flagFile);

        public IFlagTracker FlagTracker => this;

        public event EventHandler<FlagValueChangeEvent> FlagValueChanged;

        /// <summary>
        /// Every caller gets one value per key because this stub takes no context. The LaunchDarkly
        /// service evaluates targeting rules against the context given to Init or Identify.
        /// </summary>
        public bool BoolVariation(string key, bool defaultValue = false)
        {
            var v = Evaluate(key);
            return v?.Type == LdValueType.Bool ? v.Value.AsBool : defaultValue;
        }

        public string StringVariation(string key, string defaultValue)
        {
            var v = Evaluate(key);
            return v?.Type == LdValueType.String ? v.Value.AsString : defaultValue;
        }

        public IDictionary<string, LdValue> AllFlags()
        {
            Reload();
            lock (_lock) return new Dictionary<string, LdValue>(_flags);
        }

        public void Dispose() => _watcher?.Dispose();

        private LdValue? Evaluate(string key)
        {
            Reload();
            lock (_lock) return _flags.TryGetValue(key, out var v) ? v : (LdValue?)null;
        }

        private void Reload()
        {
            var changes = new List<FlagValueChangeEvent>();
            lock (_lock)
            {
                Dictionary<string, LdValue> flags;
                try
                {
                    var writeTime = File.GetLastWriteTimeUtc(_flagFile);
                    if (!File.Exists(_flagFile) || writeTime == _loadedWriteTime) return;
                    using (var stream = new FileStream(_flagFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var doc = JsonDocument.Parse(stream))
                        flags = doc.RootElement.EnumerateObject().ToDictionary(p => p.Name, p => LdValue.FromJson(p.Value));
                    _loadedWriteTime = writeTime;
                }
                catch (Exception e) when (e is IOException || e is JsonException || e is InvalidOperationException || e is UnauthorizedAccessException)
                {
                    return; // half-written or not a JSON object: keep the last values
                }
                foreach (var kv in flags)
                    if (!_flags.TryGetValue(kv.Key, out var old) || !old.Equals(kv.Value))
                        changes.Add(new FlagValueChangeEvent(kv.Key, old, kv.Value, false));
                foreach (var kv in _flags.Where(kv => !flags.ContainsKey(kv.Key)))
                    changes.Add(new FlagValueChangeEvent(kv.Key, kv.Value, default, true));
                _flags = flags;
            }
            foreach (var change in changes)
                FlagValueChanged?.Invoke(this, change);
        }
    }
}
