using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Users;

namespace IxvoLio.Abp.Todo;

public class MyTodoAppService : ApplicationService, IMyTodoAppService
{
    private readonly ICurrentUser _currentUser;
    private readonly IRepository<InstanceDto, Guid> _instanceRepository;
    private readonly IRepository<ToTaskDto, Guid> _toTaskRepository;
    private readonly IRepository<ToReadDto, Guid> _toReadRepository;

    public MyTodoAppService(ICurrentUser currentUser, IRepository<InstanceDto, Guid> instanceRepository, IRepository<ToTaskDto, Guid> toTaskRepository, IRepository<ToReadDto, Guid> toReadRepository)
    {
        _currentUser = currentUser;
        _instanceRepository = instanceRepository;
        _toTaskRepository = toTaskRepository;
        _toReadRepository = toReadRepository;
    }

    public async Task<PagedResultDto<InstanceDto>> GetMyInstanceListAsync(InstanceListDto input)
    {
        // With no valid user id, Id is null. A non-nullable UserId never equals null, so the list
        // comes back empty.
        return ToPagedResult(await _instanceRepository.GetListAsync(e => e.UserId == _currentUser.Id), input);
    }

    public async Task<PagedResultDto<ToTaskDto>> GetMyToTaskListAsync(ToTaskListDto input)
    {
        // Filtering runs before paging, so TotalCount counts only this user's records.
        return ToPagedResult(await _toTaskRepository.GetListAsync(e => e.UserId == _currentUser.Id), input);
    }

    public async Task<PagedResultDto<ToReadDto>> GetMyToReadListAsync(ToReadListDto input)
    {
        return ToPagedResult(await _toReadRepository.GetListAsync(e => e.UserId == _currentUser.Id), input);
    }
}
