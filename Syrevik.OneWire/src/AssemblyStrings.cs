/// <summary>
/// Builds the version string by appending the build number, giving "03.1.252".
/// </summary>
static class AssemblyStrings
{
   const string Build = "252";
   public const string Version = "03.1." + Build;
}
