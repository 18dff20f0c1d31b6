// Stand-in for the game's HTTP server: an HttpListener on 127.0.0.1 that answers redPack.htm, commonTool.htm and logUpload.htm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace RedPacketServer
{
    public static class Program
    {
        // The port of ServerBaseURL in src/Assets/Resources/Configs/AppInfoConfig.json.
        private const int Port = 8765;

        // Usage: RedPacketServer [--data DIR]
        public static void Main(string[] args)
        {
            string dataDir = args.Length >= 2 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "RedPacketServer");

            var store = new Store(dataDir);
            var server = new Server(store, dataDir);
            var listener = new HttpListener();
            string prefix = "http://127.0.0.1:" + Port + "/";
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("RedPacketServer listening on " + prefix + " data " + dataDir);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    server.Handle(context);
                }
                catch (Exception e)
                {
                    // The client went away, or the listener already answered (411 for a POST without a length).
                    Console.WriteLine("request dropped: " + e.Message);
                }
            }
        }
    }

    // Routes a request by the last path segment and the `action` query parameter; one request at a time.
    public sealed class Server
    {
        // The signing keys of the client (RedPacketManager.CGBase and com.bribevex.Common.CGBase).
        private const string RedPackKey = "YOUR_SIGN_KEY";
        private const string CommonToolKey = "YOUR_MD5_KEY";

        private readonly Store _store;
        private readonly string _logDir;

        public Server(Store store, string dataDir)
        {
            _store = store;
            _logDir = Path.Combine(dataDir, "logs");
        }

        public void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            int status = 200;
            string answer;
            try
            {
                byte[] body;
                using (var memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }
                string page = request.Url.Segments[request.Url.Segments.Length - 1];
                string action = request.QueryString["action"];
                if (page == "redPack.htm" && request.HttpMethod == "POST")
                {
                    answer = RedPack(action, JsonDocument.Parse(body).RootElement, out status);
                }
                else if (page == "commonTool.htm" && request.HttpMethod == "POST")
                {
                    answer = CommonTool(action, JsonDocument.Parse(body).RootElement, out status);
                }
                else if (page == "logUpload.htm" && request.HttpMethod == "POST")
                {
                    answer = LogUpload(request.ContentType, body, out status);
                }
                else
                {
                    status = 404;
                    answer = "no such page";
                }
            }
            catch (JsonException e)
            {
                status = 400;
                answer = "bad json: " + e.Message;
            }
            catch (Exception e)
            {
                status = 500;
                answer = e.GetType().Name + ": " + e.Message;
            }
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + status + " " + answer);
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // The red packets: an HTTP error on a bad sign or an unknown action (the client then shows "网络连接失败!").
        private string RedPack(string action, JsonElement json, out int status)
        {
            status = 200;
            string id = Text(json, "id");
            string gamePackage = Text(json, "gamePackage");
            string timestamp = Number(json, "timestamp");
            string source;
            switch (action)
            {
                case "redPackRand":
                    source = gamePackage + id + Text(json, "redPackStrategy") + timestamp;
                    break;
                case "redPackDraw":
                    source = Text(json, "alipayAccount") + Number(json, "amount") + gamePackage + id + Text(json, "mobilePhone")
                        + Text(json, "realName") + timestamp;
                    break;
                case "redPackInfo":
                case "redPackGain":
                case "redPackDrawRecord":
                    source = gamePackage + id + timestamp;
                    break;
                default:
                    status = 404;
                    return "unknown action " + action;
            }
            if (Md5(source + RedPackKey) != Text(json, "sign") || id == "")
            {
                status = 403;
                return "bad sign";
            }

            Player player = _store.GetOrCreate(id);
            object result;
            switch (action)
            {
                case "redPackInfo":
                    result = new { id = player.Id, redPackExist = player.Pending, redPackTotal = player.Balance };
                    break;
                case "redPackRand":
                    // A disguised package name (review build) never gets packets.
                    bool exist = _store.Rand(player, Text(json, "redPackStrategy") == gamePackage);
                    result = new { redPackExist = exist };
                    break;
                case "redPackGain":
                    int amount = _store.Gain(player);
                    result = new { redPackExist = player.Pending, redPackTotal = player.Balance, amount = amount };
                    break;
                case "redPackDraw":
                    DrawRecord record = _store.Draw(player, NumberValue(json, "amount"), Text(json, "alipayAccount"),
                        Text(json, "realName"), Text(json, "mobilePhone"));
                    result = new { success = record != null, orderId = record == null ? "" : record.OrderId, redPackTotal = player.Balance };
                    break;
                default:
                    DrawRecord last = player.Draws.Count == 0 ? null : player.Draws[player.Draws.Count - 1];
                    result = last == null
                        ? (object)new { recordExist = false }
                        : new { recordExist = true, createTime = last.CreateTime, amount = last.Amount, orderId = last.OrderId,
                            completed = _store.IsCompleted(last) };
                    break;
            }
            return JsonSerializer.Serialize(result);
        }

        // The phone activity: errors go back as errorCode (1 bad sign, 2 unknown player, 3 signed today, 4 no draws left).
        private string CommonTool(string action, JsonElement json, out int status)
        {
            status = 200;
            if (action != "PHONE_INIT" && action != "PHONE_SIGN" && action != "PHONE_DRAW")
            {
                status = 404;
                return "unknown action " + action;
            }
            string redPackId = Text(json, "redPackId");
            string source = Text(json, "gamePackage") + Number(json, "level") + redPackId + Number(json, "timestamp");
            if (Md5(source + CommonToolKey) != Text(json, "sign"))
            {
                return JsonSerializer.Serialize(new { errorCode = 1 });
            }
            Player player = _store.Find(redPackId);
            if (player == null)
            {
                return JsonSerializer.Serialize(new { errorCode = 2 });
            }
            object result;
            if (action == "PHONE_INIT")
            {
                _store.RollDay(player);
                result = new { errorCode = 0, playerId = player.Number, signDay = player.SignDay, signMs = player.SignMs,
                    drawCount = player.DrawCount, redPackChip = player.RedPackChip, phoneChip = player.PhoneChip,
                    serverTime = Store.Now() };
            }
            else if (action == "PHONE_SIGN")
            {
                int reward = _store.Sign(player);
                result = reward < 0
                    ? (object)new { errorCode = 3 }
                    : new { errorCode = 0, playerId = player.Number, rewardNum = reward, signDay = player.SignDay, signMs = player.SignMs };
            }
            else
            {
                int pos = _store.PhoneDraw(player);
                result = pos < 0
                    ? (object)new { errorCode = 4 }
                    : new { errorCode = 0, playerId = player.Number, rewardType = Store.DrawSlots[pos].Type,
                        rewardNum = Store.DrawSlots[pos].Num, pos = pos };
            }
            return JsonSerializer.Serialize(result);
        }

        // HttpManager's multipart form: platform, version, udid, user, file; the file is kept under DIR/logs/<udid>/.
        private string LogUpload(string contentType, byte[] body, out int status)
        {
            Dictionary<string, Multipart.Part> parts = Multipart.Parse(contentType, body);
            Multipart.Part file;
            if (parts == null || !parts.TryGetValue("file", out file) || string.IsNullOrEmpty(file.FileName))
            {
                status = 400;
                return "no file";
            }
            status = 200;
            Multipart.Part udid;
            string folder = parts.TryGetValue("udid", out udid) ? SafeName(Encoding.UTF8.GetString(udid.Data)) : "";
            string dir = Path.Combine(_logDir, folder == "" ? "unknown" : folder);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, SafeName(file.FileName)), file.Data);
            return JsonSerializer.Serialize(new { success = true, size = file.Data.Length });
        }

        private static string SafeName(string name)
        {
            name = Path.GetFileName(name);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name == "." || name == ".." ? "_" : name;
        }

        // A string field as the client concatenates it: a missing or null field is "".
        private static string Text(JsonElement json, string name)
        {
            JsonElement value;
            if (!json.TryGetProperty(name, out value) || value.ValueKind != JsonValueKind.String)
            {
                return "";
            }
            return value.GetString();
        }

        // A whole-number field as its digits (the client signs long/int with ToString()); "" when missing.
        private static string Number(JsonElement json, string name)
        {
            JsonElement value;
            long number;
            return json.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.Number && value.TryGetInt64(out number)
                ? number.ToString() : "";
        }

        private static long NumberValue(JsonElement json, string name)
        {
            long number;
            return long.TryParse(Number(json, name), out number) ? number : 0;
        }

        private static string Md5(string text)
        {
            byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }
    }
}
