// Stand-in of the game's login server and game server. Neither server is rebuilt: this one listens
// on 127.0.0.1 and answers from the data files beside it (server-data/ in the output), so the
// client computes what it shows from that input. Each answer is a file that can be read and changed:
//   login/<route>.json      the login server's JSON answer for GET /<route>?... (sub, pack4, login...)
//   login/accounts.json     the accounts the "login" route accepts; a wrong password gets
//                           login/login_failed.json
//   game/<user>/<actionId>.json  one account's own answer, where it differs (a new player's login)
//   game/<actionId>.json    the game server's answer to one action of a posted RequestData: a list
//                           of {"actionId", "type" (a message class), "data" (its fields)}; a bytes
//                           field holds base64 text or a nested {"type", "data"} message. An item
//                           with "for" answers only a request whose first number (the aLong of its
//                           CommonVector, e.g. the hero id of 204) is that value. An item of another
//                           action is pushed with the answer and kept: in the rest of that login's
//                           session it answers in place of the file's item of its action (and "for"),
//                           so a refreshed hero (204) shows the change that an upgrade pushed.
// The asset bundles that "pack4" lists are served from GET /bundles/<name>_version_<n> as a ZIP of
// the folder game-data/<name> (the stand-in AssetBundle reads that format).
// In the answers, {{host}} is this server's address, {{username}} the user of the session.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;
using melrano;

namespace StandIn
{
    public class StandInServers : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string serverData;
        private readonly string gameData;
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> registered = new Dictionary<string, string>();
        private readonly Dictionary<string, JsonNode> kept = new Dictionary<string, JsonNode>();
        private int nextSession = 1;

        /// <summary>Address of the login server, the value GGHttpRequest.SERVER_LOGIN takes.</summary>
        public string Address { get; }

        /// <param name="port">The port on 127.0.0.1; 0 takes a free one.</param>
        public StandInServers(int port = 0, string serverData = null, string gameData = null)
        {
            this.serverData = serverData ?? Path.Combine(AppContext.BaseDirectory, "server-data");
            this.gameData = gameData ?? Path.Combine(AppContext.BaseDirectory, "game-data");
            TcpListener probe = new TcpListener(IPAddress.Loopback, port);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Address);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    try { Answer(context); }
                    catch (Exception e) when (listener.IsListening)
                    {
                        Console.WriteLine("[stand-in server] " + e.Message);
                        context.Response.StatusCode = 500;
                    }
                    context.Response.Close();
                }
                // Stopped mid-request: the response went with the listener.
                catch (Exception) when (!listener.IsListening) { return; }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            byte[] body;
            if (path.StartsWith("bundles/"))
            {
                body = Bundle(path.Substring("bundles/".Length));
            }
            else if (context.Request.HttpMethod == "POST")
            {
                MemoryStream input = new MemoryStream();
                context.Request.InputStream.CopyTo(input);
                body = Game(input.ToArray());
            }
            else
            {
                string route = path.Substring(path.LastIndexOf('/') + 1);
                body = Encoding.UTF8.GetBytes(Login(route, context.Request.QueryString));
            }
            if (body == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private string ReadAnswer(string file, string username)
        {
            string fullPath = Path.Combine(serverData, file);
            if (!File.Exists(fullPath))
            {
                return null;
            }
            return File.ReadAllText(fullPath).Replace("{{host}}", Address).Replace("{{username}}", username ?? string.Empty);
        }

        private string Login(string route, System.Collections.Specialized.NameValueCollection query)
        {
            string username = query["username"];
            if (route == "login")
            {
                // A name registered in this run, else one of the accounts file.
                string password;
                if (!registered.TryGetValue(username ?? string.Empty, out password))
                {
                    JsonNode accounts = JsonNode.Parse(ReadAnswer("login/accounts.json", null));
                    password = (string)accounts.AsArray().FirstOrDefault(a => (string)a["username"] == username)?["password"];
                }
                if (password == null || password != query["password"])
                {
                    return ReadAnswer("login/login_failed.json", username);
                }
            }
            else if (route == "register")
            {
                registered[username] = query["password"];
            }
            else if (route == "loginInstant")
            {
                username = "guest" + query["udid"];
            }
            string answer = ReadAnswer("login/" + route + ".json", username);
            if (answer == null)
            {
                return "{\"status\":1,\"desc\":\"" + route + " is not answered by the stand-in server\"}";
            }
            if (answer.Contains("{{sessionId}}"))
            {
                string session = "session" + nextSession++;
                lock (sessions) sessions[session] = username;
                answer = answer.Replace("{{sessionId}}", session);
            }
            return answer;
        }

        private byte[] Game(byte[] request)
        {
            RequestData requestData = ProtoBuf.Serializer.Deserialize<RequestData>(new MemoryStream(request));
            string username;
            lock (sessions) sessions.TryGetValue(requestData.session ?? string.Empty, out username);
            ResponseData response = new ResponseData();
            List<melrano.Action> actions = new List<melrano.Action>(requestData.newAction);
            if (requestData.action != null)
            {
                actions.Add(requestData.action);
            }
            foreach (melrano.Action action in actions)
            {
                string answer = ReadAnswer("game/" + username + "/" + action.actionId + ".json", username) ?? ReadAnswer("game/" + action.actionId + ".json", username);
                if (answer == null)
                {
                    Console.WriteLine("[stand-in server] no answer file for action " + action.actionId);
                    continue;
                }
                foreach (JsonNode answered in JsonNode.Parse(answer).AsArray())
                {
                    JsonNode item = answered;
                    bool pushed = (int)item["actionId"] != action.actionId;
                    if (!pushed && item["for"] != null && (long)item["for"] != FirstNumber(action))
                    {
                        continue;
                    }
                    string key = requestData.session + "/" + item["actionId"] + "/" + item["for"];
                    lock (kept)
                    {
                        if (pushed) kept[key] = item;
                        else item = kept.GetValueOrDefault(key, item);
                    }
                    melrano.Action reply = new melrano.Action();
                    reply.actionId = (int)item["actionId"];
                    if (item["data"] != null)
                    {
                        reply.data = Message(item);
                    }
                    response.aAction.Add(reply);
                }
            }
            MemoryStream output = new MemoryStream();
            ProtoBuf.Serializer.Serialize(output, response);
            return output.ToArray();
        }

        /// <summary>The first number a request names (the first aLong of its CommonVector), or 0.</summary>
        private static long FirstNumber(melrano.Action action)
        {
            return ProtoBuf.Serializer.Deserialize<CommonVector>(new MemoryStream(action.data ?? new byte[0])).aLong.FirstOrDefault();
        }

        /// <summary>The protobuf bytes of {"type": a message class, "data": its fields}.</summary>
        private static byte[] Message(JsonNode item)
        {
            Type type = typeof(RequestData).Assembly.GetType((string)item["type"], true);
            object message = item["data"].Deserialize(type, JsonOptions);
            MemoryStream payload = new MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(payload, message);
            return payload.ToArray();
        }

        /// <summary>A bytes field is base64 text or, like an answer, a nested {"type", "data"} message.</summary>
        private class MessageBytes : JsonConverter<byte[]>
        {
            public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                return reader.TokenType == JsonTokenType.String ? reader.GetBytesFromBase64() : Message(JsonNode.Parse(ref reader));
            }

            public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
            {
                writer.WriteBase64StringValue(value);
            }
        }

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            Converters = { new MessageBytes() },
        };

        private byte[] Bundle(string file)
        {
            string name = file.Split(new[] { "_version_" }, StringSplitOptions.None)[0];
            string folder = Path.Combine(gameData, name);
            if (!Directory.Exists(folder))
            {
                return null;
            }
            MemoryStream zip = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                foreach (string entry in Directory.GetFiles(folder))
                {
                    archive.CreateEntryFromFile(entry, Path.GetFileName(entry));
                }
            }
            return zip.ToArray();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
