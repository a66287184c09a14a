// Stand-in for the Unity engine (WWW, WWWForm, AssetBundle, Hash128, Caching, UnityEngine.Networking),
// written from the game's calls. HTTP is real, through one shared HttpClient; a coroutine that yields a
// WWW (or a request's async operation) resumes in the first frame after the answer is in. An asset bundle's bytes are a ZIP archive: LoadAsset<TextAsset>(name) gives the entry
// whose file name (without extension, or exact) is `name`, null when there is none; other asset types
// give a blank placeholder of that type named `name`.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class HttpAnswer
    {
        public byte[] bytes = new byte[0];
        public string error;

        static readonly HttpClient client = new HttpClient();

        // GET when postData is null, otherwise POST of postData.
        public static Task<HttpAnswer> Send(string url, byte[] postData, Dictionary<string, string> headers)
        {
            return Task.Run(async () =>
            {
                HttpAnswer answer = new HttpAnswer();
                try
                {
                    HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                    if (postData != null) request.Content = new ByteArrayContent(postData);
                    if (headers != null)
                        foreach (KeyValuePair<string, string> h in headers)
                            if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                                request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (HttpResponseMessage response = await client.SendAsync(request))
                    {
                        answer.bytes = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) answer.error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    answer.error = e.GetBaseException().Message;
                }
                return answer;
            });
        }
    }

    public class WWW : CustomYieldInstruction
    {
        readonly Task<HttpAnswer> task;
        public string url { get; private set; }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            task = HttpAnswer.Send(url, postData, headers);
        }

        public bool isDone { get { return task.IsCompleted; } }
        public override bool keepWaiting { get { return !task.IsCompleted; } }
        /// <summary>
        /// Only 0 or 1 is ever reported, never a fraction in between, unlike Unity, which reports
        /// partial download progress.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? task.Result.error : null; } }
        public byte[] bytes { get { return isDone ? task.Result.bytes : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        AssetBundle bundle;
        public AssetBundle assetBundle { get { return bundle ?? (bundle = isDone && task.Result.error == null ? AssetBundle.LoadFromMemory(task.Result.bytes) : null); } }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
        // Downloads like a plain WWW (no cache is kept).
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
    }

    // A form without fields: only its headers are read.
    public class WWWForm
    {
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }

    public struct Hash128
    {
        readonly string text;
        Hash128(string text) { this.text = text; }
        /// <summary>
        /// The string is kept unchecked and ToString gives it back as given, whereas Unity's
        /// Hash128.Parse reads hex digits into a 128-bit value.
        /// </summary>
        public static Hash128 Parse(string hashString) { return new Hash128(hashString); }
        public override string ToString() { return text; }
    }

    public static class Caching
    {
        /// <summary>
        /// Always true here, while Unity's Caching.ready can be false until the cache system is
        /// ready.
        /// </summary>
        public static bool ready { get { return true; } }
        // No cache is kept, so nothing is ever cached.
        public static bool IsVersionCached(string url, Hash128 hash) { return false; }
    }

    public class AssetBundle : Object
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            AssetBundle bundle = new AssetBundle();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/")) continue;
                        using (Stream s = entry.Open())
                        using (MemoryStream m = new MemoryStream())
                        {
                            s.CopyTo(m);
                            bundle.entries[entry.Name] = m.ToArray();
                        }
                    }
            }
            catch (InvalidDataException e)
            {
                Debug.LogError("AssetBundle: not a ZIP archive: " + e.Message);
                return null;
            }
            return bundle;
        }

        byte[] Find(string name)
        {
            foreach (KeyValuePair<string, byte[]> e in entries)
                if (e.Key == name || Path.GetFileNameWithoutExtension(e.Key) == name) return e.Value;
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(TextAsset)); }
        public Object LoadAsset(string name, Type type)
        {
            if (type == typeof(TextAsset))
            {
                byte[] data = Find(name);
                return data == null ? null : new TextAsset(name, data);
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = EngineLoop.MakePlaceholder(name, true);
                return type == typeof(GameObject) ? (Object)prefab : prefab.GetComponent(type);
            }
            return EngineLoop.BlankAsset(type, name);
        }
        /// <summary>
        /// Does nothing here, whereas Unity frees the bundle and, when the argument is true, also
        /// the objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}

// Only named by `using` lines of the game; kept to a GET that a coroutine can wait on.
namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] bytes = new byte[0];
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequest request;
        public override bool isDone { get { return request.isDone; } }
    }

    public class UnityWebRequest
    {
        readonly string url;
        Task<HttpAnswer> task;
        public DownloadHandler downloadHandler = new DownloadHandler();

        UnityWebRequest(string url) { this.url = url; }
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            task = HttpAnswer.Send(url, null, null);
            return new UnityWebRequestAsyncOperation { request = this };
        }
        public bool isDone
        {
            get
            {
                if (task == null || !task.IsCompleted) return false;
                downloadHandler.bytes = task.Result.bytes;
                return true;
            }
        }
        public string error { get { return isDone ? task.Result.error : null; } }
    }
}
