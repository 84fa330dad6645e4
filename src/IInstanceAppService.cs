using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// Listing takes only SkipCount and MaxResultCount, with no filter or sorting fields.
/// </summary>
public interface IInstanceAppService : ICrudAppService<InstanceDto, Guid, InstanceListDto, CreateInstanceDto, UpdateInstanceDto>
{
}

public class InstanceDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public Guid UserId { get; set; }
}

public class CreateInstanceDto
{
    public string Name { get; set; }
    public Guid UserId { get; set; }
}

/// <summary>
/// Only the name can change. UserId is set once, at creation.
/// </summary>
public class UpdateInstanceDto
{
    public string Name { get; set; }
}

public class InstanceListDto : PagedResultRequestDto
{
}
