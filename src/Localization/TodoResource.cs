namespace IxvoLio.Abp.Todo.Localization;

/// <summary>
/// An empty marker type. Only its Type is used, as the key of the localization resource.
/// </summary>
public class TodoResource
{
}
