using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo;

public interface IToTaskAppService : ICrudAppService<ToTaskDto, Guid, ToTaskListDto, CreateToTaskDto, UpdateToTaskDto>
{
    Task<List<ToTaskDto>> CreateManyAsync(List<CreateToTaskDto> inputs);
    /// <summary>
    /// Keys are the ids of the records to change, and each value renames that record.
    /// </summary>
    Task<List<ToTaskDto>> UpdateManyAsync(Dictionary<Guid, UpdateToTaskDto> inputs);
    Task<List<ToTaskDto>> GetListByInstanceId(Guid instanceId);
}

public class ToTaskDto : EntityDto<Guid>
{
    public Guid InstanceId { get; set; }
    public Guid UserId { get; set; }
    public string Name { get; set; }
}

public class CreateToTaskDto
{
    public Guid InstanceId { get; set; }
    public Guid UserId { get; set; }
    public string Name { get; set; }
}

/// <summary>
/// Instance and user are fixed at creation. Only the name can be updated.
/// </summary>
public class UpdateToTaskDto
{
    public string Name { get; set; }
}

public class ToTaskListDto : PagedResultRequestDto
{
}
