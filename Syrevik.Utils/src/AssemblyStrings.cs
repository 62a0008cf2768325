/// <summary>
/// Version must match the Version of Directory.Build.props by hand, since Globals builds the window title
/// from this constant.
/// </summary>
internal static class AssemblyStrings
{
    public const string Version = "03.1.252";
    private const string Build = "252";
}
