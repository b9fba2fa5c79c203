/*
 * Contract for submitting a scanned card value with an amount and getting a Response back.
 */
using System.Threading.Tasks;

namespace PrivateCard
{
    public interface IExternalCartApi
    {
        Task<Response> ScanCardAsync(string scan, decimal amount);
    }
}
