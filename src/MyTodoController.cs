using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// 我的待办任务
/// </summary>
[RemoteService(Name = "TodoService")]
[Area("Todo")]
[Route("api/todo/my")]
public class MyTodoController : TodoController, IMyTodoAppService
{
    /// <summary>
    /// Every list here belongs to the current user; filtering by user is left to the application
    /// service.
    /// </summary>
    private readonly IMyTodoAppService _appService;

    public MyTodoController(IMyTodoAppService appService)
    {
        _appService = appService;
    }

    /// <summary>
    /// Reuses InstanceListDto, so any filter added for the general instance list also appears on
    /// this endpoint.
    /// </summary>
    [HttpGet]
    [Route("instance")]
    public Task<PagedResultDto<InstanceDto>> GetMyInstanceListAsync(InstanceListDto input)
    {
        return _appService.GetMyInstanceListAsync(input);
    }

    [HttpGet]
    [Route("totask")]
    public Task<PagedResultDto<ToTaskDto>> GetMyToTaskListAsync(ToTaskListDto input)
    {
        return _appService.GetMyToTaskListAsync(input);
    }

    [HttpGet]
    [Route("toread")]
    public Task<PagedResultDto<ToReadDto>> GetMyToReadListAsync(ToReadListDto input)
    {
        return _appService.GetMyToReadListAsync(input);
    }
}
