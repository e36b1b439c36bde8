/*
 * An exception type that pairs a message with the exception that caused it.
 */
using System;

namespace YoutubeExtractor
{
    public class YoutubeParseException : Exception
    {
        public YoutubeParseException(String message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
