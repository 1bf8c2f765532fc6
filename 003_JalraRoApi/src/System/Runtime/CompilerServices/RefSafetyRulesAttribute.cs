using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        /// <summary>
        /// Initializes the attribute.
        /// </summary>
        /// <param name="a"> The integer version of the ref safety rules to use</param>
        public RefSafetyRulesAttribute(int a) => this.Version = a;
    }
}
