/*
 * Declares SupportedOSPlatformAttribute as an internal attribute that does nothing. Because of
 * [Conditional("NEVER")], its uses are dropped at compile time unless a NEVER symbol is defined,
 * and platformName is never stored.
 */
using System;
using System.Diagnostics;

namespace System.Runtime.Versioning
{
    [Conditional("NEVER")]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        public SupportedOSPlatformAttribute(string platformName)
        {
        }
    }
}
