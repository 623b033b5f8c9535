// Stand-in for ABP's navigation package; IsGrantedAsync stands in for sign-in, granting configured names.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;

    public string Icon { get; } = icon;

    public List<ApplicationMenuItem> Items { get; } = new();

    /// <summary>
    /// Returns nothing here, unlike ABP, whose AddItem returns the item it was called on so calls
    /// can be chained.
    /// </summary>
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name) => Task.FromResult(serviceProvider.GetRequiredService<IConfiguration>()
        .GetSection("GrantedPermissions").GetChildren().Any(permission => permission.Value == name));
}
