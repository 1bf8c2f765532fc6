// Stand-in for the EWS managed API (Exchange is a host program): a folder's named configuration object (XML data only).
namespace Microsoft.Exchange.WebServices.Data
{
    public class UserConfiguration
    {
        private readonly ExchangeService service;
        private string name;
        private FolderId parentFolderId;

        public UserConfiguration(ExchangeService service) { this.service = service; }

        public byte[] XmlData { get; set; }

        /// <summary>Throws ServiceResponseException (ErrorItemNotFound) when the folder has no such configuration.</summary>
        public static Task<UserConfiguration> Bind(ExchangeService service, string name, FolderId parentFolderId, UserConfigurationProperties properties)
        {
            service.Trace("EwsRequest", $"GetUserConfiguration {name} in {parentFolderId}");
            var configuration = new UserConfiguration(service) { name = name, parentFolderId = parentFolderId };
            // Ignores properties and always loads XmlData, while EWS returns only the properties
            // asked for.
            configuration.XmlData = service.Store.GetConfiguration(parentFolderId, name);
            return System.Threading.Tasks.Task.FromResult(configuration);
        }

        public System.Threading.Tasks.Task Save(string name, FolderId parentFolderId)
        {
            this.name = name;
            this.parentFolderId = parentFolderId;
            return Update();
        }

        public System.Threading.Tasks.Task Update()
        {
            service.Trace("EwsRequest", $"UpdateUserConfiguration {name} in {parentFolderId}");
            service.Store.SetConfiguration(parentFolderId, name, XmlData);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
