using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// Plain CRUD only, with no batch or per-task listing as tasks have.
/// </summary>
public class ToUrgeAppService : CrudAppService<ToUrgeDto, ToUrgeListDto, CreateOrUpdateToUrgeDto, CreateOrUpdateToUrgeDto>, IToUrgeAppService
{
    public ToUrgeAppService(IRepository<ToUrgeDto, Guid> repository)
        : base(repository)
    {
    }
}
