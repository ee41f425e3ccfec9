using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Logistica.Tests
{
    /// <summary>
    /// Posts JSON to the page methods of the site started by run.sh, as a terminal does.
    /// </summary>
    public static class Site
    {
        public static readonly HttpClient Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
        public const string Terminale = "T01";
        public const string Operatore = "MARIO";

        /// <summary>
        /// The "d" of the answer; Terminale and Cd_Operatore are added unless args names them.
        /// </summary>
        public static string Call(string page, string method, object args = null)
        {
            JsonObject body = JsonSerializer.SerializeToNode(args ?? new { }).AsObject();
            body.TryAdd("Terminale", Terminale);
            body.TryAdd("Cd_Operatore", Operatore);
            HttpResponseMessage r = Http.PostAsync(page + ".aspx/" + method,
                new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")).Result;
            string text = r.Content.ReadAsStringAsync().Result;
            Assert.True(r.IsSuccessStatusCode, method + ": " + text);
            JsonElement d = JsonDocument.Parse(text).RootElement.GetProperty("d");
            return d.ValueKind == JsonValueKind.Null ? null : d.GetString();
        }

        public static JsonElement Json(string page, string method, object args = null)
        {
            return JsonDocument.Parse(Call(page, method, args)).RootElement;
        }

        public static JsonElement Rows(string method, object args = null)
        {
            return Json("Logistica", method, args);
        }

        /// <summary>
        /// The values of one column, row by row, as text.
        /// </summary>
        public static string[] Column(JsonElement rows, string column)
        {
            return rows.EnumerateArray().Select(r => r.GetProperty(column).ToString()).ToArray();
        }

        /// <summary>
        /// A status procedure's answer: one row, Result 1, empty Messaggio, and the expected outputs.
        /// </summary>
        public static void Accepted(string method, object args, params (string Column, object Value)[] outputs)
        {
            JsonElement row = Rows(method, args).EnumerateArray().Single();
            Assert.Equal(1, row.GetProperty("Result").GetInt32());
            Assert.Equal("", row.GetProperty("Messaggio").GetString());
            foreach (var o in outputs)
            {
                Assert.Equal(Convert.ToString(o.Value, System.Globalization.CultureInfo.InvariantCulture), row.GetProperty(o.Column).ToString());
            }
        }
    }
}
