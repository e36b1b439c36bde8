using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace YoutubeExtractor
{
    /// <summary>
    /// Reads a video's streams from the player config of its watch page.
    /// </summary>
    public static class DownloadUrlResolver
    {
        private const string PlayerConfigMarker = "ytplayer.config = ";

        /// <summary>
        /// Gives one VideoInfo per stream of both stream maps. A stream whose signature is enciphered ("s") is
        /// left out, since nothing here can decipher it; a plain one ("sig") goes into the url as "signature".
        /// Throws VideoNotAvailableException when the page has no player config or reports a failure, and
        /// YoutubeParseException when the config cannot be read.
        /// </summary>
        public static async Task<IEnumerable<VideoInfo>> GetDownloadUrlsAsync(string videoUrl)
        {
            string pageSource = await HttpHelper.DownloadString(videoUrl);
            int configIndex = pageSource == null ? -1 : pageSource.IndexOf(PlayerConfigMarker, StringComparison.Ordinal);
            if (configIndex == -1)
            {
                throw new VideoNotAvailableException();
            }

            JToken args;
            try
            {
                var reader = new JsonTextReader(new StringReader(pageSource.Substring(configIndex + PlayerConfigMarker.Length)));
                args = JObject.Load(reader)["args"];
            }
            catch (Exception ex)
            {
                throw new YoutubeParseException("Could not read the player config of " + videoUrl, ex);
            }

            if ((string)args["status"] == "fail")
            {
                throw new VideoNotAvailableException((string)args["reason"]);
            }

            try
            {
                var streamMaps = (string)args["url_encoded_fmt_stream_map"] + "," + (string)args["adaptive_fmts"];
                var videoInfos = new List<VideoInfo>();
                foreach (var streamMap in streamMaps.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    IDictionary<string, string> queries = HttpHelper.ParseQueryString(streamMap);
                    if (queries.ContainsKey("s"))
                        continue;

                    string url = queries["url"];
                    if (queries.ContainsKey("sig"))
                        url = HttpHelper.ReplaceQueryStringParameter(url, "signature", queries["sig"]);

                    videoInfos.Add(VideoInfo.FromFormatCode(int.Parse(queries["itag"]), url));
                }
                return videoInfos;
            }
            catch (Exception ex)
            {
                throw new YoutubeParseException("Could not read the stream maps of " + videoUrl, ex);
            }
        }
    }
}
