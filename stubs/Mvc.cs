// Stand-in for ABP's MVC UI, theme and virtual file system packages.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.VirtualFileSystem;

// Namespaces that are only named by using lines, each with a type so that C# resolves it.
namespace Volo.Abp.AspNetCore.Mvc.UI
{
    namespace Bundling { class Namespace; }
    namespace Bootstrap { class Namespace; }
    namespace Theme.Shared.Bundling { class Namespace; }
    namespace Theme.Shared.Toolbars { class Namespace; }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies) =>
            Array.ForEach(assemblies, assembly => AssemblyResources[assembly] = resourceType);
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (builder.PartManager.ApplicationParts.All(part => part.Name != assembly.GetName().Name))
            {
                builder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc().AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider =
                (type, factory) => factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>((options, files) =>
                options.FileProvider = new CompositeFileProvider(files.Value.FileSets));
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }

        public Type ObjectMapperContext { get; set; }

        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        /// <summary>
        /// When ObjectMapperContext is null, MakeGenericType throws here, unlike ABP's page model,
        /// which then falls back to the plain IObjectMapper.
        /// </summary>
        protected IObjectMapper ObjectMapper =>
            (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected virtual NoContentResult NoContent() => new();
    }
}
