/*
 * Contracts for providers that yield a value with no input, either directly or awaited, optionally
 * carrying a settable message.
 */
using System.Threading.Tasks;

namespace TalveFen.Common.ValueProviders.Interfaces;

   public interface IProviderAsync<T>
    {
        Task<T> Provide();
    }
    public interface IProviderWithMessage<T> : IProvider<T>
    {
        string Message { get; set; }
    }
    public interface IProvider<T>
    {
        T? Provide();
    }  
