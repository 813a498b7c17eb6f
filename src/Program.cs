/*
 * Starts the WebAssembly app with App on the app element, one shared HttpClient whose base address
 * is the GraphApi setting, and a singleton EventService. A missing GraphApi setting makes new Uri
 * throw at startup.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using ZendaVik.Model;

namespace ZendaVik
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.RootComponents.Add<App>("app");
            builder.Services.AddSingleton(new HttpClient { BaseAddress = new Uri(builder.Configuration["GraphApi"]) });
            builder.Services.AddSingleton<EventService>();
            await builder.Build().RunAsync();
        }
    }
}
