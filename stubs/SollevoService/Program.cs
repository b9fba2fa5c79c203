// Stand-in for the municipal card service, which can't be had here. It answers POST
// /get-card-scanner, keeping card balances per pool loaded from cards.json beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace SollevoService
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18080/";
            Start(prefix);
            Console.WriteLine($"Card service stand-in listening on {prefix}");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "cards.json");
            var pools = JsonSerializer.Deserialize<Dictionary<int, Dictionary<string, decimal>>>(File.ReadAllText(file));

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();

            Task.Run(async () =>
            {
                while (true)
                {
                    Answer(await listener.GetContextAsync(), pools);
                }
            });

            return listener;
        }

        private static void Answer(HttpListenerContext context, Dictionary<int, Dictionary<string, decimal>> pools)
        {
            var (code, message) = (404, "not found");
            string processId = null, referenceCode = null;

            if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/get-card-scanner")
            {
                var request = JsonDocument.Parse(context.Request.InputStream).RootElement;
                var amount = request.GetProperty("amount").GetDecimal();
                var scan = request.GetProperty("scan").GetString();

                if (context.Request.Headers["api_secret"] == null)
                    (code, message) = (401, "api_secret header missing");
                else if (!pools.TryGetValue(request.GetProperty("pool_id").GetInt32(), out var cards))
                    (code, message) = (404, "unknown pool");
                else if (!cards.TryGetValue(scan, out var balance))
                    (code, message) = (404, "unknown card");
                else if (amount <= 0)
                    (code, message) = (400, "amount must be above zero");
                else if (amount > balance)
                    (code, message) = (402, "insufficient balance");
                else
                {
                    cards[scan] = balance - amount;
                    (code, message) = (200, "success");
                    processId = Guid.NewGuid().ToString("N");
                    referenceCode = Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
                }
            }

            context.Response.StatusCode = code;
            context.Response.ContentType = "application/json";
            JsonSerializer.Serialize(context.Response.OutputStream,
                new { message, code, process_id = processId, reference_code = referenceCode });
            context.Response.Close();
        }
    }
}
