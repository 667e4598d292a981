// Stand-in for the game's HTTP server, on 127.0.0.1 (HttpListener, no packages). Two services:
// - Remote config, POST ConfigPath with form fields nVersion and nDevice (JsonDataScript): answers
//   {"jsonData":{"status":true,"result":SETTINGS}}, SETTINGS being the JSON object in the settings
//   file named at start (read again at each request, so an edit shows at the next launch).
// - Cloud profile, POST ProfilePath with a JSON object (LambdaScript.link_saveAll), answered as a
//   Lambda proxy answers: {"statusCode":200,"body":"<JSON text>"}. A post carrying Player1 /
//   Player2 is a save (saveAll): the profile is kept under its "did" and the body is
//   {"result":true,"saved":true}. A post with only {"did":...} is a lookup (getUser): the body is
//   {"result":true,"isPlayerPresent":true,"data":"<the saved profile as JSON text>"}, or
//   isPlayerPresent false for a did never saved. No did gives {"result":false}.
// Profiles are kept in memory and, when a profiles file is named at start, in that file too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;

namespace CarromServer
{
    public sealed class GameServer : IDisposable
    {
        public const string ConfigPath = "/api/v1/carrom/json/get";
        public const string ProfilePath = "/saveAll";

        static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        readonly HttpListener listener = new HttpListener();
        readonly string settingsFile, profilesFile;
        readonly Dictionary<string, JsonObject> profiles = new Dictionary<string, JsonObject>();
        public readonly int Port;
        public string Url => "http://127.0.0.1:" + Port;

        /// <summary>Listens on 127.0.0.1:port (port 0: a free one).</summary>
        public GameServer(int port, string settingsFile, string profilesFile = null)
        {
            this.settingsFile = settingsFile;
            this.profilesFile = profilesFile;
            if (profilesFile != null && File.Exists(profilesFile))
                foreach (var kv in JsonNode.Parse(File.ReadAllText(profilesFile)).AsObject())
                    profiles[kv.Key] = kv.Value.AsObject().DeepClone().AsObject();
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                int status = 200;
                string answer;
                try
                {
                    var request = context.Request;
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    if (request.HttpMethod != "POST") { status = 405; answer = "{\"error\":\"POST only\"}"; }
                    else if (request.Url.AbsolutePath == ConfigPath) answer = Config(body, ref status);
                    else if (request.Url.AbsolutePath == ProfilePath) answer = Profile(body);
                    else { status = 404; answer = "{\"error\":\"no such path\"}"; }
                    Console.WriteLine("server: " + request.HttpMethod + " " + request.Url.AbsolutePath + " " + body + " -> " + status + " " + answer);
                }
                catch (Exception e) { status = 500; answer = JsonSerializer.Serialize(new { error = e.Message }); }
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The remote config: the settings file's object, for a post that names nVersion and nDevice.</summary>
        string Config(string body, ref int status)
        {
            var form = HttpUtility.ParseQueryString(body);
            if (string.IsNullOrEmpty(form["nVersion"]) || string.IsNullOrEmpty(form["nDevice"]))
            {
                status = 400;
                return "{\"jsonData\":{\"status\":false,\"message\":\"nVersion and nDevice are required\"}}";
            }
            var settings = JsonNode.Parse(File.ReadAllText(settingsFile)).AsObject();
            return new JsonObject { ["jsonData"] = new JsonObject { ["status"] = true, ["result"] = settings } }.ToJsonString(Plain);
        }

        /// <summary>The cloud profile: a save (the post carries Player1 / Player2) or a lookup by did.</summary>
        string Profile(string body)
        {
            JsonObject post = null;
            try { post = JsonNode.Parse(body) as JsonObject; } catch (JsonException) { }
            string did = post?["did"]?.GetValueKind() == JsonValueKind.String ? (string)post["did"] : null;
            var answer = new JsonObject();
            if (string.IsNullOrEmpty(did))
                answer["result"] = false;
            else if (post.ContainsKey("Player1") || post.ContainsKey("Player2"))
            {
                lock (profiles)
                {
                    profiles[did] = post;
                    if (profilesFile != null)
                    {
                        var all = new JsonObject();
                        foreach (var kv in profiles) all[kv.Key] = kv.Value.DeepClone();
                        File.WriteAllText(profilesFile, all.ToJsonString(new JsonSerializerOptions(Plain) { WriteIndented = true }));
                    }
                }
                answer["result"] = true;
                answer["saved"] = true;
            }
            else
            {
                JsonObject saved;
                lock (profiles) profiles.TryGetValue(did, out saved);
                answer["result"] = true;
                answer["isPlayerPresent"] = saved != null;
                if (saved != null) answer["data"] = saved.ToJsonString(Plain);
            }
            return new JsonObject { ["statusCode"] = 200, ["body"] = answer.ToJsonString(Plain) }.ToJsonString(Plain);
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
