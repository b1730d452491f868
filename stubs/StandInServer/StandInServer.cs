// Stand-in, on 127.0.0.1 only, for the outside servers the program reaches:
//  - the broker's v20-style REST API and pricing stream (/v3/..., see Broker.cs), with the signals of price-list accounts,
//  - the price-list service (/pricelist),
//  - the MetaTrader bridge on the local named pipe "selreria-pipe",
//  - the AI chat API (/v1/models, /v1/chat/completions; /api/... and /openai/... forms too),
//  - the update feed (/updates/{stable|beta|alpha}) with release notes (/releases/{version}/readme.md),
//  - the daily deal for unregistered copies (/v3/{accountId}).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaTec.StandIn
{
    public class StandInServer
    {
        readonly Broker broker = new Broker();
        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();
        readonly HashSet<string> aiKeys = new HashSet<string>();
        readonly Dictionary<string, string> channels = new Dictionary<string, string>();
        readonly Dictionary<string, Tuple<string, DateTime>> releases = new Dictionary<string, Tuple<string, DateTime>>();
        JObject deal;
        volatile bool running = true;
        NamedPipeServerStream pipe;
        int chats;

        public int Port { get; private set; }
        public string BaseUrl => "http://127.0.0.1:" + Port;

        public static StandInServer Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop();
            }
            var s = new StandInServer { Port = port };
            s.AddRelease("stable", "1.0.0", "# 1.0.0\n\n- First release.\n");
            s.AddRelease("beta", "1.1.0", "# 1.1.0 beta\n\n- Trade list grouping.\n- Faster price refresh.\n");
            s.AddRelease("alpha", "1.2.0", "# 1.2.0 alpha\n\n- AI toolkit window.\n");
            s.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            s.listener.Start();
            new Thread(s.Loop) { IsBackground = true }.Start();
            return s;
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); listener.Close(); } catch { }
            try { pipe?.Dispose(); } catch { }
        }

        // ---------- seeding for tests ----------
        public void AddAccount(string token, string accountId, decimal balance, string alias = null) => broker.AddAccount(token, accountId, balance, alias);
        public void SetPrice(string instrument, decimal bid, decimal ask) => broker.SetPrice(instrument, bid, ask);
        public bool MovePrices { get { lock (broker.Sync) return broker.MovePrices; } set { lock (broker.Sync) broker.MovePrices = value; } }
        public void SetMaintenance(bool on) { lock (broker.Sync) broker.Maintenance = on; }
        public decimal GetBalance(string accountId) { lock (broker.Sync) return broker.Accounts[accountId].Balance; }
        public void AddAiKey(string key) { lock (sync) aiKeys.Add(key); }
        public void AddRelease(string channel, string version, string notes)
        {
            lock (sync) { releases[version] = Tuple.Create(notes, DateTime.UtcNow); channels[channel] = version; }
        }
        // Overrides the deal computed for the day. The deal is an offer only: it carries no registration.
        public void SetDailyDeal(string code, decimal discountPercent, string shortDescription, DateTime? expiresUtc, bool active = true)
        {
            lock (sync) deal = new JObject { ["Code"] = code, ["DiscountPercent"] = discountPercent, ["ExpiresUtc"] = expiresUtc, ["ShortDescription"] = shortDescription, ["Description"] = shortDescription, ["Active"] = active };
        }

        // ---------- MetaTrader bridge ----------
        public void StartPipeBridge(string pipeName = "selreria-pipe")
        {
            new Thread(() =>
            {
                while (running)
                {
                    try
                    {
                        // Each client is answered on its own thread, so a slow client does not hold up the next.
                        var p = new NamedPipeServerStream(pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                        pipe = p;
                        p.WaitForConnection();
                        new Thread(() =>
                        {
                            using (p)
                            {
                                try
                                {
                                    string address = new StreamReader(p, Encoding.UTF8).ReadLine();
                                    var writer = new StreamWriter(p, new UTF8Encoding(false));
                                    writer.WriteLine(broker.BridgeAnswer(address).ToString(Formatting.None));
                                    writer.Flush();
                                }
                                catch (IOException) { }
                            }
                        }) { IsBackground = true }.Start();
                    }
                    catch (Exception) { if (running) Thread.Sleep(100); }
                }
            }) { IsBackground = true }.Start();
        }

        // ---------- HTTP ----------
        void Loop()
        {
            while (running)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { break; }
                new Thread(() => Serve(ctx)) { IsBackground = true }.Start();
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            try
            {
                string path = req.RawUrl.Split('?')[0];
                var seg = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
                string auth = req.Headers["Authorization"];
                string token = auth != null && auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : null;
                JObject body = null;
                if (req.HasEntityBody)
                {
                    string text = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        try { body = JObject.Parse(text); }
                        catch (JsonException) { Send(ctx, new JObject { ["_status"] = 400, ["errorMessage"] = "Invalid JSON body" }); return; }
                    }
                }
                string first = seg.Length > 0 ? seg[0] : "";
                if (first == "v3" && seg.Length == 2 && seg[1] != "accounts") Send(ctx, Deal(seg[1]));
                else if (first == "v3" && seg.Length == 5 && seg[1] == "accounts" && seg[3] == "pricing" && seg[4] == "stream") Stream(ctx, token, seg[2], req.QueryString["instruments"]);
                else if (first == "v3") Send(ctx, broker.Handle(req.HttpMethod, seg.Skip(1).ToArray(), req.QueryString, token, body));
                else if (first == "pricelist") Send(ctx, PriceList());
                else if (first == "v1" || first == "api" || first == "openai") Send(ctx, Ai(req.HttpMethod, seg, token, body));
                else if (first == "updates" && seg.Length == 2) Send(ctx, Update(seg[1]));
                else if (first == "releases" && seg.Length == 3 && seg[2] == "readme.md") Notes(ctx, seg[1]);
                else Send(ctx, new JObject { ["_status"] = 404, ["errorMessage"] = "Not found" });
            }
            catch (Exception ex)
            {
                try { Send(ctx, new JObject { ["_status"] = 500, ["errorMessage"] = ex.Message }); } catch { }
            }
        }

        static void Send(HttpListenerContext ctx, JToken body)
        {
            int status = 200;
            if (body is JObject o && o["_status"] != null) { status = (int)o["_status"]; o.Remove("_status"); }
            Write(ctx, status, "application/json", body.ToString(Formatting.None));
        }

        static void Write(HttpListenerContext ctx, int status, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        // Chunked NDJSON: a snapshot, then prices about every second and a heartbeat every 5 s, until the client leaves.
        void Stream(HttpListenerContext ctx, string token, string accountId, string list)
        {
            var err = broker.StreamStart(token, accountId, list, out var instrs);
            if (err != null) { Send(ctx, err); return; }
            var res = ctx.Response;
            res.StatusCode = 200; res.ContentType = "application/octet-stream"; res.SendChunked = true;
            var output = res.OutputStream;
            void Line(JObject j) { var b = Encoding.UTF8.GetBytes(j.ToString(Formatting.None) + "\n"); output.Write(b, 0, b.Length); output.Flush(); }
            try
            {
                DateTime beat = DateTime.UtcNow;
                while (running)
                {
                    foreach (var p in broker.StreamTick(instrs)) Line(p);
                    Thread.Sleep(1000);
                    if ((DateTime.UtcNow - beat).TotalSeconds >= 5) { beat = DateTime.UtcNow; Line(new JObject { ["type"] = "HEARTBEAT", ["time"] = Broker.Now() }); }
                }
            }
            catch (Exception) { }
            try { res.Abort(); } catch { }
        }

        // ---------- price list ----------
        JArray PriceList()
        {
            lock (broker.Sync)
            {
                broker.Tick();
                return new JArray(broker.Instruments.Values.Select(i => new JObject
                {
                    ["displayName"] = i.Display, ["precision"] = i.Precision, ["timestamp"] = Broker.Time(i.Time), ["type"] = "CURRENCY", ["ask"] = i.Ask, ["bid"] = i.Bid
                }));
            }
        }

        // ---------- AI chat ----------
        JObject Ai(string method, string[] seg, string token, JObject body)
        {
            lock (sync)
                if (token == null || !aiKeys.Contains(token))
                    return new JObject { ["_status"] = 401, ["error"] = new JObject { ["message"] = "Incorrect API key provided.", ["type"] = "invalid_request_error", ["code"] = "invalid_api_key" } };
            string last = seg[seg.Length - 1];
            // Always lists the one model standin-model, whatever the key, where the OpenAI API
            // lists the models the account may use.
            if (method == "GET" && last == "models")
                return new JObject { ["object"] = "list", ["data"] = new JArray(new JObject { ["id"] = "standin-model", ["object"] = "model", ["name"] = "Stand-in model", ["owned_by"] = "standin" }) };
            if (method != "POST" || last != "completions") return new JObject { ["_status"] = 404, ["error"] = new JObject { ["message"] = "Unknown path" } };
            if (!(body?["messages"] is JArray messages) || messages.Count == 0)
                return new JObject { ["_status"] = 400, ["error"] = new JObject { ["message"] = "'messages' is required", ["type"] = "invalid_request_error" } };
            string Text(JToken m) => m["content"] is JArray parts ? string.Join("\n", parts.Select(x => (string)x["text"]).Where(x => x != null)) : (string)m["content"] ?? "";
            var user = messages.LastOrDefault(m => (string)m["role"] == "user") ?? messages.Last();
            // No model answers here, unlike the OpenAI chat API: the reply is always Summarize's
            // fixed report on the last user message (or the last message when none has the user
            // role), so tests can match its text.
            string answer = Summarize(Text(user), messages.Count, messages.Where(m => (string)m["role"] == "system").Sum(m => Words(Text(m))));
            // Usage counts words split on whitespace, not tokens as in the OpenAI API; "Hello
            // there" with a two-word answer gives prompt 2, completion 2, total 4.
            int promptWords = messages.Sum(m => Words(Text(m))), answerWords = Words(answer);
            int n = Interlocked.Increment(ref chats);
            return new JObject
            {
                ["id"] = "chatcmpl-standin-" + n, ["object"] = "chat.completion", ["created"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), ["model"] = (string)body["model"] ?? "standin-model",
                ["choices"] = new JArray(new JObject { ["index"] = 0, ["message"] = new JObject { ["role"] = "assistant", ["content"] = answer }, ["finish_reason"] = "stop" }),
                ["usage"] = new JObject { ["prompt_tokens"] = promptWords, ["completion_tokens"] = answerWords, ["total_tokens"] = promptWords + answerWords }
            };
        }

        static int Words(string s) => Regex.Matches(s ?? "", @"\S+").Count;

        // Reads the prompt: counts its lines, the trade lines in it (a pair such as EUR/USD or EUR_USD) by pair, and the lines naming a side.
        static string Summarize(string text, int messageCount, int systemWords)
        {
            var lines = text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            var pair = new Regex(@"\b([A-Z]{3})[/_]([A-Z]{3})\b");
            var trades = lines.Where(l => pair.IsMatch(l)).ToList();
            var sb = new StringBuilder();
            sb.Append("Summary: ").Append(messageCount).Append(" message(s); the request has ").Append(lines.Count).Append(" line(s) and ").Append(Words(text)).Append(" word(s)");
            if (systemWords > 0) sb.Append(", under ").Append(systemWords).Append(" word(s) of instructions");
            sb.Append(". ");
            if (trades.Count == 0) return sb.Append("No trades were found in the text.").ToString();
            var byPair = trades.Select(l => { var m = pair.Match(l); return m.Groups[1].Value + "/" + m.Groups[2].Value; })
                .GroupBy(p => p).OrderByDescending(g => g.Count()).ThenBy(g => g.Key).Select(g => g.Key + " x" + g.Count());
            int buys = lines.Count(l => Regex.IsMatch(l, @"\b(buy|long)\b", RegexOptions.IgnoreCase));
            int sells = lines.Count(l => Regex.IsMatch(l, @"\b(sell|short)\b", RegexOptions.IgnoreCase));
            return sb.Append(trades.Count).Append(" trade line(s): ").Append(string.Join(", ", byPair)).Append("; ")
                .Append(buys).Append(" buy/long, ").Append(sells).Append(" sell/short.").ToString();
        }

        // ---------- updates ----------
        JObject Update(string channel)
        {
            lock (sync)
            {
                if (!channels.TryGetValue(channel, out var v)) return new JObject { ["_status"] = 404, ["errorMessage"] = "Unknown channel " + channel };
                var r = releases[v];
                return new JObject { ["Latest"] = v, ["Url"] = BaseUrl + "/releases/" + v, ["ReleasedDate"] = r.Item2, ["AboutMarkdown"] = r.Item1 };
            }
        }

        void Notes(HttpListenerContext ctx, string version)
        {
            Tuple<string, DateTime> r;
            lock (sync) releases.TryGetValue(version, out r);
            if (r == null) Write(ctx, 404, "text/plain", "Unknown version " + version);
            else Write(ctx, 200, "text/markdown; charset=utf-8", r.Item1);
        }

        // ---------- daily deal ----------
        JObject Deal(string accountId)
        {
            lock (sync)
            {
                if (deal != null) return (JObject)deal.DeepClone();
                var today = DateTime.UtcNow.Date;
                int pct = 10 + today.DayOfYear % 4 * 5;
                return new JObject
                {
                    ["Code"] = "DAY" + today.ToString("yyyyMMdd"), ["DiscountPercent"] = pct, ["ExpiresUtc"] = today.AddDays(1),
                    ["ShortDescription"] = "Today only: " + pct + "% off a licence", ["Description"] = "Register your copy today and save " + pct + "% on a licence. Offer ends at midnight UTC.",
                    ["Active"] = true
                };
            }
        }

        // ---------- program ----------
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var s = Start(port);
            s.AddAccount("standin-token", "101-001-0000001-001", 100000m, "Primary");
            s.AddAccount("standin-token", "101-001-0000001-002", 2500m, "Secondary");
            s.AddAiKey("standin-ai-key");
            s.StartPipeBridge();
            string b = s.BaseUrl;
            Console.WriteLine("export PELSATEC_SERVER_REST=" + b + "/v3/");
            Console.WriteLine("export PELSATEC_SERVER_STREAM=" + b + "/v3/");
            Console.WriteLine("export PELSATEC_SERVER_INSTRUMENTLISTSERVICE=" + b + "/pricelist");
            Console.WriteLine("export PELSATEC_SERVER_LIQUIDITYWEBSOCKETSERVER=127.0.0.1:" + s.Port);
            Console.WriteLine("export PELSATEC_URL_URLUPDATE=" + b + "/updates/stable");
            Console.WriteLine("export PELSATEC_URL_URLUPDATEBETA=" + b + "/updates/beta");
            Console.WriteLine("export PELSATEC_URL_URLUPDATEALPHA=" + b + "/updates/alpha");
            Console.WriteLine("# broker token: standin-token (accounts 101-001-0000001-001, 101-001-0000001-002)");
            Console.WriteLine("# AI endpoint: " + b + " key: standin-ai-key model: standin-model");
            Console.WriteLine("# pipe: selreria-pipe; ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
