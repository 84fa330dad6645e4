// Stand-ins for the ABP packages not served: data is kept in memory; the current user comes from X-User-Id.
using System.Collections.Concurrent;
using System.Reflection;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(new AbpServiceConvention()));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }

    public class AbpServiceConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            var isGet = action.Attributes.OfType<HttpGetAttribute>().Any();
            foreach (var parameter in action.Parameters.Where(p => !isGet && p.ParameterType.IsClass && p.ParameterType != typeof(string)))
            {
                parameter.BindingInfo = BindingInfo.GetBindingInfo(new[] { new FromBodyAttribute() });
            }
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>()
        {
            // Adding the same resource type twice silently replaces it here, whereas ABP throws
            // for a duplicate resource.
            return this[typeof(TResource)] = new LocalizationResource();
        }

        public LocalizationResource Get<TResource>()
        {
            return this[typeof(TResource)];
        }
    }

    public class LocalizationResource
    {
        public List<Type> BaseResourceTypes { get; } = new();

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>
    {
        public PagedResultDto(long totalCount, List<T> items)
        {
            TotalCount = totalCount;
            Items = items;
        }

        public long TotalCount { get; }
        public List<T> Items { get; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService
    {
    }

    public interface ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);
        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
        Task<TEntityDto> CreateAsync(TCreateInput input);
        Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input);
        Task DeleteAsync(TKey id);
    }

    public abstract class ApplicationService : ITransientDependency
    {
        protected PagedResultDto<T> ToPagedResult<T>(List<T> items, PagedResultRequestDto input)
        {
            return new PagedResultDto<T>(items.Count, items.Skip(input.SkipCount).Take(input.MaxResultCount).ToList());
        }
    }

    public abstract class CrudAppService<TEntityDto, TGetListInput, TCreateInput, TUpdateInput> : ApplicationService
        where TEntityDto : EntityDto<Guid>
        where TGetListInput : PagedResultRequestDto
    {
        protected readonly IRepository<TEntityDto, Guid> Repository;

        protected CrudAppService(IRepository<TEntityDto, Guid> repository)
        {
            Repository = repository;
        }

        public Task<TEntityDto> GetAsync(Guid id)
        {
            return Repository.GetAsync(id);
        }

        public async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            return ToPagedResult(await Repository.GetListAsync(e => true), input);
        }

        public Task<TEntityDto> CreateAsync(TCreateInput input)
        {
            var entity = input.Adapt<TEntityDto>();
            entity.Id = Guid.NewGuid();
            return Repository.InsertAsync(entity);
        }

        public async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
        {
            // Maps the input onto the stored object in place and saves nothing else, whereas ABP's
            // CrudAppService also calls the repository's UpdateAsync.
            return input.Adapt(await Repository.GetAsync(id));
        }

        public Task DeleteAsync(Guid id)
        {
            return Repository.DeleteAsync(id);
        }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
        where TEntity : EntityDto<TKey>
    {
        Task<List<TEntity>> GetListAsync(Func<TEntity, bool> predicate);
        Task<TEntity> GetAsync(TKey id);
        Task<TEntity> InsertAsync(TEntity entity);
        Task DeleteAsync(TKey id);
    }

    public class MemoryRepository<TEntity, TKey> : IRepository<TEntity, TKey>
        where TEntity : EntityDto<TKey>
    {
        private readonly ConcurrentDictionary<TKey, TEntity> _entities = new();

        public Task<List<TEntity>> GetListAsync(Func<TEntity, bool> predicate)
        {
            return Task.FromResult(_entities.Values.Where(predicate).ToList());
        }

        public Task<TEntity> GetAsync(TKey id)
        {
            return Task.FromResult(_entities.TryGetValue(id, out var entity) ? entity : throw new EntityNotFoundException(typeof(TEntity), id));
        }

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            return Task.FromResult(_entities[entity.Id] = entity);
        }

        public Task DeleteAsync(TKey id)
        {
            _entities.TryRemove(id, out _);
            return Task.CompletedTask;
        }
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : BadHttpRequestException
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"{entityType.Name} {id} was not found", 404)
        {
        }
    }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }
    }

    public class CurrentUser : ICurrentUser, ITransientDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public CurrentUser(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// ABP takes the id from the authenticated user's claims. Here a missing or unparsable
        /// header gives null.
        /// </summary>
        public Guid? Id => Guid.TryParse(_httpContextAccessor.HttpContext?.Request.Headers["X-User-Id"], out var id) ? id : null;
    }
}
