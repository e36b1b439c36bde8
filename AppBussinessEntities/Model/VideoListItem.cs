namespace AppBussinessEntities.Model
{
	/// <summary>
	/// One video of a list. Two items are the same video when their VideoId is, which keeps repeats out of
	/// search results.
	/// </summary>
	public class VideoListItem
	{
		public VideoListItem(){}
		public string VideoId { get; set; }
		public string PlayUrl { get; set; }
		public string PublishedAt { get; set; }
		public string Title { get; set;}
		public string Description{ get; set;}
		public string ChannelTitle{ get; set; }
		public string Duration { get; set; }
		public string ViewCount { get; set; }
		public string DefaultUrl {get; set;}
		public string MediumUrl{get; set;}
		public string HighUrl{get; set;}
		public string StandardUrl{get; set;}
		public string Source { get; set;}

		public override bool Equals(object obj)
		{
			var other = obj as VideoListItem;
			return other != null && other.VideoId == VideoId;
		}

		public override int GetHashCode()
		{
			return VideoId == null ? 0 : VideoId.GetHashCode();
		}
	}
}
