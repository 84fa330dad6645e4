using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// 待阅任务
/// </summary>
[RemoteService(Name = "TodoService")]
[Area("Todo")]
[Route("api/todo/toread")]
public class ToReadController : TodoController, IToReadAppService
{
    private readonly IToReadAppService _appService;

    public ToReadController(IToReadAppService appService)
    {
        _appService = appService;
    }

    [HttpGet("{id}")]
    public Task<ToReadDto> GetAsync(Guid id)
    {
        return _appService.GetAsync(id);
    }

    [HttpGet]
    public Task<PagedResultDto<ToReadDto>> GetListAsync(ToReadListDto input)
    {
        return _appService.GetListAsync(input);
    }

    [HttpPost]
    public Task<ToReadDto> CreateAsync(CreateToReadDto input)
    {
        return _appService.CreateAsync(input);
    }

    /// <summary>
    /// Like DELETE below, this has no {id} in its template, so id is bound from outside the URL
    /// path.
    /// </summary>
    [HttpPut]
    public Task<ToReadDto> UpdateAsync(Guid id, UpdateToReadDto input)
    {
        return _appService.UpdateAsync(id, input);
    }

    [HttpDelete]
    public Task DeleteAsync(Guid id)
    {
        return _appService.DeleteAsync(id);
    }

    /// <summary>
    /// POST and PUT share the many subroute and differ only by HTTP verb. Batch create returns a
    /// plain list rather than a paged result.
    /// </summary>
    [HttpPost]
    [Route("many")]
    public Task<List<ToReadDto>> CreateManyAsync(List<CreateToReadDto> inputs)
    {
        return _appService.CreateManyAsync(inputs);
    }

    /// <summary>
    /// Each entry's key is the id of the item to update, so the same id cannot appear twice in one
    /// request.
    /// </summary>
    [HttpPut]
    [Route("many")]
    public Task<List<ToReadDto>> UpdateManyAsync(Dictionary<Guid, UpdateToReadDto> inputs)
    {
        return _appService.UpdateManyAsync(inputs);
    }

    /// <summary>
    /// instanceId comes from the URL path, and the items tied to that instance come back as an
    /// unpaged list.
    /// </summary>
    [HttpGet]
    [Route("by-instance-id/{instanceId}")]
    public Task<List<ToReadDto>> GetListByInstanceId(Guid instanceId)
    {
        return _appService.GetListByInstanceId(instanceId);
    }
}
