/*
 * Sends HTTP requests with HttpClient and returns the response body as text, or an empty string
 * when the status is not a success. GetAsync makes a GET through the private
 * SendHttpRequestForStringResponce helper and wraps the text in a DataBytesDataObject whose
 * Response flag reports whether text came back, turning any exception into failure. PostRequest
 * posts form-encoded content to a path resolved against a base address and returns the body string
 * directly, leaving exceptions to its caller. Each call builds its own HttpClient, and no state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Net.Http;

namespace HttpClientHandler
{
    public class HttpClientController
    {
        #region "Properties"

        #endregion

        #region "Constructor"

        public HttpClientController()
        {
        }

        #endregion

        #region "Public methods"

        /// <summary>
        /// Only a success status has its body read and returned, so error pages do not come back
        /// as text.
        /// </summary>
        static async Task<string> SendHttpRequestForStringResponce(Uri uri, HttpMethod method, Stream requestContent = null, string contentType = null, Dictionary<string, string> headers = null, int timeoutInSeconds = 0)
        {

            HttpClient httpClient = new HttpClient();
            HttpRequestMessage httpRequestMessage = new HttpRequestMessage()
            {
                RequestUri = uri,
                Method = method
            };

            // Content headers such as Content-Type are rejected by the request header collection
            // and make Add throw, which is why the content type is set on the content instead.
            if (headers != null)
            {
                foreach (KeyValuePair<String, String> header in headers)
                {
                    httpRequestMessage.Headers.Add(header.Key, header.Value);
                }
            }

            // The content type is applied only when a body stream is given, so the type that
            // GetAsync passes without a stream has no effect.
            if (requestContent != null)
            {
                httpRequestMessage.Content = new StreamContent(requestContent);
                httpRequestMessage.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
            }

            // A non-success status does not throw here; it is checked below, while network
            // failures do throw and propagate.
            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

            // A 304 or an error response returns an empty string, which GetAsync then reports as
            // failure.
            var data = string.Empty;

            if (httpResponseMessage.IsSuccessStatusCode)
            {
                data = await httpResponseMessage.Content.ReadAsStringAsync();
            }

            return data;

        }

        /// <summary>
        /// Gets the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="url">URL.</param>
        public static async Task<DataBytesDataObject> GetAsync(string url)
        {

            var result = new DataBytesDataObject();
            result.Response = new ResponseDataObject();
            result.DataBytes = null;

            try
            {

                // A malformed url makes the Uri constructor throw, which the catch below turns
                // into failure.
                result.DataString = await SendHttpRequestForStringResponce(new Uri(url), HttpMethod.Get, null, "application/json; charset=utf-8");

                // DataBytes stays null on this path, so success reduces to non-empty body text,
                // and a success status with an empty body still counts as failure.
                result.Response = (result.DataBytes != null && result.DataBytes.Count() > 0) || !String.IsNullOrEmpty(result.DataString) ? new ResponseDataObject() { IsSucceeded = true } : new ResponseDataObject() { IsSucceeded = false };


            }
            catch (Exception e)
            {
                // The exception is dropped; callers see only IsSucceeded false, with ErrorNo 0 and
                // ErrorReason null.
                result.Response = new ResponseDataObject() { IsSucceeded = false };
            }

            return result;

        }

        /// <summary>
        /// Posts the request.
        /// https://stackoverflow.com/questions/11960850/how-do-i-handle-http-responses-with-different-status-codes-in-microsoft-httpcl
        /// </summary>
        /// <param name="baseurl">Url.</param>
        /// <param name="url">Url.</param>
        /// <param name="content">Content.</param>
        /// descargando el string
        // este si lo uso cuando necesito que me de el string como responsestream
        public static async Task<string> PostRequest(string baseurl, string url, FormUrlEncodedContent content)
        {
            var taskCompletion = new TaskCompletionSource<string>();

            System.Net.Http.HttpClientHandler handler = new System.Net.Http.HttpClientHandler();
            HttpClient httpClient = new HttpClient(handler);
            // Url is resolved against this base by relative-URI rules, so a base without a
            // trailing slash loses its last segment.
            httpClient.BaseAddress = new Uri(baseurl);

            // Exceptions from the send are not caught and reach the caller.
            HttpResponseMessage response = await httpClient.PostAsync(url, content);

            var jsonResult = "";

            if (response.IsSuccessStatusCode)
            {

                jsonResult = await response.Content.ReadAsStringAsync();

            }

            // An empty result can mean a non-success status or an empty body, and the status code
            // is not passed on.
            return jsonResult;

        }

        #endregion
    }
}
