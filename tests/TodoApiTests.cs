using System.Net;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace IxvoLio.Abp.Todo.Tests;

public class TodoApiTests
{
    private const string UserId = "3f2504e0-4f89-41d3-9a0c-0305e82c3301";

    private const string InstanceBody = "{\"name\":\"Leave request\",\"userId\":\"" + UserId + "\"}";

    private const string TaskBody = "{\"instanceId\":\"" + UserId + "\",\"userId\":\"" + UserId + "\",\"name\":\"Sign contract\"}";

    private readonly HttpClient _client = new WebApplicationFactory<Program>().CreateClient();

    [Theory]
    [InlineData("instance", InstanceBody, "name")]
    [InlineData("totask", TaskBody, "name")]
    [InlineData("toread", TaskBody, "name")]
    [InlineData("tourge", "{\"toTaskId\":\"" + UserId + "\",\"content\":\"Please approve today\"}", "content")]
    public async Task CreateGetUpdateListDelete(string route, string body, string field)
    {
        var id = (await SendAsync(HttpMethod.Post, route, body)).GetProperty("id").GetString();
        await SendAsync(HttpMethod.Post, route, body);

        Assert.Equal(id, (await SendAsync(HttpMethod.Get, $"{route}/{id}")).GetProperty("id").GetString());
        var updated = await SendAsync(HttpMethod.Put, $"{route}?id={id}", $"{{\"{field}\":\"Renamed\"}}");
        Assert.Equal("Renamed", updated.GetProperty(field).GetString());
        var page = await SendAsync(HttpMethod.Get, $"{route}?SkipCount=1&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(1, page.GetProperty("items").GetArrayLength());

        (await _client.DeleteAsync($"api/todo/{route}?id={id}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"api/todo/{route}/{id}")).StatusCode);
    }

    [Theory]
    [InlineData("totask")]
    [InlineData("toread")]
    public async Task CreateManyUpdateManyAndListByInstance(string route)
    {
        var instanceId = Guid.NewGuid();
        string Body(Guid instance, string name) => $"{{\"instanceId\":\"{instance}\",\"userId\":\"{UserId}\",\"name\":\"{name}\"}}";
        await SendAsync(HttpMethod.Post, route, Body(Guid.NewGuid(), "Other"));

        var created = await SendAsync(HttpMethod.Post, $"{route}/many", $"[{Body(instanceId, "A")},{Body(instanceId, "B")}]");
        Assert.Equal(new[] { "A", "B" }, created.EnumerateArray().Select(e => e.GetProperty("name").GetString()));
        var ids = created.EnumerateArray().Select(e => e.GetProperty("id").GetString()).ToList();
        var updates = string.Join(",", ids.Select(id => $"\"{id}\":{{\"name\":\"Signed\"}}"));
        var updated = await SendAsync(HttpMethod.Put, $"{route}/many", $"{{{updates}}}");
        Assert.Equal(new[] { "Signed", "Signed" }, updated.EnumerateArray().Select(e => e.GetProperty("name").GetString()));

        var byInstance = await SendAsync(HttpMethod.Get, $"{route}/by-instance-id/{instanceId}");
        Assert.Equal(ids.Order(), byInstance.EnumerateArray().Select(e => e.GetProperty("id").GetString()).Order());
    }

    [Theory]
    [InlineData("instance", InstanceBody)]
    [InlineData("totask", TaskBody)]
    [InlineData("toread", TaskBody)]
    public async Task MyListsHoldOnlyTheCurrentUsersItems(string route, string body)
    {
        await SendAsync(HttpMethod.Post, route, body);
        await SendAsync(HttpMethod.Post, route, body);
        await SendAsync(HttpMethod.Post, route, body.Replace(UserId, Guid.NewGuid().ToString()));
        Assert.Equal(0, (await SendAsync(HttpMethod.Get, $"my/{route}")).GetProperty("totalCount").GetInt32());

        _client.DefaultRequestHeaders.Add("X-User-Id", UserId);
        var page = await SendAsync(HttpMethod.Get, $"my/{route}?SkipCount=1&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(UserId, page.GetProperty("items")[0].GetProperty("userId").GetString());
    }

    private async Task<JsonElement> SendAsync(HttpMethod method, string route, string json = null)
    {
        var request = new HttpRequestMessage(method, "api/todo/" + route);
        if (json != null)
        {
            request.Content = new StringContent(json, Encoding.UTF8, "application/json");
        }

        var response = await _client.SendAsync(request);
        response.EnsureSuccessStatusCode();
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }
}
