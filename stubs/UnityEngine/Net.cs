// Stand-in for Unity's networking (WWW, WWWForm, the UnityEngine.Networking namespace,
// CustomYieldInstruction) and for AndroidJavaClass / AndroidJavaObject.
// Requests are real HTTP requests (HttpClient, 5 s timeout, no proxy, no redirects), started
// at once and finished on a worker thread; `isDone` turns true when they are over. A coroutine
// that yields a WWW resumes at its next step, the frame waiting for the answer (game time stands still). The environment variable CARROM_HOSTS maps a host
// the scripts name to an address of this machine, e.g.
//   CARROM_HOSTS="carrom-api.example=127.0.0.1:5055,other.host=http://127.0.0.1:5056"
// Only this machine is ever asked: without a mapping, a request to the scripts' hosts fails: `error` is set,
// `text` is "", and the script's own error path runs.
// Application.internetReachability reports a local network (ReachableViaLocalAreaNetwork).
// Android: there is no device here. CallStatic<string> answers "" (never null, never what an
// anti-tamper check expects), GetStatic gives a new AndroidJavaObject, Call does nothing.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>A coroutine that yields this waits while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : System.Collections.IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>One HTTP exchange, run on a worker thread.</summary>
    internal sealed class HttpExchange
    {
        static readonly HttpClient client = new HttpClient(
            new HttpClientHandler { AllowAutoRedirect = false, UseProxy = false })
        { Timeout = TimeSpan.FromSeconds(5) };

        volatile bool done;
        public bool isDone => done;
        public long responseCode;
        public byte[] body = Array.Empty<byte>();
        public string error;
        public bool protocolError;

        readonly Task task;
        public HttpExchange(string url, string method, byte[] data, string contentType) =>
            task = Task.Run(() => Run(url, method, data, contentType));
        /// <summary>Game time stands still while a request is out: the frame waits for its answer.</summary>
        public void Wait() => task.Wait(TimeSpan.FromSeconds(6));

        /// <summary>The URL with its host replaced as CARROM_HOSTS says, or null if malformed.</summary>
        public static string Map(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
                return null;
            foreach (var entry in (Environment.GetEnvironmentVariable("CARROM_HOSTS") ?? "").Split(','))
            {
                var kv = entry.Split('=', 2);
                if (kv.Length != 2 || !string.Equals(kv[0].Trim(), uri.Host, StringComparison.OrdinalIgnoreCase)) continue;
                var target = kv[1].Trim();
                var to = new Uri(target.Contains("://") ? target : uri.Scheme + "://" + target);
                return new UriBuilder(uri) { Scheme = to.Scheme, Host = to.Host, Port = to.Port }.Uri.AbsoluteUri;
            }
            return uri.IsLoopback ? uri.AbsoluteUri : "";
        }

        async Task Run(string url, string method, byte[] data, string contentType)
        {
            try
            {
                var mapped = Map(url);
                if (mapped == null) { error = "Malformed URL"; return; }
                if (mapped == "") { error = "Cannot resolve destination host"; return; }
                var request = new HttpRequestMessage(new HttpMethod(method), mapped);
                if (data != null)
                {
                    request.Content = new ByteArrayContent(data);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
                using var response = await client.SendAsync(request);
                responseCode = (long)response.StatusCode;
                body = await response.Content.ReadAsByteArrayAsync();
                if (responseCode >= 400)
                {
                    protocolError = true;
                    error = responseCode + " " + response.ReasonPhrase;
                }
            }
            catch (TaskCanceledException) { error = "Request timeout"; }
            catch (HttpRequestException e) when (e.InnerException is SocketException s && s.SocketErrorCode == SocketError.HostNotFound)
            { error = "Cannot resolve destination host"; }
            catch (Exception) { error = "Cannot connect to destination host"; }
            finally { done = true; }
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static partial class Application
    {
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();
        public void AddField(string fieldName, string value)
        {
            if (fields.Length > 0) fields.Append('&');
            fields.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
        }
        public byte[] data => Encoding.UTF8.GetBytes(fields.ToString());
    }

    public class WWW : CustomYieldInstruction
    {
        const string FormType = "application/x-www-form-urlencoded";
        readonly HttpExchange exchange;
        public readonly string url;

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, WWWForm form) : this(url, form.data) { }
        public WWW(string url, byte[] postData)
        {
            this.url = url;
            exchange = new HttpExchange(url, postData == null ? "GET" : "POST", postData, FormType);
        }

        public bool isDone => exchange.isDone;
        public override bool keepWaiting { get { exchange.Wait(); return false; } }
        /// <summary>Null when the request succeeded.</summary>
        public string error => isDone ? exchange.error : null;
        public byte[] bytes => isDone ? exchange.body : Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(bytes);
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) => Answer<T>();
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) => Answer<T>();
        public T GetStatic<T>(string fieldName) => Answer<T>();
        public void Dispose() { }

        static T Answer<T>()
        {
            if (typeof(T) == typeof(string)) return (T)(object)"";
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("java.lang.Object");
            return default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Networking
{
    /// <summary>No script sends one; it is here so that `using UnityEngine.Networking;` compiles
    /// (the scripts' requests are WWW).</summary>
    public class UnityWebRequest { }
}
