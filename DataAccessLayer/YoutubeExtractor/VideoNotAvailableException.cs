/*
 * An exception type that carries an optional message and no other data.
 */
using System;

namespace YoutubeExtractor
{
    public class VideoNotAvailableException : Exception
    {
        public VideoNotAvailableException()
        { }

        public VideoNotAvailableException(string message)
            : base(message)
        { }
    }
}
