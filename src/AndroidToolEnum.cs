/// <summary>
/// Ad kinds passed to AndroidTool's ad calls; None, with value 0, is the only member.
/// </summary>
public enum AndroidToolEnum
{
    None = 0,
}
