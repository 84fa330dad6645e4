using IxvoLio.Abp.Todo.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Todo;

public class TodoApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<TodoResource>());
    }
}
