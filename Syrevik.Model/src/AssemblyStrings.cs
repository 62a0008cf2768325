/// <summary>
/// Holds compile-time constants for a build number and dotted version string.
/// </summary>
internal static class AssemblyStrings {
	private const string Build = "252";
	public const string Version = "03.1.252";
}
