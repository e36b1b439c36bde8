/*
 * A messenger message that carries one PlayListItem along with its sender; the item is stored as
 * given and can be replaced later.
 */
using AppBussinessEntities.Model;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace ViewModelShared
{
    public class PlayListMessage :
        MvxMessage
    {
        public PlayListMessage(object sender, PlayListItem item)
            : base(sender)
        {
            MessageItem = item;
        }

        public PlayListItem MessageItem { get; set; }
    }
}
