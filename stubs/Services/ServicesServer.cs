// Stand-in for YouTube Data API v3, YouTube's watch page and Dailymotion's API and video pages: one HTTP server
// on 127.0.0.1 whose every answer is computed from the request and channel.json (one channel, mirrored on
// Dailymotion by the entries that carry a "dm" id; a video with a "channel" of its own belongs to another channel).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Services
{
    public class ServicesServer
    {
        private record Reply(int Status, string Type, byte[] Body);

        // itag, type, quality, and how the signature comes: in the url, as "sig", or enciphered as "s".
        private static readonly (int Itag, string Type, string Quality, string Sign)[] Muxed =
        {
            (37, "video/mp4; codecs=\"avc1.640028, mp4a.40.2\"", "hd1080", "s"),
            (22, "video/mp4; codecs=\"avc1.64001F, mp4a.40.2\"", "hd720", "url"),
            (43, "video/webm; codecs=\"vp8.0, vorbis\"", "medium", "url"),
            (18, "video/mp4; codecs=\"avc1.42001E, mp4a.40.2\"", "medium", "sig"),
            (36, "video/3gpp; codecs=\"mp4v.20.3, mp4a.40.2\"", "small", "url"),
        };
        private static readonly (int Itag, string Type, string Quality, string Sign)[] Adaptive =
        {
            (137, "video/mp4; codecs=\"avc1.640028\"", "hd1080", "url"),
            (136, "video/mp4; codecs=\"avc1.4d401f\"", "hd720", "sig"),
            (140, "audio/mp4; codecs=\"mp4a.40.2\"", "medium", "url"),
        };
        private static readonly string[] DmStreams = { "audio", "h264_ld", "h264", "h264_hq", "h264_hd", "h264_hd1080", "hls" };

        private readonly JObject data;
        private HttpListener listener;

        public ServicesServer(string dataFile = null)
        {
            data = JsonConvert.DeserializeObject<JObject>(
                File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "channel.json")),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        public int Port { get; private set; }
        public string BaseAddress => "http://127.0.0.1:" + Port + "/";

        /// <summary>Requests it holds true for are answered 503, as by an overloaded server.</summary>
        public Func<Uri, bool> Unavailable { get; set; }

        /// <summary>The environment settings that point the app's addresses here.</summary>
        public Dictionary<string, string> Settings => new Dictionary<string, string>
        {
            ["YOUTUBE_API_BASE"] = BaseAddress + "youtube/v3/",
            ["YOUTUBE_WATCH_URL"] = BaseAddress + "watch?v=",
            ["DAILYMOTION_API_BASE"] = BaseAddress + "dailymotion/",
        };

        /// <summary>Port 0 picks a free port. Can be called again after Stop.</summary>
        public string Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            _ = Serve(listener);
            return BaseAddress;
        }

        public void Stop()
        {
            listener?.Close();
            listener = null;
        }

        private async Task Serve(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext c;
                try { c = await l.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() =>
                {
                    Reply r;
                    try { r = Unavailable != null && Unavailable(c.Request.Url) ? Error(503, "The service is unavailable.") : Route(c.Request.Url.AbsolutePath.Trim('/').Split('/'), c.Request.QueryString); }
                    catch (Exception e) { r = Error(500, e.Message); }
                    c.Response.StatusCode = r.Status;
                    c.Response.ContentType = r.Type;
                    c.Response.ContentLength64 = r.Body.Length;
                    c.Response.OutputStream.Write(r.Body);
                    c.Response.Close();
                });
            }
        }

        private Reply Route(string[] p, NameValueCollection q) => (p.Length, p[0], p.Length > 1 ? p[1] : "", p[^1]) switch
        {
            (3, "youtube", "v3", _) when string.IsNullOrEmpty(q["key"]) => Error(403, "The request carries no API key."),
            (3, "youtube", "v3", "playlists") => Playlists(q),
            (3, "youtube", "v3", "playlistItems") => PlaylistItems(q),
            (3, "youtube", "v3", "videos") => Videos(q),
            (3, "youtube", "v3", "search") => Search(q),
            (1, "watch", _, _) => WatchPage(q["v"]),
            (1, "videoplayback", _, _) => Playback(q["v"], q["itag"], q["signature"]),
            (4, "dailymotion", "user", "playlists") => DmPlaylists(p[2], q),
            (4, "dailymotion", "playlist", "videos") => DmVideos(p[2], q),
            (3, "dailymotion", "video", _) => DmPage(p[2]),
            (4, "dailymotion", "stream", _) => DmStream(p[2], p[3]),
            _ => Error(404, "Nothing is served at this address."),
        };

        // YouTube Data API

        private Reply Playlists(NameValueCollection q)
        {
            if (q["channelId"] != (string)data["channel"]["id"]) return Error(404, "The channel cannot be found.");
            return Paged(data["playlists"].ToList(), q, p => new
            {
                kind = "youtube#playlist",
                id = (string)p["id"],
                snippet = Snippet(p, new { @default = Thumb((string)p["videos"][0], "default") }),
                contentDetails = new { itemCount = p["videos"].Count() },
            });
        }

        private Reply PlaylistItems(NameValueCollection q)
        {
            var list = Find("playlists", "id", q["playlistId"]);
            if (list == null) return Error(404, "The playlist identified with the request's playlistId parameter cannot be found.");
            return Paged(list["videos"].ToList(), q, v => new { kind = "youtube#playlistItem", contentDetails = new { videoId = (string)v } });
        }

        private Reply Videos(NameValueCollection q) => Json(new
        {
            items = (q["id"] ?? "").Split(',').Select(id => Find("videos", "id", id)).Where(v => v != null).Select(v => new
            {
                kind = "youtube#video",
                id = (string)v["id"],
                snippet = Snippet(v, new
                {
                    @default = Thumb((string)v["id"], "default"), medium = Thumb((string)v["id"], "mqdefault"),
                    high = Thumb((string)v["id"], "hqdefault"), standard = Thumb((string)v["id"], "sddefault"),
                }),
                contentDetails = new { duration = (string)v["duration"], licensedContent = (bool?)v["licensed"] ?? false },
                statistics = new { viewCount = (string)v["viewCount"] },
            }),
        });

        private Reply Search(NameValueCollection q)
        {
            var words = (q["q"] ?? "").ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            bool Hit(JToken t) => words.All(((string)t["title"]).ToLowerInvariant().Contains) && (q["channelId"] == null || q["channelId"] == ChannelOf(t));
            // Matches titles only, each typed word as a case-blind substring, and orders hits
            // newest first. YouTube's search ranks by relevance unless an order parameter is given
            // and honours a type parameter, which this stub ignores, always mixing videos and
            // playlists.
            var hits = data["videos"].Where(Hit).Select(v => (kind: "youtube#video", v))
                .Concat(data["playlists"].Where(Hit).Select(p => (kind: "youtube#playlist", v: p)))
                .OrderByDescending(h => (string)h.v["publishedAt"], StringComparer.Ordinal).ToList();
            return Paged(hits, q, h => new
            {
                kind = "youtube#searchResult",
                id = h.kind == "youtube#video"
                    ? (object)new { h.kind, videoId = (string)h.v["id"] }
                    : new { h.kind, playlistId = (string)h.v["id"] },
            });
        }

        private object Snippet(JToken t, object thumbnails) => new
        {
            publishedAt = (string)t["publishedAt"],
            channelId = ChannelOf(t),
            channelTitle = (string)data["channel"]["title"],
            title = (string)t["title"],
            description = (string)t["description"],
            thumbnails,
        };

        private static object Thumb(string videoId, string name) => new { url = "https://i.ytimg.com/vi/" + videoId + "/" + name + ".jpg" };

        // A page token is "EC" and the hex offset of the page's first item.
        private static Reply Paged<T>(IList<T> all, NameValueCollection q, Func<T, object> map)
        {
            int start = 0;
            string token = q["pageToken"];
            if (!string.IsNullOrEmpty(token) && !(token.StartsWith("EC") &&
                int.TryParse(token.AsSpan(2), System.Globalization.NumberStyles.HexNumber, null, out start)))
                return Error(400, "The request specifies an invalid page token.");
            int max = int.TryParse(q["maxResults"], out var m) ? Math.Clamp(m, 0, 50) : 5;
            return Json(new
            {
                nextPageToken = start + max < all.Count ? "EC" + (start + max).ToString("X4") : null,
                pageInfo = new { totalResults = all.Count, resultsPerPage = max },
                items = all.Skip(start).Take(max).Select(map),
            });
        }

        // Watch page and streams

        private Reply WatchPage(string id)
        {
            var v = Find("videos", "id", id);
            if (v == null) return Html("<p>This video does not exist.</p>");
            object args = v["unavailable"] != null
                ? new { status = "fail", reason = (string)v["unavailable"] }
                : new { status = "ok", video_id = id, title = (string)v["title"], url_encoded_fmt_stream_map = StreamMap(id, Muxed), adaptive_fmts = StreamMap(id, Adaptive) };
            return Html("<h1>" + WebUtility.HtmlEncode((string)v["title"]) + "</h1><script>var ytplayer = ytplayer || {};ytplayer.config = "
                + JsonConvert.SerializeObject(new { args }) + ";</script>");
        }

        private string StreamMap(string id, (int Itag, string Type, string Quality, string Sign)[] formats) =>
            string.Join(",", formats.Select(f =>
            {
                string url = BaseAddress + "videoplayback?v=" + id + "&itag=" + f.Itag, sig = Signature(id, f.Itag);
                string signature = f.Sign == "url" ? "" : "&" + f.Sign + "=" + (f.Sign == "s" ? new string(sig.Reverse().ToArray()) : sig);
                if (f.Sign == "url") url += "&signature=" + sig;
                return "itag=" + f.Itag + "&type=" + Uri.EscapeDataString(f.Type) + "&quality=" + f.Quality + signature + "&url=" + Uri.EscapeDataString(url);
            }));

        private static string Signature(string id, int itag) => Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(id + "/" + itag)));

        private Reply Playback(string id, string itag, string signature)
        {
            var format = Muxed.Concat(Adaptive).FirstOrDefault(f => f.Itag.ToString() == itag);
            var v = Find("videos", "id", id);
            if (v == null || v["unavailable"] != null || format.Type == null || signature != Signature(id, format.Itag))
                return Error(403, "The stream address is not valid.");
            // The stream is 2048 bytes made of 64 SHA-256 hashes of the id, itag and index: the
            // same for every request of one format, but not playable media as YouTube serves.
            return Media(format.Type.Split(';')[0], id + "/" + itag);
        }

        // Dailymotion API and pages

        private Reply DmPlaylists(string user, NameValueCollection q)
        {
            if (user != (string)data["dailymotion"]["user"]) return Error(404, "This user does not exist.");
            return DmPaged(data["playlists"].Where(p => p["dm"] != null).ToList(), q, p =>
            {
                var videos = DmVideosOf(p);
                return DmThumbs(videos.Count > 0 ? (string)videos[0]["dm"] : "none", new Dictionary<string, object>
                {
                    ["id"] = (string)p["dm"], ["name"] = (string)p["title"], ["description"] = (string)p["description"],
                    ["created_time"] = Unix(p), ["owner"] = (string)data["dailymotion"]["user"], ["videos_total"] = videos.Count,
                });
            });
        }

        private Reply DmVideos(string playlistId, NameValueCollection q)
        {
            var list = Find("playlists", "dm", playlistId);
            if (list == null) return Error(404, "This playlist does not exist.");
            return DmPaged(DmVideosOf(list), q, v => DmThumbs((string)v["dm"], new Dictionary<string, object>
            {
                ["id"] = (string)v["dm"], ["title"] = (string)v["title"], ["description"] = (string)v["description"],
                ["created_time"] = Unix(v), ["duration"] = (int)System.Xml.XmlConvert.ToTimeSpan((string)v["duration"]).TotalSeconds,
                ["views_total"] = (int)v["viewCount"], ["owner"] = (string)data["dailymotion"]["user"],
                ["owner_screenname"] = (string)data["channel"]["title"], ["media_type"] = "video",
                ["embed_url"] = BaseAddress + "dailymotion/video/" + v["dm"],
            }));
        }

        private List<JToken> DmVideosOf(JToken playlist) =>
            playlist["videos"].Select(id => Find("videos", "id", (string)id)).Where(v => v["dm"] != null).ToList();

        private Dictionary<string, object> DmThumbs(string videoId, Dictionary<string, object> fields)
        {
            // No route matches these thumbnail addresses, so this server answers them 404, while
            // Dailymotion serves the images.
            fields["thumbnail_url"] = BaseAddress + "dailymotion/thumbnail/" + videoId + ".jpg";
            foreach (var size in new[] { 720, 480, 360, 180 })
                fields["thumbnail_" + size + "_url"] = BaseAddress + "dailymotion/thumbnail/" + videoId + "_" + size + ".jpg";
            return fields;
        }

        private static long Unix(JToken t) => DateTimeOffset.Parse((string)t["publishedAt"], System.Globalization.CultureInfo.InvariantCulture).ToUnixTimeSeconds();

        // Answers only the fields asked for; page is 1-based.
        private static Reply DmPaged(IList<JToken> all, NameValueCollection q, Func<JToken, Dictionary<string, object>> map)
        {
            int page = int.TryParse(q["page"], out var p) ? Math.Max(p, 1) : 1;
            int limit = int.TryParse(q["limit"], out var l) ? Math.Clamp(l, 1, 100) : 10;
            var fields = (q["fields"] ?? "id").Split(',');
            return Json(new
            {
                page, limit, total = all.Count, has_more = page * limit < all.Count,
                list = all.Skip((page - 1) * limit).Take(limit).Select(map)
                    .Select(full => fields.Where(full.ContainsKey).ToDictionary(f => f, f => full[f])),
            });
        }

        private Reply DmPage(string id)
        {
            var v = Find("videos", "dm", id);
            if (v == null) return Html("<p>This video does not exist.</p>", 404);
            var config = new JObject { ["id"] = id, ["title"] = (string)v["title"] };
            foreach (var s in DmStreams)
                config["stream_" + s + "_url"] = BaseAddress + "dailymotion/stream/" + id + "/" + s + (s == "hls" ? ".m3u8" : ".mp4");
            // The player file address likewise matches no route and gets 404 here.
            config["swf_url"] = BaseAddress + "dailymotion/player.swf";
            return Html("<h1>" + WebUtility.HtmlEncode((string)v["title"]) + "</h1><script>var info = " + config.ToString(Formatting.None) + ";</script>");
        }

        /// <summary>
        /// As with YouTube playback, the stream body is hash bytes rather than playable video or a
        /// real HLS playlist.
        /// </summary>
        private Reply DmStream(string id, string file) =>
            Find("videos", "dm", id) != null && DmStreams.Any(s => file == s + ".mp4" || file == s + ".m3u8")
                ? Media(file.EndsWith(".mp4") ? "video/mp4" : "application/vnd.apple.mpegurl", id + "/" + file)
                : Error(404, "This stream does not exist.");

        // Common

        private string ChannelOf(JToken t) => (string)t["channel"] ?? (string)data["channel"]["id"];

        private JToken Find(string list, string key, string value) => data[list].FirstOrDefault(t => (string)t[key] == value);

        private static Reply Json(object body, int status = 200) => new Reply(status, "application/json; charset=UTF-8",
            Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })));

        private static Reply Error(int code, string message) => Json(new { error = new { code, message } }, code);

        private static Reply Html(string body, int status = 200) =>
            new Reply(status, "text/html; charset=UTF-8", Encoding.UTF8.GetBytes("<!DOCTYPE html><html><body>" + body + "</body></html>"));

        // Some bytes that depend on what was asked for.
        private static Reply Media(string type, string what) =>
            new Reply(200, type, Enumerable.Range(0, 64).SelectMany(i => SHA256.HashData(Encoding.UTF8.GetBytes(what + i))).ToArray());
    }
}
