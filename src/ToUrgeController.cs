using System;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// 催办任务
/// </summary>
[RemoteService(Name = "TodoService")]
[Area("Todo")]
[Route("api/todo/tourge")]
public class ToUrgeController : TodoController, IToUrgeAppService
{
    /// <summary>
    /// This is the only collaborator; the controller keeps no other state.
    /// </summary>
    private readonly IToUrgeAppService _appService;

    public ToUrgeController(IToUrgeAppService appService)
    {
        _appService = appService;
    }

    [HttpGet("{id}")]
    public Task<ToUrgeDto> GetAsync(Guid id)
    {
        return _appService.GetAsync(id);
    }

    [HttpGet]
    public Task<PagedResultDto<ToUrgeDto>> GetListAsync(ToUrgeListDto input)
    {
        return _appService.GetListAsync(input);
    }

    [HttpPost]
    public Task<ToUrgeDto> CreateAsync(CreateOrUpdateToUrgeDto input)
    {
        return _appService.CreateAsync(input);
    }

    /// <summary>
    /// The same DTO serves create and update. Here id is not in the empty route template, so it is
    /// bound from elsewhere in the request.
    /// </summary>
    [HttpPut]
    public Task<ToUrgeDto> UpdateAsync(Guid id, CreateOrUpdateToUrgeDto input)
    {
        return _appService.UpdateAsync(id, input);
    }

    [HttpDelete]
    public Task DeleteAsync(Guid id)
    {
        return _appService.DeleteAsync(id);
    }
}
