// Stand-in for ABP's DDD, object-mapping and AutoMapper packages: CRUD over EF Core and AutoMapper.
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public interface IObjectMapper<TContext> : IObjectMapper;
}

namespace Volo.Abp.AutoMapper
{
    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }

    public class AbpAutoMapperOptions
    {
        public Dictionary<Assembly, bool> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate = false) => Maps[typeof(TModule).Assembly] = validate;
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton(provider => new MapperConfiguration(configuration =>
                configuration.AddMaps(provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps.Keys)).CreateMapper());
            context.Services.AddTransient<IObjectMapper, AutoMapperObjectMapper<AbpAutoMapperModule>>();
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            var configuration = (IGlobalConfiguration)context.ServiceProvider.GetRequiredService<IMapper>().ConfigurationProvider;
            foreach (var map in context.ServiceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps.Where(map => map.Value))
            {
                Array.ForEach(map.Key.GetTypes().Where(typeof(Profile).IsAssignableFrom).ToArray(), profile => configuration.AssertConfigurationIsValid(profile.FullName));
            }
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public record EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    /// <summary>
    /// Has no paging or sorting fields, unlike ABP's type, which carries Sorting, SkipCount and
    /// MaxResultCount.
    /// </summary>
    public class PagedAndSortedResultRequestDto;

    public record PagedResultDto<T>(IReadOnlyList<T> Items);
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        /// <summary>
        /// The setter is public here, whereas ABP's Entity keeps the Id setter protected.
        /// </summary>
        public TKey Id { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateUpdateInput>
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateUpdateInput>(DbContext dbContext, IObjectMapper objectMapper)
        : ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateUpdateInput>, ITransientDependency
        where TEntity : class
    {
        public virtual async Task<TEntityDto> GetAsync(TKey id) => MapToDto(await FindAsync(id).ConfigureAwait(false));

        /// <summary>
        /// The input is ignored and every row is returned, unlike ABP's CrudAppService, which
        /// applies the request's sorting, skip and page size and also fills TotalCount.
        /// </summary>
        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input) =>
            new((await dbContext.Set<TEntity>().ToListAsync().ConfigureAwait(false)).ConvertAll(MapToDto));

        public virtual Task<TEntityDto> CreateAsync(TCreateUpdateInput input) => SaveAsync(dbContext.Add(objectMapper.Map<TCreateUpdateInput, TEntity>(input)).Entity);

        public virtual async Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input) =>
            await SaveAsync(objectMapper.Map(input, await FindAsync(id).ConfigureAwait(false))).ConfigureAwait(false);

        private async Task<TEntityDto> SaveAsync(TEntity entity)
        {
            await dbContext.SaveChangesAsync().ConfigureAwait(false);
            return MapToDto(entity);
        }

        private async Task<TEntity> FindAsync(TKey id) =>
            await dbContext.FindAsync<TEntity>(id).ConfigureAwait(false) ?? throw new KeyNotFoundException(id.ToString());

        private TEntityDto MapToDto(TEntity entity) => objectMapper.Map<TEntity, TEntityDto>(entity);
    }
}
