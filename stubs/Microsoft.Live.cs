// Zastępstwo (stub) Live Connect (Microsoft.Live) z Windows 8: bez logowania, new LiveConnectClient()
// to SkyDrive zalogowanego użytkownika, trzymany w pamięci procesu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;

namespace Microsoft.Live
{
    /// <summary>
    /// Only Overwrite exists here, while the Live SDK enum also offers DoNotOverwrite and Rename.
    /// </summary>
    public enum OverwriteOption { Overwrite }

    public class LiveConnectException : Exception
    {
        public LiveConnectException(string message) : base(message) { }
    }

    public sealed class LiveOperationResult
    {
        internal LiveOperationResult(IDictionary<string, object> result) { Result = result; }
        public IDictionary<string, object> Result { get; private set; }
    }

    public sealed class LiveConnectClient
    {
        // obiekty na SkyDrive: id -> bajty pliku albo pola wydarzenia
        internal static readonly Dictionary<string, object> Obiekty = new Dictionary<string, object>();
        private static readonly Dictionary<string, string> idPlikow = new Dictionary<string, string>();
        private static int licznik;

        public Task<LiveOperationResult> BackgroundUploadAsync(string path, string fileName, StorageFile inputFile, OverwriteOption option)
        {
            string id;
            if (!idPlikow.TryGetValue(path + fileName, out id) || !Obiekty.ContainsKey(id))
                id = idPlikow[path + fileName] = "file." + ++licznik;
            Obiekty[id] = File.ReadAllBytes(inputFile.Path);
            return Task.FromResult(new LiveOperationResult(new Dictionary<string, object> { { "id", id } }));
        }

        /// <summary>
        /// The path is ignored, so every post becomes a new stored event. Live Connect instead
        /// creates the object under the folder or calendar that the path names.
        /// </summary>
        public Task<LiveOperationResult> PostAsync(string path, IDictionary<string, object> body)
        {
            string id = "event." + ++licznik;
            Obiekty[id] = new Dictionary<string, object>(body);
            Dictionary<string, object> wynik = new Dictionary<string, object>(body);
            wynik["id"] = id;
            return Task.FromResult(new LiveOperationResult(wynik));
        }

        public Task<LiveOperationResult> DeleteAsync(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Ścieżka nie może być pusta.", "path");
            if (!Obiekty.Remove(path))
                throw new LiveConnectException("Nie znaleziono obiektu " + path + ".");
            return Task.FromResult(new LiveOperationResult(new Dictionary<string, object>()));
        }
    }
}
