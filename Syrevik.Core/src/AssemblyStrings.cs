/// <summary>
/// Holds the assembly's build number and full version string as compile-time constants.
/// </summary>
internal static class AssemblyStrings
{
    private const string Build = "252";
    /// <summary>
    /// Its last segment repeats the Build value.
    /// </summary>
    public const string Version = "03.1.252";
}
