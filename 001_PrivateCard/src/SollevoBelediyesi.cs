/*
 * Posts a card scan and an amount as JSON to a configured endpoint and maps the JSON reply into a
 * Response. The endpoint and pool id are read from app settings when the object is constructed.
 * Each ScanCardAsync call serializes a CardScanRequest, sends it with an api_secret header and
 * deserializes the reply as a CardScanResponse.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PrivateCard
{
    public class SollevoBelediyesi : IExternalCartApi
    {
        private string _path;

        private int _poolId;

        public SollevoBelediyesi()
        {
            // Falls back to the built-in URL only when the SollevoBelPath key is missing.
            _path = ConfigurationManager.AppSettings["SollevoBelPath"] ?? "https://kys.sollevo.example/get-card-scanner";

            // A missing or non-integer SollevoBelPoolId stops construction, so Factory.Instance()
            // throws too.
            if(!int.TryParse(ConfigurationManager.AppSettings["SollevoBelPoolId"], out var poolId))
            {
                throw new Exception("App.config içerisinde geçerli bir 'SollevoBelPoolId' değeri bulunamadı.");
            }

            _poolId = poolId;
        }

        public async Task<Response> ScanCardAsync(string scan, decimal amount)
        {
            var request = new CardScanRequest(amount, scan)
            {
                pool_id = _poolId
            };

            var json = JsonConvert.SerializeObject(request);

            // A new handler and client are created and disposed on each call, so scans share no
            // connection state.
            using (var handler = new HttpClientHandler())
            {
                using (var client = new HttpClient(handler))
                {
                    var postData = new StringContent(json, Encoding.UTF8, "application/json");

                    client.DefaultRequestHeaders.Add("api_secret", "YOUR_API_SECRET");

                    // A non-success HTTP status does not throw here; the body is parsed
                    // regardless.
                    var response = await client.PostAsync(_path, postData);

                    // An empty or literal null body gives a null result, which makes the property
                    // reads below throw a NullReferenceException.
                    var result = JsonConvert.DeserializeObject<CardScanResponse>(await response.Content.ReadAsStringAsync());

                    // Success is true only when message equals "success" exactly, case-sensitive;
                    // code is copied but not consulted.
                    return new Response()
                    {
                        Code = result.code,
                        ProcessId = result.process_id,
                        ReferenceCode = result.reference_code,
                        Message = result.message,
                        Success = result.message == "success" ? true : false
                    };
                }
            }
        }
    }

    public class CardScanRequest
    {
        public decimal amount { get; set; }

        public string scan { get; set; }

        public int pool_id { get; set; }

        public CardScanRequest(decimal amount, string scan)
        {
            this.amount = amount;
            this.scan = scan;
        }
    }

    public class CardScanResponse
    {
        public string message { get; set; }
        public int code { get; set; }
        public string process_id { get; set; }
        public string reference_code { get; set; }
    }
}
