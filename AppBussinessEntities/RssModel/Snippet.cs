namespace AppBussinessEntities.RssModel
{
	/// <summary>
	/// The snippet part of a YouTube playlist or video; names match the JSON keys.
	/// </summary>
	public class Snippet
	{
		public string publishedAt { get; set; }
		public string channelId { get; set; }
		public string channelTitle { get; set; }
		public string title { get; set; }
		public string description { get; set; }
		public Thumbnails thumbnails { get; set; }
	}

	public class Thumbnails
	{
		public Thumbnail @default { get; set; }
	}

	public class Thumbnail
	{
		public string url { get; set; }
	}
}
