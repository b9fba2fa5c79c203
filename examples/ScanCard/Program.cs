/*
 * Sends one card scan, using the scan value and amount given on the command line, through
 * Factory.Instance().Api and prints every field of the reply.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using PrivateCard;

namespace ScanCard
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // With the invariant culture, "12.50" parses as 12.5 on any machine, but "12,50" gives
            // 1250 because the comma is read as a thousands separator.
            var amount = decimal.Parse(args[1], CultureInfo.InvariantCulture);
            var response = await Factory.Instance().Api.ScanCardAsync(args[0], amount);

            Console.WriteLine($"Success: {response.Success}");
            Console.WriteLine($"Message: {response.Message}");
            Console.WriteLine($"Code: {response.Code}");
            Console.WriteLine($"ProcessId: {response.ProcessId}");
            Console.WriteLine($"ReferenceCode: {response.ReferenceCode}");
        }
    }
}
