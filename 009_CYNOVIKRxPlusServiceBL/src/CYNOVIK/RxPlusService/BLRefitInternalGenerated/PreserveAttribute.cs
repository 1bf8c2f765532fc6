using global::System;

#pragma warning disable
namespace CYNOVIK.RxPlusService.BLRefitInternalGenerated
{
    /// <summary>
    /// Instructs the Xamarin Framework Linker to preserve all code related
    /// to the attributed type, method, or field.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class |
                    global::System.AttributeTargets.Struct |
                    global::System.AttributeTargets.Enum |
                    global::System.AttributeTargets.Constructor |
                    global::System.AttributeTargets.Method |
                    global::System.AttributeTargets.Property |
                    global::System.AttributeTargets.Field |
                    global::System.AttributeTargets.Event |
                    global::System.AttributeTargets.Interface |
                    global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        //
        // Summary:
        //     Flag to preserve a type and all of its members.
        public bool AllMembers;
        //
        // Summary:
        //     Flag to preserve a single member that is declared with reflection.
        public bool Conditional;
    }
}
