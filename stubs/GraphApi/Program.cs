// Stand-in for the Facebook Graph API, which can't be reached here. GET /{page}/events answers
// with the events of {Data}/{page}.json in Graph's envelope {"data": [...]}, latest start first,
// as Graph lists a page's events; a page with no file answers 404 with a Graph-style error.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors();
var app = builder.Build();
app.UseCors(policy => policy.AllowAnyOrigin());
var data = Path.Combine(builder.Environment.ContentRootPath, builder.Configuration["Data"] ?? "data");

app.MapGet("/{page}/events", (string page) =>
{
    var file = Path.Combine(data, page + ".json");
    if (!File.Exists(file))
    {
        return Results.Json(new { error = new { message = $"Unsupported get request. Object with ID '{page}' does not exist.", type = "GraphMethodException", code = 100 } }, statusCode: 404);
    }
    var events = JsonNode.Parse(File.ReadAllText(file)).AsArray()
        .OrderByDescending(e => DateTimeOffset.Parse((string)e["start_time"], CultureInfo.InvariantCulture))
        .Select(e => e.DeepClone());
    return Results.Json(new JsonObject { ["data"] = new JsonArray(events.ToArray()) });
});

app.Run();
