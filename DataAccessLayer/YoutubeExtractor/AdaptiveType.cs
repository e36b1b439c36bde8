/*
 * Enumerates adaptive stream kinds None, Audio and Video with explicit values 0 to 2.
 */
namespace YoutubeExtractor
{
    public enum AdaptiveType
    {
        None = 0,
        Audio = 1,
        Video = 2,
    }
}
