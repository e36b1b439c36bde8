/*
 * Describes one downloadable stream and maps its numeric format code to a container, resolution,
 * audio type and adaptive kind through the static Defaults table. Outside code can only get an
 * instance from FromFormatCode, because the constructor is private. It looks the code up, then
 * copies the entry's fields into a new instance that carries the download URL, so the shared table
 * entries never hold one. VideoExtension and AudioExtension turn the types into file extensions,
 * giving null for unknown types.
 */
using System.Collections.Generic;
using System.Linq;

namespace YoutubeExtractor
{
    /// <summary>
    /// One stream of a video. The format code fixes the container, resolution and audio; a video-only stream
    /// has no audio extension and an audio-only one a resolution of 0.
    /// </summary>
    public class VideoInfo
    {
        /// <summary>
        /// The known format codes; any other code gives Unknown types.
        /// </summary>
        private static readonly List<VideoInfo> Defaults = new List<VideoInfo>
        {
            new VideoInfo(5, VideoType.Flash, 240, AudioType.Mp3, AdaptiveType.None),
            new VideoInfo(17, VideoType.Mobile, 144, AudioType.Aac, AdaptiveType.None),
            new VideoInfo(18, VideoType.Mp4, 360, AudioType.Aac, AdaptiveType.None),
            new VideoInfo(22, VideoType.Mp4, 720, AudioType.Aac, AdaptiveType.None),
            new VideoInfo(36, VideoType.Mobile, 240, AudioType.Aac, AdaptiveType.None),
            new VideoInfo(37, VideoType.Mp4, 1080, AudioType.Aac, AdaptiveType.None),
            new VideoInfo(43, VideoType.WebM, 360, AudioType.Vorbis, AdaptiveType.None),
            new VideoInfo(44, VideoType.WebM, 480, AudioType.Vorbis, AdaptiveType.None),
            new VideoInfo(45, VideoType.WebM, 720, AudioType.Vorbis, AdaptiveType.None),
            new VideoInfo(133, VideoType.Mp4, 240, AudioType.Unknown, AdaptiveType.Video),
            new VideoInfo(134, VideoType.Mp4, 360, AudioType.Unknown, AdaptiveType.Video),
            new VideoInfo(135, VideoType.Mp4, 480, AudioType.Unknown, AdaptiveType.Video),
            new VideoInfo(136, VideoType.Mp4, 720, AudioType.Unknown, AdaptiveType.Video),
            new VideoInfo(137, VideoType.Mp4, 1080, AudioType.Unknown, AdaptiveType.Video),
            new VideoInfo(140, VideoType.Mp4, 0, AudioType.Aac, AdaptiveType.Audio),
            new VideoInfo(171, VideoType.WebM, 0, AudioType.Vorbis, AdaptiveType.Audio)
        };

        /// <summary>
        /// All properties have private setters, so an instance cannot change after FromFormatCode
        /// returns it.
        /// </summary>
        private VideoInfo(int formatCode, VideoType videoType, int resolution, AudioType audioType, AdaptiveType adaptiveType)
        {
            FormatCode = formatCode;
            VideoType = videoType;
            Resolution = resolution;
            AudioType = audioType;
            AdaptiveType = adaptiveType;
        }

        public static VideoInfo FromFormatCode(int formatCode, string downloadUrl)
        {
            // A linear search of the table: code 22 finds the Mp4, 720, Aac entry. Code 999
            // matches nothing, so the fallback is built with VideoType.Unknown, resolution 0,
            // AudioType.Unknown and AdaptiveType.None.
            var known = Defaults.FirstOrDefault(x => x.FormatCode == formatCode)
                ?? new VideoInfo(formatCode, VideoType.Unknown, 0, AudioType.Unknown, AdaptiveType.None);
            // A fresh copy is returned rather than the table entry, so setting DownloadUrl never
            // alters Defaults and later calls with the same code.
            return new VideoInfo(formatCode, known.VideoType, known.Resolution, known.AudioType, known.AdaptiveType) { DownloadUrl = downloadUrl };
        }

        public int FormatCode { get; private set; }
        public VideoType VideoType { get; private set; }
        /// <summary>
        /// 0 appears for the audio-only codes 140 and 171 and for every unknown code, so 0 alone
        /// does not mark a stream as audio-only.
        /// </summary>
        public int Resolution { get; private set; }
        public AudioType AudioType { get; private set; }
        public AdaptiveType AdaptiveType { get; private set; }
        public string DownloadUrl { get; private set; }

        public string VideoExtension
        {
            get
            {
                switch (VideoType)
                {
                    case VideoType.Mp4:
                        return ".mp4";
                    case VideoType.Mobile:
                        return ".3gp";
                    case VideoType.Flash:
                        return ".flv";
                    case VideoType.WebM:
                        return ".webm";
                }
                // Unknown and any unmapped VideoType end here, so callers that build file names
                // must handle null.
                return null;
            }
        }

        public string AudioExtension
        {
            get
            {
                switch (AudioType)
                {
                    case AudioType.Aac:
                        return ".aac";
                    case AudioType.Mp3:
                        return ".mp3";
                    case AudioType.Vorbis:
                        return ".ogg";
                }
                // Null here for the video-only codes 133 to 137 and also for unknown codes;
                // AdaptiveType is what tells these two cases apart.
                return null;
            }
        }
    }
}
