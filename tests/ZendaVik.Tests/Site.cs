/*
 * Each Site owns a Feed handler and an EventService built over it, so every Render of that Site
 * shares the one service and any data it has fetched. Render mounts App with a NavigationManager
 * pointed at the path and returns the resulting HTML.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using ZendaVik.Model;

namespace ZendaVik.Tests
{
    /// <summary>
    /// Renders the App at a path with the services Program registers, over a feed answered in
    /// the Graph API's form.
    /// </summary>
    public class Site
    {
        public readonly Feed Feed = new Feed();
        public readonly EventService Service;

        public Site(params string[] events)
        {
            // The events are joined into Graph's data array as given. With no arguments the array
            // is empty.
            Feed.Json = "{\"data\": [" + string.Join(",", events) + "]}";
            Service = new EventService(new HttpClient(Feed) { BaseAddress = new Uri("http://graph.test/") });
        }

        /// <summary>
        /// Days are offsets from now, and fractions are allowed. The place and location fields are
        /// derived from the id, so event 2 is held at Sala 2.
        /// </summary>
        public static string Event(string id, string name, double startDays, double endDays, string description = "Descrizione")
            => $"{{\"id\": \"{id}\", \"name\": \"{name}\", \"description\": \"{description}\", \"start_time\": \"{Graph(startDays)}\", \"end_time\": \"{Graph(endDays)}\", "
             + $"\"place\": {{\"name\": \"Sala {id}\", \"id\": \"p{id}\", \"location\": {{\"street\": \"Via {id}\", \"zip\": \"70100\", \"city\": \"Bari\", \"country\": \"Italy\", \"latitude\": 41.1, \"longitude\": 16.8}}}}}}";

        // Graph writes dates with an offset without a colon: 2026-12-20T18:30:00+0100.
        private static string Graph(double days)
        {
            // Takes the current time at +01:00, moves it by the offset, then removes the colon
            // from zzz, so +01:00 becomes +0100.
            var date = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(1)).AddDays(days);
            return date.ToString("yyyy-MM-dd'T'HH:mm:ss") + date.ToString("zzz").Replace(":", "");
        }

        public async Task<string> Render(string path)
        {
            var services = new ServiceCollection()
                .AddSingleton<NavigationManager>(new Navigation(path))
                .AddSingleton(Service)
                .BuildServiceProvider();
            await using var renderer = new HtmlRenderer(services, NullLoggerFactory.Instance);
            return await renderer.Dispatcher.InvokeAsync(async () => (await renderer.RenderComponentAsync<App>()).ToHtmlString());
        }

        private class Navigation : NavigationManager
        {
            /// <summary>
            /// With the base as the prefix, the Router's ToBaseRelativePath gives back exactly the
            /// path passed in.
            /// </summary>
            public Navigation(string path) => Initialize("http://localhost/", "http://localhost/" + path);
        }
    }

    public class Feed : HttpMessageHandler
    {
        public string Json;
        public int Calls;
        public HttpStatusCode Status = HttpStatusCode.OK;

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Calls counts every request, failed ones too. Any other URI fails the assertion
            // inside the handler.
            Calls++;
            Assert.Equal("http://graph.test/zendavik/events?access_token=YOUR_FACEBOOK_ACCESS_TOKEN", request.RequestUri.ToString());
            // The body is sent whatever the Status is, so only the status code makes a request
            // fail.
            return Task.FromResult(new HttpResponseMessage(Status) { Content = new StringContent(Json, Encoding.UTF8, "application/json") });
        }
    }
}
