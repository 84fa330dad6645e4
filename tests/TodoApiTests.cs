using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace IxvoLio.Abp.Todo.Tests;

public class TodoApiTests
{
    private const string UserId = "3f2504e0-4f89-41d3-9a0c-0305e82c3301";

    private const string InstanceId = "9b2f8c1e-7d3a-4e5b-8f60-1a2b3c4d5e6f";

    private const string InstanceBody = "{\"name\":\"Leave request\",\"userId\":\"" + UserId + "\"}";

    private const string TaskBody = "{\"instanceId\":\"" + InstanceId + "\",\"userId\":\"" + UserId + "\",\"name\":\"Sign contract\"}";

    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own host and an empty
    /// singleton store.
    /// </summary>
    private readonly HttpClient _client = new WebApplicationFactory<Program>().CreateClient();

    /// <summary>
    /// The urge's ToTaskId reuses UserId. No matching task has to exist, because nothing checks it.
    /// </summary>
    [Theory]
    [InlineData("instance", InstanceBody, "name")]
    [InlineData("totask", TaskBody, "name")]
    [InlineData("toread", TaskBody, "name")]
    [InlineData("tourge", "{\"toTaskId\":\"" + UserId + "\",\"content\":\"Please approve today\"}", "content")]
    public async Task CreateGetUpdateListDelete(string route, string body, string field)
    {
        var id = (await SendAsync(HttpMethod.Post, route, body))["id"].ToString();
        // A second record makes totalCount 2, so SkipCount=1 with MaxResultCount=1 must return
        // exactly one item.
        await SendAsync(HttpMethod.Post, route, body);

        Assert.Equal(id, (await SendAsync(HttpMethod.Get, $"{route}/{id}"))["id"].ToString());
        // The id travels in the query string and the changed field in the JSON body.
        Assert.Equal("Renamed", (await SendAsync(HttpMethod.Put, $"{route}?id={id}", $"{{\"{field}\":\"Renamed\"}}"))[field].ToString());
        var page = await SendAsync(HttpMethod.Get, $"{route}?SkipCount=1&MaxResultCount=1");
        Assert.Equal(2, (int)page["totalCount"]);
        Assert.Single(page["items"].AsArray());

        (await _client.DeleteAsync($"api/todo/{route}?id={id}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"api/todo/{route}/{id}")).StatusCode);
    }

    [Theory]
    [InlineData("totask")]
    [InlineData("toread")]
    public async Task CreateManyUpdateManyAndListByInstance(string route)
    {
        // The second item gets a fresh instance id, so listing by InstanceId must return only the
        // first item.
        var other = TaskBody.Replace(InstanceId, Guid.NewGuid().ToString());
        var created = await SendAsync(HttpMethod.Post, $"{route}/many", $"[{TaskBody},{other}]");
        Assert.Equal(InstanceId, created[0]["instanceId"].ToString());
        var updated = await SendAsync(HttpMethod.Put, $"{route}/many", $"{{\"{created[0]["id"]}\":{{\"name\":\"B\"}},\"{created[1]["id"]}\":{{\"name\":\"B\"}}}}");
        Assert.Equal(new[] { "B", "B" }, updated.AsArray().Select(e => e["name"].ToString()));

        var byInstance = await SendAsync(HttpMethod.Get, $"{route}/by-instance-id/{InstanceId}");
        Assert.Equal(created[0]["id"].ToString(), Assert.Single(byInstance.AsArray())["id"].ToString());
    }

    [Theory]
    [InlineData("instance", InstanceBody)]
    [InlineData("totask", TaskBody)]
    [InlineData("toread", TaskBody)]
    public async Task MyListsHoldOnlyTheCurrentUsersItems(string route, string body)
    {
        await SendAsync(HttpMethod.Post, route, body);
        await SendAsync(HttpMethod.Post, route, body.Replace(UserId, Guid.NewGuid().ToString()));
        // No X-User-Id header is sent yet, so the current user id is null and nothing matches.
        Assert.Equal(0, (int)(await SendAsync(HttpMethod.Get, $"my/{route}"))["totalCount"]);

        // The header is set on the shared client, so every later request in this test carries it.
        _client.DefaultRequestHeaders.Add("X-User-Id", UserId);
        var items = (await SendAsync(HttpMethod.Get, $"my/{route}"))["items"].AsArray();
        Assert.Equal(UserId, Assert.Single(items)["userId"].ToString());
    }

    private async Task<JsonNode> SendAsync(HttpMethod method, string route, string json = null)
    {
        var content = json == null ? null : new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.SendAsync(new HttpRequestMessage(method, "api/todo/" + route) { Content = content });
        // This throws on any non-success status, so each call through it also asserts success.
        return JsonNode.Parse(await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync());
    }
}
