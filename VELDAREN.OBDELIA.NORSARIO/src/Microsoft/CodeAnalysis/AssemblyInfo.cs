namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}

namespace System.Runtime.CompilerServices
{
    using System;

    /// <summary>
    /// Indicates that compiler support for a particular feature is required for the location where this attribute is applied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Initializes an instance of the <see cref="NullableAttribute"/> class.
        /// </summary>
        /// <param name="flag">The flag value to mark the references in the tagged target.</param>
        public NullableAttribute(byte flag) => this.NullableFlags = new byte[] { flag };

        /// <summary>
        /// Initializes an instance of the <see cref="NullableAttribute"/> class.
        /// </summary>
        /// <param name="flags">The flag values to mark the references in the tagged target.</param>
        public NullableAttribute(byte[] flags) => this.NullableFlags = flags;
    }

    /// <summary>
    /// Indicates that compiler support for a particular feature is required for the location where this attribute is applied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        /// <summary>
        /// Initializes an instance of the <see cref="NullableContextAttribute"/> class.
        /// </summary>
        /// <param name="flag">The flag value to mark the references in the tagged target.</param>
        public NullableContextAttribute(byte flag) => this.Flag = flag;
    }
}
