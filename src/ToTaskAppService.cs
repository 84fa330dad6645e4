using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Todo;

public class ToTaskAppService : CrudAppService<ToTaskDto, ToTaskListDto, CreateToTaskDto, UpdateToTaskDto>, IToTaskAppService
{
    public ToTaskAppService(IRepository<ToTaskDto, Guid> repository)
        : base(repository)
    {
    }

    public async Task<List<ToTaskDto>> CreateManyAsync(List<CreateToTaskDto> inputs)
    {
        // Task.WhenAll returns results in task order, so the output lines up with the inputs. An
        // empty list yields an empty result.
        return (await Task.WhenAll(inputs.Select(CreateAsync))).ToList();
    }

    public async Task<List<ToTaskDto>> UpdateManyAsync(Dictionary<Guid, UpdateToTaskDto> inputs)
    {
        return (await Task.WhenAll(inputs.Select(input => UpdateAsync(input.Key, input.Value)))).ToList();
    }

    public Task<List<ToTaskDto>> GetListByInstanceId(Guid instanceId)
    {
        return Repository.GetListAsync(e => e.InstanceId == instanceId);
    }
}
