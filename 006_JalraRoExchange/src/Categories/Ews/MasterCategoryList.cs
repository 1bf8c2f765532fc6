using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace JalraRo.Exchange.Categories.Ews
{
    /// <summary>
    /// The master category list of a mailbox: the XML of the "CategoryList" configuration object in
    /// the given folder (the calendar), one category element per category.
    /// </summary>
    public class MasterCategoryList
    {
        internal static readonly XNamespace Namespace = "CategoryList.xsd";
        private const string ConfigurationName = "CategoryList";

        private UserConfiguration configuration;
        private FolderId folderId;
        private XDocument document;
        private bool isNew;

        public List<Category> Categories { get; private set; }

        private MasterCategoryList() { }

        /// <summary>
        /// Reads the folder's list, or starts an empty one when the folder has none yet. With force
        /// the stored list is not read: an empty list is started that replaces it on UpdateAsync.
        /// </summary>
        public static async Task<MasterCategoryList> BindOrCreateAsync(ExchangeService service, FolderId folderId, bool force)
        {
            var list = new MasterCategoryList { folderId = folderId };
            try
            {
                list.configuration = await UserConfiguration.Bind(service, ConfigurationName, folderId, UserConfigurationProperties.XmlData);
            }
            catch (ServiceResponseException ex) when (ex.ErrorCode == ServiceError.ErrorItemNotFound)
            {
                list.configuration = new UserConfiguration(service);
                list.isNew = true;
            }

            if (force || list.configuration.XmlData == null || list.configuration.XmlData.Length == 0)
            {
                list.document = new XDocument(new XElement(Namespace + "categories"));
            }
            else
            {
                using (var stream = new MemoryStream(list.configuration.XmlData))
                {
                    list.document = XDocument.Load(stream);
                }
            }

            list.Categories = list.document.Root.Elements(Namespace + "category").Select(element => new Category(element)).ToList();
            return list;
        }

        /// <summary>
        /// Writes the list back to the mailbox; categories added to Categories become new elements.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateAsync()
        {
            foreach (var category in Categories.Where(category => category.Element.Parent == null))
            {
                document.Root.Add(category.Element);
            }

            configuration.XmlData = Encoding.UTF8.GetBytes(document.ToString(SaveOptions.DisableFormatting));
            if (isNew)
            {
                await configuration.Save(ConfigurationName, folderId);
                isNew = false;
            }
            else
            {
                await configuration.Update();
            }
        }
    }
}
