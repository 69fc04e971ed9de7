/*
 * Declares an empty marker attribute that may be applied only to classes.
 */
using System;

namespace ModernizationPort
{
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class DiagnosticPatchAttribute : Attribute { }
}
