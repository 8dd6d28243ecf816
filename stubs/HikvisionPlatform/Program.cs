// A plain stand-in for the Hikvision video platform's HTTP API gateway: not the platform itself.
// It serves only the paths that VELDAREN.OBDELIA.Hikvision's Function calls, over HTTPS on
// 127.0.0.1:4443 with a self-signed certificate made at start. Its answers are computed from the
// JSON data file named as its argument (platform.sample.json beside it is one) and from what the
// requests set, which is kept in memory only.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

JsonObject data = JsonNode.Parse(File.ReadAllText(args[0])).AsObject();
string appKey = (string)data["appKey"], appSecret = (string)data["appSecret"];
List<JsonNode> regions = data["regions"].AsArray().ToList();
List<JsonNode> cameras = data["cameras"].AsArray().ToList();
List<JsonNode> alarmOuts = data["alarmOuts"].AsArray().ToList();
Dictionary<string, int> alarmOutStatus = new();
Dictionary<string, SortedDictionary<int, string>> presets = new();
SortedDictionary<int, string> subscriptions = new();
string[] ptzCommands = { "LEFT", "RIGHT", "UP", "DOWN", "ZOOM_IN", "ZOOM_OUT", "FOCUS_NEAR", "FOCUS_FAR", "IRIS_OPEN", "IRIS_CLOSE", "GOTO_PRESET", "LEFT_UP", "LEFT_DOWN", "RIGHT_UP", "RIGHT_DOWN" };
string[] protocols = { "rtsp", "rtmp", "hls", "hik", "ws", "ysproto" };
Dictionary<string, string> messages = new()
{
    ["0"] = "success",
    ["0x02401001"] = "APPKey not found",
    ["0x02401003"] = "signature mismatch",
    ["0x00072001"] = "required parameter empty",
    ["0x00072002"] = "parameter out of range",
    ["0x00072202"] = "resource not found",
};

var builder = WebApplication.CreateSlimBuilder();
builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 4443, o => o.UseHttps(CreateCertificate())));
var app = builder.Build();
app.Run(async context =>
{
    string body = await new StreamReader(context.Request.Body).ReadToEndAsync();
    JsonObject answer;
    lock (data)
    {
        answer = Handle(context.Request.Path.Value, context.Request.Headers, string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject());
    }
    if (answer == null)
    {
        context.Response.StatusCode = 404;
        return;
    }
    context.Response.ContentType = "application/json;charset=UTF-8";
    await context.Response.WriteAsync(answer.ToJsonString());
});
app.Run();

JsonObject Answer(string code, JsonNode result = null) => new() { ["code"] = code, ["msg"] = messages[code], ["data"] = result };

JsonObject Page(IEnumerable<JsonNode> items, JsonObject request)
{
    int pageNo = (int?)request["pageNo"] ?? 1, pageSize = (int?)request["pageSize"] ?? 20;
    List<JsonNode> all = items.ToList();
    return new JsonObject
    {
        ["total"] = all.Count,
        ["pageNo"] = pageNo,
        ["pageSize"] = pageSize,
        ["totalPage"] = (all.Count + pageSize - 1) / pageSize,
        ["list"] = new JsonArray(all.Skip((pageNo - 1) * pageSize).Take(pageSize).Select(x => x.DeepClone()).ToArray()),
    };
}

JsonNode Camera(JsonObject request) => cameras.FirstOrDefault(c => (string)c["cameraIndexCode"] == (string)request["cameraIndexCode"]);

string Region(JsonNode camera, string field) => (string)regions.First(r => (string)r["indexCode"] == (string)camera["regionIndexCode"])[field];

JsonObject Handle(string path, IHeaderDictionary headers, JsonObject request)
{
    if (headers["x-ca-key"] != appKey)
    {
        return Answer("0x02401001");
    }
    StringBuilder toSign = new StringBuilder("POST\n" + headers.Accept + "\n" + headers.ContentType + "\n");
    foreach (string name in headers["x-ca-signature-headers"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).OrderBy(n => n))
    {
        toSign.Append(name + ":" + headers[name] + "\n");
    }
    using HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret));
    if (headers["x-ca-signature"] != Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign + path))))
    {
        return Answer("0x02401003");
    }

    JsonNode camera = Camera(request);
    switch (path)
    {
        case "/artemis/api/resource/v1/regions/root":
            return Answer("0", regions.First(r => (string)r["parentIndexCode"] == "-1").DeepClone());
        case "/artemis/api/resource/v1/regions/subRegions":
            string parent = (string)request["parentIndexCode"];
            if (!regions.Any(r => (string)r["indexCode"] == parent))
            {
                return Answer("0x00072202");
            }
            return Answer("0", new JsonArray(regions.Where(r => (string)r["parentIndexCode"] == parent).Select(r => r.DeepClone()).ToArray()));
        case "/artemis/api/resource/v1/alarmOut/search":
            List<string> regionCodes = request["regionIndexCodes"].AsArray().Select(r => (string)r).ToList();
            return Answer("0", Page(alarmOuts.Where(a => regionCodes.Contains((string)a["regionIndexCode"])).Select(a =>
            {
                JsonNode alarmOut = a.DeepClone();
                alarmOut["status"] = alarmOutStatus.GetValueOrDefault((string)a["channelIndexCode"]);
                return alarmOut;
            }), request));
        case "/artemis/api/video/v1/alarmOut/status/set":
            string channel = (string)request["channelIndexCode"];
            int status = (int)request["status"];
            if (!alarmOuts.Any(a => (string)a["channelIndexCode"] == channel))
            {
                return Answer("0x00072202");
            }
            if (status < 0 || status > 2)
            {
                return Answer("0x00072002");
            }
            // Only the number is kept and no device output is switched, whereas the platform
            // drives the device's alarm output.
            alarmOutStatus[channel] = status;
            return Answer("0");
        case "/artemis/api/irds/v2/resource/subResources":
            return Answer("0", Page(cameras.Where(c => (string)c["regionIndexCode"] == (string)request["regionIndexCode"]), request));
        case "/artemis/api/resource/v1/cameras":
            return Answer("0", Page(cameras, request));
        case "/artemis/api/resource/v1/cameras/indexCode":
            return camera == null ? Answer("0x00072202") : Answer("0", camera.DeepClone());
        case "/artemis/api/nms/v1/online/camera/get":
            List<string> codes = request["indexCodes"].AsArray().Select(c => (string)c).ToList();
            return Answer("0", Page(cameras.Where(c => codes.Count == 0 || codes.Contains((string)c["cameraIndexCode"])).Select(c => new JsonObject
            {
                ["deviceType"] = "encodeDevice",
                ["deviceIndexCode"] = (string)c["cameraIndexCode"],
                ["regionIndexCode"] = (string)c["regionIndexCode"],
                ["regionName"] = Region(c, "name"),
                ["collectTime"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"),
                ["indexCode"] = (string)c["cameraIndexCode"],
                ["cn"] = (string)c["cameraName"],
                ["online"] = (int)c["online"],
            }), request));
        case "/artemis/api/video/v1/cameras/previewURLs":
            if (camera == null)
            {
                return Answer("0x00072202");
            }
            int streamType = (int)request["streamType"];
            string protocol = (string)request["protocol"];
            if (streamType < 0 || streamType > 2 || !protocols.Contains(protocol))
            {
                return Answer("0x00072002");
            }
            // The address leads to no stream, whereas the platform hands back the address of the
            // camera's live stream.
            return Answer("0", new JsonObject { ["url"] = $"{protocol}://127.0.0.1:554/openUrl/{camera["cameraIndexCode"]}?streamType={streamType}" });
        case "/artemis/api/video/v1/cameras/playbackURLs":
        case "/artemis/api/video/v2/cameras/playbackURLs":
            if (camera == null)
            {
                return Answer("0x00072202");
            }
            string begin = (string)request["beginTime"], end = (string)request["endTime"];
            if (!protocols.Contains((string)request["protocol"]) || string.CompareOrdinal(begin, end) >= 0)
            {
                return Answer("0x00072002");
            }
            return Answer("0", new JsonObject
            {
                ["list"] = new JsonArray(new JsonObject { ["beginTime"] = begin, ["endTime"] = end, ["size"] = 0 }),
                ["uuid"] = (string)request["uuid"],
                ["url"] = $"{request["protocol"]}://127.0.0.1:554/playback/{camera["cameraIndexCode"]}?recordLocation={request["recordLocation"]}&beginTime={begin}&endTime={end}",
            });
        case "/artemis/api/video/v1/ptzs/controlling":
            if (camera == null)
            {
                return Answer("0x00072202");
            }
            int action = (int)request["action"], speed = (int)request["speed"];
            if (action < 0 || action > 1 || speed < 0 || speed > 100 || !ptzCommands.Contains((string)request["command"]))
            {
                return Answer("0x00072002");
            }
            // The command is checked and answered with success, but no camera moves, whereas the
            // platform passes the command to the camera.
            return Answer("0");
        case "/artemis/api/video/v1/presets/searches":
            if (camera == null)
            {
                return Answer("0x00072202");
            }
            JsonArray presetList = new JsonArray(presets.GetValueOrDefault((string)camera["cameraIndexCode"], new()).Select(p => (JsonNode)new JsonObject { ["presetPointIndex"] = p.Key, ["presetPointName"] = p.Value }).ToArray());
            return Answer("0", new JsonObject { ["total"] = presetList.Count, ["list"] = presetList });
        case "/artemis/api/video/v1/presets/addition":
            if (camera == null)
            {
                return Answer("0x00072202");
            }
            if (string.IsNullOrEmpty((string)request["presetName"]))
            {
                return Answer("0x00072001");
            }
            presets.TryAdd((string)camera["cameraIndexCode"], new());
            presets[(string)camera["cameraIndexCode"]][(int)request["presetIndex"]] = (string)request["presetName"];
            return Answer("0");
        case "/artemis/api/video/v1/presets/deletion":
            if (camera == null || !presets.TryGetValue((string)camera["cameraIndexCode"], out var cameraPresets) || !cameraPresets.Remove((int)request["presetIndex"]))
            {
                return Answer("0x00072202");
            }
            return Answer("0");
        case "/artemis/api/eventService/v1/eventSubscriptionByEventTypes":
            string destination = (string)request["eventDest"];
            if (string.IsNullOrEmpty(destination) || request["eventTypes"] is not JsonArray eventTypes || eventTypes.Count == 0)
            {
                return Answer("0x00072001");
            }
            foreach (JsonNode eventType in eventTypes)
            {
                // Subscriptions are only stored and no event is ever sent to eventDest, whereas
                // the platform pushes matching events there.
                subscriptions[(int)eventType] = destination;
            }
            return Answer("0");
        case "/artemis/api/eventService/v1/eventSubscriptionView":
            return Answer("0", new JsonObject
            {
                ["detail"] = new JsonArray(subscriptions.GroupBy(s => s.Value).Select(g => (JsonNode)new JsonObject
                {
                    ["eventDest"] = g.Key,
                    ["eventTypes"] = new JsonArray(g.Select(s => (JsonNode)s.Key).ToArray()),
                }).ToArray()),
            });
        case "/artemis/api/eventService/v1/eventUnSubscriptionByEventTypes":
            if (request["eventTypes"] is not JsonArray removed || removed.Count == 0)
            {
                return Answer("0x00072001");
            }
            foreach (JsonNode eventType in removed)
            {
                subscriptions.Remove((int)eventType);
            }
            return Answer("0");
        default:
            return null;
    }
}

static X509Certificate2 CreateCertificate()
{
    using RSA rsa = RSA.Create(2048);
    CertificateRequest request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
}
