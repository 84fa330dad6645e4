using IxvoLio.Abp.Todo.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace IxvoLio.Abp.Todo;

public abstract class TodoController : AbpControllerBase
{
    protected TodoController()
    {
        LocalizationResource = typeof(TodoResource);
    }
}
