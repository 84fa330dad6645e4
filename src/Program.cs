using IxvoLio.Abp.Todo;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;

var builder = WebApplication.CreateBuilder(args);
// Registered as a singleton so records persist across requests. A transient registration would
// give every request an empty store.
builder.Services.AddSingleton(typeof(IRepository<,>), typeof(MemoryRepository<,>));
await builder.Services.AddApplicationAsync<TodoHttpApiModule>();
var app = builder.Build();
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
app.MapControllers();
await app.RunAsync();
