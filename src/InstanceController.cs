using System;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// 流程实例
/// </summary>
[RemoteService(Name = "TodoService")]
[Area("Todo")]
[Route("api/todo/instance")]
public class InstanceController : TodoController, IInstanceAppService
{
    private readonly IInstanceAppService _appService;

    public InstanceController(IInstanceAppService appService)
    {
        _appService = appService;
    }

    [HttpGet("{id}")]
    public Task<InstanceDto> GetAsync(Guid id)
    {
        return _appService.GetAsync(id);
    }

    [HttpGet]
    public Task<PagedResultDto<InstanceDto>> GetListAsync(InstanceListDto input)
    {
        return _appService.GetListAsync(input);
    }

    [HttpPost]
    public Task<InstanceDto> CreateAsync(CreateInstanceDto input)
    {
        return _appService.CreateAsync(input);
    }

    /// <summary>
    /// The PUT and DELETE templates are empty, so id is not taken from the URL path and must be
    /// bound from another part of the request.
    /// </summary>
    [HttpPut]
    public Task<InstanceDto> UpdateAsync(Guid id, UpdateInstanceDto input)
    {
        return _appService.UpdateAsync(id, input);
    }

    [HttpDelete]
    public Task DeleteAsync(Guid id)
    {
        return _appService.DeleteAsync(id);
    }
}
