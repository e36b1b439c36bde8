/*
 * Fetches text over HTTP through HttpClientController and parses or rewrites URL query strings.
 * ParseQueryString splits a query into decoded key/value pairs. ReplaceQueryStringParameter sets
 * one value in those pairs, encodes them again and puts the result back into the URL with
 * UriBuilder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HttpClientHandler;
namespace YoutubeExtractor
{
    internal static class HttpHelper
    {
        private static string ReadStreamFromResponse(WebResponse response)
        {
            using (Stream responseStream = response.GetResponseStream())
            {
                using (var sr = new StreamReader(responseStream))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        public static async Task<string> DownloadString(string url)
        {
            DataBytesDataObject data = await HttpClientController.GetAsync(url);
            // Returns null instead of throwing when the request did not succeed, so callers must
            // check for null.
            return data.Response.IsSucceeded ? data.DataString : null;
        }

        /// <summary>
        /// Only text after the first '?' is parsed. A pair that does not split into exactly two
        /// parts, such as "a" or "a=b=c", gets an empty value. Keys are not decoded, and a repeated
        /// key makes Dictionary.Add throw.
        /// </summary>
        public static IDictionary<string, string> ParseQueryString(string s)
        {
            if (s.Contains("?"))
            {
                s = s.Substring(s.IndexOf('?') + 1);
            }

            var result = new Dictionary<string, string>();

            foreach (string vp in Regex.Split(s, "&"))
            {
                string[] singlePair = Regex.Split(vp, "=");
                result.Add(singlePair[0], singlePair.Length == 2 ? UrlDecode(singlePair[1]) : string.Empty);
            }

            return result;
        }

        public static string ReplaceQueryStringParameter(string currentPageUrl, string paramToReplace, string newValue)
        {
            IDictionary<string, string> parameters = ParseQueryString(currentPageUrl);
            // The indexer adds the parameter when it is absent and overwrites it otherwise.
            parameters[paramToReplace] = newValue;

            var sb = new StringBuilder();
            bool first = true;

            foreach (var parameter in parameters)
            {
                if (!first)
                {
                    sb.Append("&");
                }

                // ParseQueryString decoded the values, so they are encoded again here.
                sb.Append(parameter.Key);
                sb.Append("=");
                sb.Append(WebUtility.UrlEncode(parameter.Value));

                first = false;
            }

            // UriBuilder keeps the scheme, host and path of the original URL and replaces only its
            // query.
            var uriBuilder = new UriBuilder(currentPageUrl) { Query = sb.ToString() };
            return uriBuilder.ToString();
        }

        public static string UrlDecode(string url)
        {             
            return WebUtility.UrlDecode(url);
        }
    }
}
