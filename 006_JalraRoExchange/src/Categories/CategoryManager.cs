using JalraRo.Exchange.Categories.Ews;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalraRo.Exchange.Categories
{
    /// <summary>
    /// Manages the master category list of one mailbox's calendar folder. The constructor is
    /// private, so instances come only from GetManagerAsync.
    /// </summary>
    public class CategoryManager
    {
        /// <summary>
        /// Holt Instanz des CategoryManager
        /// </summary>
        public static async Task<CategoryManager> GetManagerAsync(IUserData userData)
        {
            // Tracing follows whether the shared LogTraceListener is currently enabled.
            return await GetManagerAsync(userData, LogTraceListener.Instance.IsEnabled);
        }

        /// <summary>
        /// Holt Instanz des CategoryManager
        /// </summary>
        public static async Task<CategoryManager> GetManagerAsync(IUserData userData, bool enableTrace = false)
        {
            Mailbox mailbox = EwsService.GetMailbox(userData);
            FolderId calendarId = new FolderId(WellKnownFolderName.Calendar, mailbox);

            // Both branches connect as Exchange2010_SP1. They differ only in whether
            // LogTraceListener is passed as the trace listener.
            if (enableTrace)
            {
                return new CategoryManager
                {
                    service = await EwsService.ConnectToServiceAsync(userData, ExchangeVersion.Exchange2010_SP1, LogTraceListener.Instance),
                    folderId = calendarId
                };
            }
            else
            {
                return new CategoryManager
                {
                    service = await EwsService.ConnectToServiceAsync(userData, ExchangeVersion.Exchange2010_SP1),
                    folderId = calendarId
                };
            }
        }

        /// <summary>
        /// Exchange Service
        /// </summary>
        private ExchangeService service = null;
        /// <summary>
        /// Calender Folder ID
        /// </summary>
        private FolderId folderId = null;

        private CategoryManager() { }

        /// <summary>
        /// Add or Update Category in mailbox
        /// </summary>
        public async System.Threading.Tasks.Task AddOrUpdateCategoryAsync(Category category)
        {
            // force is always false here, while AddOrUpdateCategoriesAsync passes on its caller's
            // value.
            MasterCategoryList categoryList = await MasterCategoryList.BindOrCreateAsync(service, folderId, false);

            // Writes back to the mailbox only when the list actually changed.
            if (this.AddOrUpdateCategory(categoryList, category))
            {
                await categoryList.UpdateAsync();
            }
        }

        /// <summary>
        /// Add Or Update Category to Mailbox
        /// </summary>
        /// <param name="categoryList">categoryList of mailbox or new created list</param>
        /// <param name="category">category to add or update</param>
        /// <returns>true if changes in mailbox, otherwise false</returns>
        private bool AddOrUpdateCategory(MasterCategoryList categoryList, Category category)
        {
            // Names are matched case-sensitively with ==, so a name in different case is added as
            // a second category.
            bool changed = false;

            // Kategorie suchen
            Ews.Category currentCategory = categoryList.Categories.Find(cat => cat.Name == category.Name);

            // Kategorie nicht gefunden?
            if (currentCategory == null)
            {
                currentCategory = new Ews.Category(category.Name, category.Color);
                categoryList.Categories.Add(currentCategory);
                changed = true;
            }
            else
            {
                // An existing category keeps everything else, and an equal colour is not counted
                // as a change.
                if (currentCategory.Color != category.Color)
                {
                    currentCategory.Color = category.Color;
                    changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// Add Or Update multiple Categories to mailbox
        /// </summary>
        /// <param name="categories">Categories to add or update</param>
        public async System.Threading.Tasks.Task AddOrUpdateCategoriesAsync(IEnumerable<Category> categories, bool force)
        {
            bool changed = false;
            MasterCategoryList categoryList = await MasterCategoryList.BindOrCreateAsync(service, folderId, force);

            // All categories are merged into one list, so the mailbox is updated at most once per
            // call.
            foreach (Category category in categories)
            {
                if (this.AddOrUpdateCategory(categoryList, category))
                {
                    changed = true;
                }
            }

            if (changed)
            {
                await categoryList.UpdateAsync();
            }
        }
    }
}
