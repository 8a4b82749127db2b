/*
 * Declares the extended automation root that Connect casts the host object to, for its active
 * window, active document, window list, events and debugger. It follows the same GUID-matched,
 * DispId-dispatched interface scheme as the EnvDTE declarations.
 */
#pragma warning disable CS1591

namespace EnvDTE80
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the type OnConnection casts the application object to.
    /// </summary>
    [Guid("2EE1E9FA-0AFE-4348-A89F-ED9CB45C99CF")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface DTE2 : EnvDTE._DTE
    {
        /// <summary>
        /// Redeclared with new at the same DispId 0, so the default member is reachable from DTE2
        /// itself.
        /// </summary>
        [DispId(0)]
        new string Name { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [DispId(110)]
        EnvDTE.Windows Windows { [DispId(110)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [DispId(111)]
        EnvDTE.Events Events { [DispId(111)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The designer queries read this window's Object at each call, so they always act on
        /// whichever window has focus.
        /// </summary>
        [DispId(205)]
        EnvDTE.Window ActiveWindow { [DispId(205)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [DispId(221)]
        EnvDTE.Document ActiveDocument { [DispId(221)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// GetVariableValue evaluates the caret symbol through this debugger.
        /// </summary>
        [DispId(244)]
        EnvDTE.Debugger Debugger { [DispId(244)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }
}
