using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NetAppUtils
{
    /// <summary>
    /// Counter values a sensor keeps from one run to the next, stored as "name=value" lines in one
    /// file and written back on every change.
    /// </summary>
    public class SensorSetting
    {
        private readonly string _path;
        private readonly Dictionary<string, string> _counters = new Dictionary<string, string>();

        public SensorSetting(string path)
        {
            _path = path;
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path).Where(l => l.Contains("=")))
                    _counters[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }

        public bool CounterExists(string name) => _counters.ContainsKey(name);

        public void AddCounter(string name, string value) => SetCounter(name, value);

        public void SetCounter(string name, string value)
        {
            _counters[name] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            File.WriteAllLines(_path, _counters.Select(c => c.Key + "=" + c.Value));
        }

        public T GetCounter<T>(string name) => Utils.Convert<T>(_counters[name], name);
    }

    /// <summary>One counter of a performance reply: its name and its value as sent.</summary>
    public class ResultCounter
    {
        public string Name { get; }
        public string Result { get; }

        public ResultCounter(string name, string result)
        {
            Name = name;
            Result = result;
        }
    }
}
