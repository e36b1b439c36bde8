/*
 * Runs HttpClientController against a listener owned by each test, so the status code can be set
 * per path.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using HttpClientHandler;
using Xunit;

namespace YoutubeClone.Tests
{
    public class HttpClientControllerTests
    {
        [Fact]
        public async Task PostRequest_AnswersTheBodyOnSuccess_EmptyOnFailure()
        {
            // Only /api/echo succeeds, answering with the form body it received; any other path
            // gets 500.
            using var server = new OwnListener((path, body) => path == "/api/echo" ? (200, "posted " + body) : (500, "failed"));
            FormUrlEncodedContent Form() => new FormUrlEncodedContent(new Dictionary<string, string> { ["team"] = "Karachi Kings" });

            // The form is URL-encoded, so the space arrives as a plus sign; a failing status
            // yields an empty string.
            Assert.Equal("posted team=Karachi+Kings", await HttpClientController.PostRequest(server.BaseUrl, "api/echo", Form()));
            Assert.Equal("", await HttpClientController.PostRequest(server.BaseUrl, "api/broken", Form()));
        }

        [Fact]
        public async Task GetAsync_FailsOnAnErrorStatus()
        {
            using var server = new OwnListener((path, body) => (404, "{\"error\":{\"code\":404}}"));

            Assert.False((await HttpClientController.GetAsync(server.BaseUrl + "missing")).Response.IsSucceeded);
        }
    }
}
