using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Todo;

public class ToReadAppService : CrudAppService<ToReadDto, ToReadListDto, CreateToReadDto, UpdateToReadDto>, IToReadAppService
{
    public ToReadAppService(IRepository<ToReadDto, Guid> repository)
        : base(repository)
    {
    }

    public async Task<List<ToReadDto>> CreateManyAsync(List<CreateToReadDto> inputs)
    {
        // The creates run concurrently, but the results keep input order because Task.WhenAll
        // returns them in task order. Empty input gives an empty list.
        return (await Task.WhenAll(inputs.Select(CreateAsync))).ToList();
    }

    public async Task<List<ToReadDto>> UpdateManyAsync(Dictionary<Guid, UpdateToReadDto> inputs)
    {
        return (await Task.WhenAll(inputs.Select(input => UpdateAsync(input.Key, input.Value)))).ToList();
    }

    public Task<List<ToReadDto>> GetListByInstanceId(Guid instanceId)
    {
        return Repository.GetListAsync(e => e.InstanceId == instanceId);
    }
}
