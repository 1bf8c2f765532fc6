namespace CYNOVIK.RxPlusService.BL.Helpers;

/// <summary>
/// The menu of the service app for a company. Nothing in the project names its entries, so it
/// carries none.
/// </summary>
public class MenuItems
{
}

public static class MenuHelper
{
    /// <summary>
    /// Builds the menu of the given company.
    /// </summary>
    public static Task<MenuItems> GetMenuItems(string companyId)
    {
        return Task.FromResult(new MenuItems());
    }
}
