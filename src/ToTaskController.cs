using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// 待办任务
/// </summary>
[RemoteService(Name = "TodoService")]
[Area("Todo")]
[Route("api/todo/totask")]
public class ToTaskController : TodoController, IToTaskAppService
{
    private readonly IToTaskAppService _appService;

    public ToTaskController(IToTaskAppService appService)
    {
        _appService = appService;
    }

    [HttpGet("{id}")]
    public Task<ToTaskDto> GetAsync(Guid id)
    {
        return _appService.GetAsync(id);
    }

    [HttpGet]
    public Task<PagedResultDto<ToTaskDto>> GetListAsync(ToTaskListDto input)
    {
        return _appService.GetListAsync(input);
    }

    [HttpPost]
    public Task<ToTaskDto> CreateAsync(CreateToTaskDto input)
    {
        return _appService.CreateAsync(input);
    }

    /// <summary>
    /// Neither this PUT nor the DELETE puts id in its route template, so id must arrive from
    /// outside the URL path.
    /// </summary>
    [HttpPut]
    public Task<ToTaskDto> UpdateAsync(Guid id, UpdateToTaskDto input)
    {
        return _appService.UpdateAsync(id, input);
    }

    [HttpDelete]
    public Task DeleteAsync(Guid id)
    {
        return _appService.DeleteAsync(id);
    }

    /// <summary>
    /// The batch endpoints are told apart from each other only by verb, and from the single-item
    /// POST and PUT by the many suffix.
    /// </summary>
    [HttpPost]
    [Route("many")]
    public Task<List<ToTaskDto>> CreateManyAsync(List<CreateToTaskDto> inputs)
    {
        return _appService.CreateManyAsync(inputs);
    }

    /// <summary>
    /// The dictionary is keyed by task id, one update input per task, so duplicate ids can't be
    /// sent.
    /// </summary>
    [HttpPut]
    [Route("many")]
    public Task<List<ToTaskDto>> UpdateManyAsync(Dictionary<Guid, UpdateToTaskDto> inputs)
    {
        return _appService.UpdateManyAsync(inputs);
    }

    /// <summary>
    /// Takes the instance id from the path and returns that instance's tasks as a plain list, with
    /// no paging.
    /// </summary>
    [HttpGet]
    [Route("by-instance-id/{instanceId}")]
    public Task<List<ToTaskDto>> GetListByInstanceId(Guid instanceId)
    {
        return _appService.GetListByInstanceId(instanceId);
    }
}
