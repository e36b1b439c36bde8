using Newtonsoft.Json;
using System;

namespace DataAccessLayer
{
    public static class DailymotionApi
    {
        /// <summary>
        /// Gets the dailymotion URL.
        /// </summary>
        /// <param name="videoUrl">The video URL.</param>
        public async static System.Threading.Tasks.Task<string> GetDailymotionUrl(string videoUrl)
        {
            // The whole page is fetched as text; the address is cut out of it rather than read
            // from a structured API response.
            var response = await HttpClientHandler.HttpClientController.GetAsync(videoUrl);
            var responseString = response.DataString;
           
            // Both keys must appear with stream_audio_url first, since the slice spans from the
            // first key to just before swf_url; a page without them gives no address.
            var startIndex = responseString.IndexOf("stream_audio_url");
            var endIndex = responseString.IndexOf("swf_url");
            if (startIndex == -1 || endIndex < startIndex)
                return null;
            // Starting one character early keeps the key's opening quote, and braces are added so
            // the slice parses as a JSON object.
            string responseAudioObjectString = "{" + responseString.Substring(startIndex - 1, endIndex - startIndex - 1) + "}";
            var responseAudioObject = JsonConvert.DeserializeObject<DailyMotionObject>(responseAudioObjectString);
            var url = responseAudioObject.stream_h264_url;
            return url;
        }
    }

    /// <summary>
    /// Property names match the JSON keys in the page text so Json.NET binds them without
    /// attributes.
    /// </summary>
    public class DailyMotionObject
    {
        public string stream_audio_url { get; set; }
        public string stream_h264_hd1080_url { get; set; }
        public string stream_h264_hd_url { get; set; }
        public string stream_h264_hq_url { get; set; }
        public string stream_h264_ld_url { get; set; }
        public string stream_h264_url { get; set; }
        public string stream_hls_url { get; set; }
        public string stream_live_hls_url { get; set; }
        public bool studio { get; set; }
        public bool svod { get; set; }
    }
}
