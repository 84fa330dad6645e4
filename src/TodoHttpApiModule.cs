using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using IxvoLio.Abp.Todo.Localization;

namespace IxvoLio.Abp.Todo;

/// <summary>
/// DependsOn loads the contracts module, which defines the app-service interfaces, and ASP.NET Core
/// MVC before this module.
/// </summary>
[DependsOn(
    typeof(TodoApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
)]
public class TodoHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, MVC would not scan this assembly for controllers. The IfNotExists form
            // skips adding it a second time.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TodoHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<TodoResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
