using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// Each list holds only records whose UserId matches the caller's id.
/// </summary>
public interface IMyTodoAppService : IApplicationService
{
    Task<PagedResultDto<InstanceDto>> GetMyInstanceListAsync(InstanceListDto input);
    Task<PagedResultDto<ToTaskDto>> GetMyToTaskListAsync(ToTaskListDto input);
    Task<PagedResultDto<ToReadDto>> GetMyToReadListAsync(ToReadListDto input);
}
