// Stands in for the Windows Phone runtime: the app's settings, kept in a file of its isolated storage.
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        const string File = "settings";
        static IsolatedStorageSettings applicationSettings;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                if (applicationSettings == null)
                {
                    applicationSettings = new IsolatedStorageSettings();
                    using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                        if (store.FileExists(File))
                            using (StreamReader reader = new StreamReader(store.OpenFile(File, FileMode.Open)))
                                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                                    applicationSettings.values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return applicationSettings;
            }
        }
        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }
        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }
        public void Add(string key, object value)
        {
            values.Add(key, value);
        }
        public void Save()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (StreamWriter writer = new StreamWriter(store.CreateFile(File)))
                foreach (KeyValuePair<string, object> pair in values)
                    writer.WriteLine(pair.Key + "=" + pair.Value);
        }
    }
}
