// Stand-in for the EWS managed API (Exchange is a host program): responses, change sets and exceptions.
using System.Collections;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>A request that did not reach the server; the stand-in has no server, so it never throws this.</summary>
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    /// <summary>The server answered a request with an error, e.g. ErrorItemNotFound.</summary>
    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(ServiceError errorCode, string message) : base(message) { ErrorCode = errorCode; }

        public ServiceError ErrorCode { get; }
    }

    public class ServiceResponse
    {
        public ServiceResult Result { get; internal set; }
        public string ErrorMessage { get; internal set; }
    }

    public class MoveCopyItemResponse : ServiceResponse
    {
    }

    public class ServiceResponseCollection<TResponse> : IEnumerable<TResponse> where TResponse : ServiceResponse
    {
        private readonly List<TResponse> responses = new();

        internal void Add(TResponse response) => responses.Add(response);

        /// <summary>Error if any response failed, else Warning if any warned, else Success.</summary>
        public ServiceResult OverallResult =>
            responses.Any(r => r.Result == ServiceResult.Error) ? ServiceResult.Error
            : responses.Any(r => r.Result == ServiceResult.Warning) ? ServiceResult.Warning
            : ServiceResult.Success;

        public IEnumerator<TResponse> GetEnumerator() => responses.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One change of a folder sync; Item is null for a deletion.</summary>
    public class ItemChange
    {
        public ChangeType ChangeType { get; internal set; }
        public Item Item { get; internal set; }
        public ItemId ItemId { get; internal set; }
    }

    public class ChangeCollection<TChange> : IEnumerable<TChange>
    {
        internal readonly List<TChange> Changes = new();

        /// <summary>Pass this to the next SyncFolderItems call to get only the later changes.</summary>
        public string SyncState { get; internal set; }

        public IEnumerator<TChange> GetEnumerator() => Changes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
