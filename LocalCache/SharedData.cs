using AppBussinessEntities;
using AppBussinessEntities.Model;

namespace LocalCache
{
    public class SharedData
    {
        /// <summary>
        /// Instances carry no state; both properties are static.
        /// </summary>
        public SharedData()
        {
            
        }

        /// <summary>
        /// Shared process-wide and null until assigned.
        /// </summary>
        public static PlayList PlayListContainer { get; set; }

        public static VideoList VideosContainer { get; set; }

    }
}
