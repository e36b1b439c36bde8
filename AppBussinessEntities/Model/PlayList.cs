/*
 * Data shapes for playlists and video lists, each list holding items plus paging details; a
 * playlist item also exposes a command that shares the item passed to it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using MvvmCross.Share;
using Cirrious.CrossCore;

namespace AppBussinessEntities.Model
{
	public class PlayListItem
	{
		public PlayListItem(){}
		public int  Id { get; set; }
		public string PublishedAt { get; set; }
		public string ChannelId { get; set; }
		public string Title { get; set;}
		public string PlayListId { get; set; }
		public string Source { get; set;}
		public string Description{ get; set;}
		public string ChannelTitle{ get; set; }
		public string DefaultUrl {get; set;}
		public string MediumUrl{get; set;}
		public string HighUrl{get; set;}
		public string StandardUrl{get; set;}
		public int VideoCount{ get; set; }
		/// <summary>
		/// Each read builds a new command, and its parameter goes straight to SharePlayList.
		/// </summary>
		public ICommand OptionsCommand { 
			get { return new MvxCommand<object>(SharePlayList); } 
		}


		/// <summary>
		/// Shares the playlist; the parameter must be a PlayListItem or the cast throws, and the
		/// platform is always iOS here.
		/// </summary>
		public void SharePlayList(object parameter )
		{
			PlayListItem playListItem = (PlayListItem)parameter;
			ShareContent.SharePlayList(playListItem, Platform.iOS);
		}
	}
	public class PlayList{
		/// <summary>
		/// Both members start non-null, so callers can add items or read paging before any
		/// assignment.
		/// </summary>
		public PlayList(){
			items = new List<PlayListItem>();
			pageInfo = new PageInfo ();
		}
		public PageInfo pageInfo{ get; set; }
		public List <PlayListItem> items { get; set; }
	}
	public class VideoList{
		/// <summary>
		/// Same setup as PlayList, so an empty list and zeroed page info exist from construction.
		/// </summary>
		public VideoList(){
			items = new List<VideoListItem>();
			pageInfo = new PageInfo ();
		}
		public PageInfo pageInfo{ get; set; }
		public List<VideoListItem> items { get; set; }
	}

}
