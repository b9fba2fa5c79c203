/*
 * Result of a card scan, filled from the external service's reply by SollevoBelediyesi.
 */
namespace PrivateCard
{
    public class Response
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public int Code { get; set; }

        public string ProcessId { get; set; }

        public string ReferenceCode { get; set; }
    }
}
