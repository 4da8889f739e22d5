// STAND-IN: the invoice-approval web service that 003_MiviMex calls (HTTP, JSON, Bearer API key).
// A small HTTP server on 127.0.0.1 that keeps what it receives per company (in memory and in
// <data>/state.json) and answers each request from that state. Its data folder holds keys.json
// ({"<api key>": "<company name>"}), optionally version.json ({"version": "1.2.3.4", "file": "<name>"})
// for the updater, and downloads/ with files it serves by name, also to requests sent to it as an
// HTTP proxy (the program's fixed vendor download URLs, through http_proxy).
// Approving is done on the real service's web pages; here it is the extra endpoint POST stub/approve
// {"loepnr", "status" (1 approved, 2 not approved, 3 removed from flow, 4 cancelled, 5 approved with
// comment), "comment", "modified": [{"account","project","profit_center","row_number","txt"}]}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApprovalService
{
    public class ApprovalServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string data;
        private readonly object sync = new object();
        private JObject state;

        public int Port { get; }

        public ApprovalServer(int port, string dataFolder)
        {
            data = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(Path.Combine(data, "uploads"));
            var file = Path.Combine(data, "state.json");
            state = System.IO.File.Exists(file) ? JObject.Parse(System.IO.File.ReadAllText(file)) : new JObject();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// What the service holds for the company of an API key (a copy).
        /// </summary>
        public JObject Company(string apiKey)
        {
            lock (sync) return (JObject)CompanyState(apiKey).DeepClone();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var head = ReadHead(stream);
                    var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    var first = lines[0].Split(' ');
                    var headers = lines.Skip(1).Where(l => l.Contains(":"))
                        .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLowerInvariant(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                    var body = new byte[headers.TryGetValue("content-length", out var len) ? int.Parse(len) : 0];
                    if (headers.TryGetValue("expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    for (int read = 0; read < body.Length;)
                        read += stream.Read(body, read, body.Length - read);
                    headers.TryGetValue("authorization", out var auth);
                    var reply = Handle(first[0], first[1], auth, body);
                    var status = reply.Item1 == 200 ? "200 OK" : reply.Item1 == 401 ? "401 Unauthorized" : reply.Item1 == 404 ? "404 Not Found" : reply.Item1 + " Error";
                    Write(stream, Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Type: {reply.Item3}\r\nContent-Length: {reply.Item2.Length}\r\nConnection: close\r\n\r\n"));
                    Write(stream, reply.Item2);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private static string ReadHead(Stream s)
        {
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = s.ReadByte();
                if (b < 0) throw new IOException("Connection closed");
                sb.Append((char)b);
            }
            return sb.ToString();
        }

        private static void Write(Stream s, byte[] bytes) => s.Write(bytes, 0, bytes.Length);

        private static Tuple<int, byte[], string> Json(int code, object o) =>
            Tuple.Create(code, Encoding.UTF8.GetBytes(o is JToken t ? t.ToString(Formatting.None) : JsonConvert.SerializeObject(o)), "application/json; charset=utf-8");

        private static Tuple<int, byte[], string> Text(int code, string text) =>
            Tuple.Create(code, Encoding.UTF8.GetBytes(text), "text/plain; charset=utf-8");

        private Tuple<int, byte[], string> Download(string name)
        {
            var path = Path.Combine(data, "downloads", Path.GetFileName(name ?? ""));
            return System.IO.File.Exists(path) ? Tuple.Create(200, System.IO.File.ReadAllBytes(path), "application/octet-stream") : Text(404, "Not found");
        }

        private Tuple<int, byte[], string> Handle(string method, string target, string auth, byte[] body)
        {
            if (target.StartsWith("http://") || target.StartsWith("https://"))
            {
                var uri = new Uri(target);
                if (!uri.IsLoopback)
                    return Download(uri.Segments.Last());
                target = uri.PathAndQuery;
            }
            var path = target.Split('?')[0].Trim('/');
            if (method == "GET" && path.StartsWith("downloads/"))
                return Download(path.Substring(10));
            if (method == "PUT" && path.StartsWith("upload/"))
            {
                System.IO.File.WriteAllBytes(Path.Combine(data, "uploads", Path.GetFileName(path.Substring(7))), body);
                return Text(200, "");
            }

            var keys = JObject.Parse(System.IO.File.ReadAllText(Path.Combine(data, "keys.json")));
            var key = auth != null && auth.StartsWith("Bearer ") ? auth.Substring(7).Trim() : null;
            if (key == null || keys[key] == null)
                return Text(401, "Unauthorized");

            JToken req;
            try
            {
                req = body.Length > 0 ? JToken.Parse(Encoding.UTF8.GetString(body)) : new JObject();
            }
            catch (JsonException)
            {
                return Text(400, "Felaktig JSON");
            }

            lock (sync)
            {
                var company = CompanyState(key);
                try
                {
                    var reply = Route(method, path, (string)keys[key], company, req);
                    System.IO.File.WriteAllText(Path.Combine(data, "state.json"), state.ToString());
                    return reply;
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is NullReferenceException || ex is FormatException || ex is ArgumentException || ex is InvalidOperationException)
                {
                    return Text(400, "Felaktig begäran: " + ex.Message);
                }
            }
        }

        private JObject CompanyState(string key)
        {
            if (!(state[key] is JObject c))
                state[key] = c = new JObject();
            foreach (var part in new[] { "accounts", "bookingYears", "profitCentres", "projects", "certifiers", "suppliers", "invoices" })
                if (c[part] == null) c[part] = new JObject();
            return c;
        }

        private static JArray Rows(JToken req) => (JArray)req["data"] ?? throw new ArgumentException("data saknas");

        private Tuple<int, byte[], string> Route(string method, string path, string name, JObject c, JToken req)
        {
            var invoices = (JObject)c["invoices"];
            switch (method + " " + path)
            {
                case "POST api/getCompany":
                    return Json(200, new { data = new[] { name } });
                case "POST api/accounts":
                    return Store(c, "accounts", Rows(req), r => (string)r["account"]);
                case "POST api/booking-year":
                    return Store(c, "bookingYears", Rows(req), r => (string)r["year"]);
                case "POST api/profit-center":
                    return Store(c, "profitCentres", Rows(req), r => string.IsNullOrEmpty((string)r["profit_center"]) ? null : (string)r["booking_year"] + "/" + (string)r["profit_center"]);
                case "POST api/suppliers":
                    var suppliers = Rows(req);
                    Store(c, "suppliers", suppliers, r => (string)r["id"]);
                    return Json(200, new { status = "success", Summary = "Number of rows: " + suppliers.Count });
                case "POST api/projects":
                    var projects = Rows(req);
                    foreach (var r in projects) c["projects"][(string)r["projekt"]] = r;
                    return Json(200, new { data = projects.Select(r => (string)r["projekt"]).Distinct().Select(p => new { project = p, result = 1, resultText = "OK", tag = (string)null }) });
                case "POST api/certifiers":
                    return Json(200, new
                    {
                        data = Rows(req).Select(r =>
                        {
                            var tag = (string)r["tag"];
                            bool known = c["certifiers"][tag] != null;
                            c["certifiers"][tag] = r["attest"];
                            return new { tag, attest = (string)r["attest"], result = known ? 2 : 1, resultext = known ? "Upplagd sedan tidigare" : "Upplagd" };
                        }).ToList()
                    });
                case "POST api/invoices":
                    return Json(200, new
                    {
                        data = Rows(req).Select(inv =>
                        {
                            var loepnr = int.Parse((string)inv["data"][0]["loepnr"]);
                            var known = (JObject)invoices[loepnr.ToString()];
                            if (known != null && (int)known["status"] != 3 && (int)known["status"] != 4)
                                return new { loepnr, result = 10001, resultext = "Fakturan finns redan i attestflödet", tag = loepnr.ToString() };
                            invoices[loepnr.ToString()] = new JObject { ["invoice"] = inv, ["status"] = 2, ["comment"] = null, ["modified"] = new JArray(), ["attachments"] = new JArray() };
                            return new { loepnr, result = 1, resultext = "OK", tag = loepnr.ToString() };
                        }).ToList()
                    });
                case "POST api/getCertified":
                    return Json(200, new JObject
                    {
                        ["data"] = new JArray(Rows(req).Select(r => invoices[(string)r["loepnr"]] is JObject inv ? new JObject
                        {
                            ["loepnr"] = (int)r["loepnr"],
                            ["status"] = inv["status"],
                            ["statustext"] = StatusText((int)inv["status"]),
                            ["tag"] = null,
                            ["importdata"] = new JObject { ["loepnr"] = 0, ["kommentar"] = inv["comment"], ["tag"] = null },
                            ["modified"] = inv["modified"]
                        } : null).Where(x => x != null))
                    });
                case "POST stub/approve":
                    if (!(invoices[(string)req["loepnr"]] is JObject approved))
                        return Text(404, "Okänd faktura");
                    approved["status"] = (int)req["status"];
                    approved["comment"] = req["comment"];
                    approved["modified"] = req["modified"] ?? new JArray();
                    return Json(200, approved);
                case "POST api/get-signed-upload-url":
                    return Json(200, ((JArray)req).Select(r =>
                    {
                        var uuid = Guid.NewGuid().ToString();
                        state["uploads"] = state["uploads"] ?? new JObject();
                        state["uploads"][uuid] = r;
                        return new JObject { ["fileName"] = r["fileName"], ["uuid"] = uuid, ["url"] = $"http://127.0.0.1:{Port}/upload/{uuid}", ["type"] = r["type"], ["loepnr"] = r["loepnr"] };
                    }).ToList());
                case "POST api/attach-signed-upload-to-invoice":
                    return Json(200, new
                    {
                        data = ((JArray)req).Select(card =>
                        {
                            var uuid = (string)card["uuid"];
                            var inv = invoices[(string)card["loepnr"]] as JObject;
                            bool ok = inv != null && System.IO.File.Exists(Path.Combine(data, "uploads", Path.GetFileName(uuid)));
                            if (ok)
                                ((JArray)inv["attachments"]).Add(new JObject { ["fileName"] = card["fileName"], ["type"] = card["type"], ["uuid"] = uuid });
                            return new { loepnr = (int)card["loepnr"], typ = (int)card["type"], result = ok ? 1 : 10001, resulttext = ok ? "OK" : "Kunde inte ta emot bilaga", filnamn = (string)card["fileName"], tag = uuid };
                        }).ToList()
                    });
                case "PUT api/client-version":
                    c["clientVersion"] = req["sync_version"];
                    return Json(200, new { status = "success" });
                case "GET api/latest-client-version":
                    var versionFile = Path.Combine(data, "version.json");
                    if (!System.IO.File.Exists(versionFile))
                        return Text(404, "Ingen version");
                    var version = JObject.Parse(System.IO.File.ReadAllText(versionFile));
                    return Json(200, new { version = (string)version["version"], downloadUrl = $"http://127.0.0.1:{Port}/downloads/{(string)version["file"]}" });
                default:
                    return Text(404, "Okänd adress");
            }
        }

        private static Tuple<int, byte[], string> Store(JObject c, string part, JArray rows, Func<JToken, string> key)
        {
            var keyed = rows.Select(r => Tuple.Create(key(r), r)).ToList();
            if (keyed.Any(x => string.IsNullOrEmpty(x.Item1)))
                throw new ArgumentException("nyckel saknas");
            foreach (var x in keyed)
                c[part][x.Item1] = x.Item2;
            return Json(200, new { status = "success" });
        }

        private static string StatusText(int status)
        {
            switch (status)
            {
                case 1: return "Attesterad";
                case 2: return "Inte attesterad";
                case 3: return "Borttagen från flöde";
                case 4: return "Makulerad";
                default: return "Attesterad med kommentar";
            }
        }
    }
}
