/*
 * Defines an attribute that stores nullability flag bytes. The single-byte constructor wraps its
 * value in a one-element array, so NullableFlags is an array whichever constructor runs.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// The array constructor stores the caller's array reference itself, not a copy.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>Initializes the <see cref="NullableAttribute"/>.</summary>
        /// <param name="a">Nullable Flags.</param>
        public NullableAttribute(byte a) => NullableFlags = new byte[]
        {
        a
        };

        /// <summary>Initializes the <see cref="NullableAttribute"/>.</summary>
        /// <param name="a">Nullable Flags.</param>
        public NullableAttribute(byte[] a) => NullableFlags = a;
    }
}
