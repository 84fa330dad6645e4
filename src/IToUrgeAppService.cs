using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// One DTO serves both create and update, so an update can also move the urge to another ToTaskId.
/// </summary>
public interface IToUrgeAppService : ICrudAppService<ToUrgeDto, Guid, ToUrgeListDto, CreateOrUpdateToUrgeDto, CreateOrUpdateToUrgeDto>
{
}

public class ToUrgeDto : EntityDto<Guid>
{
    public Guid ToTaskId { get; set; }
    public string Content { get; set; }
}

public class CreateOrUpdateToUrgeDto
{
    public Guid ToTaskId { get; set; }
    public string Content { get; set; }
}

public class ToUrgeListDto : PagedResultRequestDto
{
}
