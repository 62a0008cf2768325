using System;
using System.Windows.Forms;

using Syrevik.Model;
using Syrevik.Utils;

static class AssemblyStrings
{
	/// <summary>
	/// The program's version, the same as the Version of Directory.Build.props; change both together.
	/// </summary>
	public const string Version = "03.1.252";
	/// <summary>
	/// Matches the last part of Version.
	/// </summary>
	private const string Build = "252";
}
