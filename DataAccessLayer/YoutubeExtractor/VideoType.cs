/*
 * Lists video types Mobile through WebM, with Unknown last at value 4.
 */
namespace YoutubeExtractor
{
    public enum VideoType
    {
        Mobile,
        Flash,
        Mp4,
        WebM,
        Unknown
    }
}
