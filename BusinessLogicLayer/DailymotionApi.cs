using System;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using System.Threading.Tasks;
using HttpClientHandler;

namespace BusinessLogicLayer
{
	public static class DailymotionApi
	{
		
		/// <summary>
		/// Extracts the JSON fields between the stream_audio_url and swf_url markers, wraps them in
		/// braces and returns the stream_h264_url value; a page without both markers gives null.
		/// </summary>
		public static async Task<string> GetDailymotionUrl(string videoUrl)
		{
			var data = await HttpClientController.GetAsync(videoUrl);
			var response = data.DataString;
			int startIndex = response.IndexOf ("stream_audio_url");
			int endIndex = response.IndexOf("swf_url");
			if (startIndex == -1 || endIndex < startIndex)
				return null;
			string config = "{" + response.Substring(startIndex-1, endIndex-startIndex-1) + "}";
			
			var serializer = Mvx.Resolve<IMvxJsonConverter>();
			var result = serializer.DeserializeObject<DailyMotionObject>(config);
			string url = result.stream_h264_url;
			
			return url;
		}
		
	}
}
