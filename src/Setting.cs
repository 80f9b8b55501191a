/// <summary>
/// Common base of the saved window settings.
/// </summary>
public class Setting
{
}
