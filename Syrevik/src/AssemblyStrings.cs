/*
 * Holds the version string, a fixed prefix joined to the build number.
 */
using System;
using Syrevik.Utils;

internal static class AssemblyStrings
{
    const string Build = "252";
    public const string Version = "03.1." + Build;
}
