using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo;

public interface IToReadAppService : ICrudAppService<ToReadDto, Guid, ToReadListDto, CreateToReadDto, UpdateToReadDto>
{
    Task<List<ToReadDto>> CreateManyAsync(List<CreateToReadDto> inputs);
    /// <summary>
    /// Keys are the ids of the records to change, and each value renames that record.
    /// </summary>
    Task<List<ToReadDto>> UpdateManyAsync(Dictionary<Guid, UpdateToReadDto> inputs);
    Task<List<ToReadDto>> GetListByInstanceId(Guid instanceId);
}

public class ToReadDto : EntityDto<Guid>
{
    public Guid InstanceId { get; set; }
    public Guid UserId { get; set; }
    public string Name { get; set; }
}

public class CreateToReadDto
{
    public Guid InstanceId { get; set; }
    public Guid UserId { get; set; }
    public string Name { get; set; }
}

/// <summary>
/// Instance and user are fixed at creation. Only the name can be updated.
/// </summary>
public class UpdateToReadDto
{
    public string Name { get; set; }
}

public class ToReadListDto : PagedResultRequestDto
{
}
