using System;
using System.Windows.Forms;

using Syrevik.Model;
using Syrevik.Utils;

static class AssemblyStrings
{
	/// <summary>
	/// Other assemblies compile this value in, so rebuild them after changing it.
	/// </summary>
	public const string Version = "03.1.252";
	/// <summary>
	/// Matches the last part of Version.
	/// </summary>
	private const string Build = "252";
}
