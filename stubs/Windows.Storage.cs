// Zastępstwo (stub) Windows.Storage z Windows 8: ustawienia roamingu trzymane w pamięci procesu,
// folder lokalny aplikacji to LocalState w folderze programu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Windows.Storage
{
    public enum ApplicationDataCreateDisposition { Always }

    // jak w Windows: odczyt brakującego klucza daje null
    public class ApplicationDataContainerSettings : Dictionary<string, object>
    {
        public new object this[string key]
        {
            get { object wartosc; return TryGetValue(key, out wartosc) ? wartosc : null; }
            set { base[key] = value; }
        }
    }

    public sealed class ApplicationDataCompositeValue : ApplicationDataContainerSettings { }

    public sealed class ApplicationDataContainer
    {
        private readonly Dictionary<string, ApplicationDataContainer> kontenery = new Dictionary<string, ApplicationDataContainer>();

        public ApplicationDataContainerSettings Values { get; } = new ApplicationDataContainerSettings();

        public IReadOnlyDictionary<string, ApplicationDataContainer> Containers { get { return kontenery; } }

        public ApplicationDataContainer CreateContainer(string name, ApplicationDataCreateDisposition disposition)
        {
            if (!kontenery.ContainsKey(name))
                kontenery[name] = new ApplicationDataContainer();
            return kontenery[name];
        }
    }

    public sealed class StorageFolder
    {
        public string Path { get; internal set; }
    }

    public sealed class StorageFile
    {
        public string Path { get; private set; }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }

        /// <summary>
        /// The file is not checked, so a missing path still yields a StorageFile and the failure
        /// comes only when its bytes are read. Windows fails here with FileNotFoundException.
        /// </summary>
        public static Task<StorageFile> GetFileFromPathAsync(string path)
        {
            return Task.FromResult(new StorageFile { Path = System.IO.Path.GetFullPath(path) });
        }
    }

    public sealed class ApplicationData
    {
        private StorageFolder folderLokalny;

        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer RoamingSettings { get; } = new ApplicationDataContainer();

        public StorageFolder LocalFolder
        {
            get
            {
                if (folderLokalny == null)
                    folderLokalny = new StorageFolder { Path = Directory.CreateDirectory(System.IO.Path.Combine(AppContext.BaseDirectory, "LocalState")).FullName };
                return folderLokalny;
            }
        }
    }
}
