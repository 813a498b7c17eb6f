// Replacement of the old Microsoft.AspNetCore.Blazor package: GetJsonAsync, reading with
// System.Text.Json. Dates come as the Graph API writes them (offset without a colon, +0100) or as
// ISO 8601, and are read as local times.
using System;
using System.Globalization;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Microsoft.AspNetCore.Blazor
{
    public static class HttpClientJsonExtensions
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Converters = { new DateConverter() } };

        public static async Task<T> GetJsonAsync<T>(this HttpClient httpClient, string requestUri)
            => JsonSerializer.Deserialize<T>(await httpClient.GetStringAsync(requestUri), Options);

        private class DateConverter : JsonConverter<DateTime>
        {
            public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
                => DateTimeOffset.Parse(reader.GetString(), CultureInfo.InvariantCulture).LocalDateTime;

            public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
                => writer.WriteStringValue(value);
        }
    }
}
