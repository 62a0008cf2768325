using System.Reflection;

[assembly: AssemblyVersion("3.1.252.0")]
[assembly: AssemblyFileVersion("3.1.252.0")]

/// <summary>
/// Version must match the AssemblyVersion attribute by hand, since Globals builds the window title
/// from this constant.
/// </summary>
internal static class AssemblyStrings
{
    public const string Version = "03.1.252";
    private const string Build = "252";
}
