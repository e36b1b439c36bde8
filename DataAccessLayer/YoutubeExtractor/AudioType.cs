/*
 * Lists audio encodings Aac, Mp3 and Vorbis, with Unknown last at value 3.
 */
namespace YoutubeExtractor
{
    public enum AudioType
    {
        Aac,
        Mp3,
        Vorbis,
        Unknown
    }
}
