/*
 * Defines an attribute that stores one flag byte, which its constructor sets once.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Readonly, so it keeps the constructor's value.
        /// </summary>
        public readonly byte Flag;

        /// <summary>Initializes the <see cref="NullableContextAttribute"/>.</summary>
        /// <param name="a">Flag.</param>
        public NullableContextAttribute(byte a) => Flag = a;
    }
}
