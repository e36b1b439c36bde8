/*
 * Holds the stream URLs and two flags read from a video page's JSON; property names match the JSON
 * keys so deserialization fills them directly.
 */
namespace BusinessLogicLayer
{
	public class DailyMotionObject
	{
		public DailyMotionObject ()
		{
		}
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
