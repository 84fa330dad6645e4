using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Todo;

public class InstanceAppService : CrudAppService<InstanceDto, InstanceListDto, CreateInstanceDto, UpdateInstanceDto>, IInstanceAppService
{
    /// <summary>
    /// The repository is keyed on the DTO type itself, so DTOs are what gets stored.
    /// </summary>
    public InstanceAppService(IRepository<InstanceDto, Guid> repository)
        : base(repository)
    {
    }
}
