/*
 * Declares the host automation COM interfaces, delegates and enums that the add-in calls. ComImport
 * together with TypeIdentifier lets the runtime treat each declaration as the host's type with the
 * same GUID. Calls are dispatched by DispId, so each DispId must equal the host's dispatch ID for
 * that member. The methods have no body, because the runtime forwards each call to the COM object.
 * CS1591 is silenced so these public declarations need no XML documentation.
 */
#pragma warning disable CS1591

namespace EnvDTE
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Connect stores the add-in object passed to OnConnection under this type.
    /// </summary>
    [Guid("53A87FA1-CE93-48BF-958B-C6DA793C5028")]
    [System.Reflection.DefaultMemberAttribute("Description")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface AddIn
    {
        /// <summary>
        /// DispId 0 makes Description the default member, which agrees with the DefaultMember
        /// attribute above.
        /// </summary>
        [DispId(0)]
        string Description { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [DispId(0)][param: MarshalAs(UnmanagedType.BStr)][param: In][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    [Guid("338FB9A0-BAE5-11D2-8AD1-00C04F79E479")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Debugger
    {
        /// <summary>
        /// GetVariableValue passes both optional arguments, so the defaults here (no auto-expand,
        /// timeout -1) are not used by it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        EnvDTE.Expression GetExpression([In][MarshalAs(UnmanagedType.BStr)] string ExpressionText, [In] bool UseAutoExpandRules = false, [In] int Timeout = -1);
    }

    /// <summary>
    /// Reached through Events.DebuggerEvents. Connect subscribes its mode handlers to these
    /// events; each DispId is the one the host's debugger event source fires.
    /// </summary>
    [Guid("D4EAE958-0FBA-11D3-B880-00C04F79E479")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface DebuggerEvents
    {
        [DispId(1)]
        event EnvDTE._dispDebuggerEvents_OnEnterRunModeEventHandler OnEnterRunMode;

        [DispId(2)]
        event EnvDTE._dispDebuggerEvents_OnEnterDesignModeEventHandler OnEnterDesignMode;

        [DispId(3)]
        event EnvDTE._dispDebuggerEvents_OnEnterBreakModeEventHandler OnEnterBreakMode;
    }

    /// <summary>
    /// The debugger's modes. Connect.IDEMode takes its values from here.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.dbgDebugMode")]
    [Guid("E940C60A-C68F-11D2-8AD6-00C04F79E479")]
    public enum dbgDebugMode
    {
        dbgDesignMode = 1,
        dbgBreakMode = 2,
        dbgRunMode = 3
    }

    /// <summary>
    /// Why the debugger changed mode, as passed to the debugger event handlers.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.dbgEventReason")]
    [Guid("4106C580-C146-11D2-8AD1-00C04F79E479")]
    public enum dbgEventReason
    {
        dbgEventReasonNone = 1,
        dbgEventReasonGo = 2,
        dbgEventReasonAttachProgram = 3,
        dbgEventReasonDetachProgram = 4,
        dbgEventReasonLaunchProgram = 5,
        dbgEventReasonEndProgram = 6,
        dbgEventReasonStopDebugging = 7,
        dbgEventReasonStep = 8,
        dbgEventReasonBreakpoint = 9,
        dbgEventReasonExceptionThrown = 10,
        dbgEventReasonExceptionNotHandled = 11,
        dbgEventReasonUserBreak = 12,
        dbgEventReasonContextSwitch = 13
    }

    /// <summary>
    /// Document represents the active document. Callers check Type and read Selection from it.
    /// </summary>
    [Guid("63EB5C39-CA8F-498E-9A66-6DD4A27AC95B")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Document
    {
        [DispId(0)]
        string Name { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The selection is returned as a plain dispatch object. Callers cast it to TextSelection,
        /// and they do so only after checking that Type is "Text".
        /// </summary>
        [DispId(131)]
        object Selection { [DispId(131)][return: MarshalAs(UnmanagedType.IDispatch)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// CurrentLineNum and NumLines compare this value with "Text" before they touch the
        /// selection.
        /// </summary>
        [DispId(149)]
        string Type { [DispId(149)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A point that can move through the text. The line and symbol code move copies of it to the
    /// line start, line end or document end, and read the text between two of them.
    /// </summary>
    [Guid("C1FFE800-028B-4475-A907-14F51F19BB7D")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface EditPoint : EnvDTE.TextPoint
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(34)]
        EnvDTE.EditPoint CreateEditPoint();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(103)]
        void EndOfLine();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(104)]
        void StartOfLine();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(105)]
        void EndOfDocument();

        /// <summary>
        /// Returns the text between this point and the point passed in, or the given count of
        /// characters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(134)]
        string GetText([In][MarshalAs(UnmanagedType.Struct)] object PointOrCount);
    }

    /// <summary>
    /// Reached through DTE2.Events. It gives access to the debugger's event source.
    /// </summary>
    [Guid("134170F8-93B1-42DD-9F89-A2AC7010BA07")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Events
    {
        [DispId(312)]
        EnvDTE.DebuggerEvents DebuggerEvents { [DispId(312)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// DTE2 extends this interface, and Name at DispId 0 is its default member.
    /// </summary>
    [Guid("04A72314-32E9-48E2-9B87-A63603454F3E")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface _DTE
    {
        [DispId(0)]
        string Name { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The scope GUID and full type name in TypeIdentifier identify this enum as the host's. The
    /// numeric values are what the host reads, so they must stay as declared.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.dbgExecutionAction")]
    [Guid("77940E85-BCE0-443D-8B77-F5BD841A211E")]
    public enum dbgExecutionAction
    {
        /// <summary>
        /// Default leaves the debugger's own choice unchanged. The other values tell it to go,
        /// stop, step or run to the cursor.
        /// </summary>
        dbgExecutionActionDefault = 1,
        dbgExecutionActionGo = 2,
        dbgExecutionActionStopDebugging = 3,
        dbgExecutionActionStepInto = 4,
        dbgExecutionActionStepOut = 5,
        dbgExecutionActionStepOver = 6,
        dbgExecutionActionRunToCursor = 7
    }

    /// <summary>
    /// This is what Debugger.GetExpression returns, and GetVariableValue reads it.
    /// </summary>
    [Guid("27ADC812-BB07-11D2-8AD1-00C04F79E479")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Expression
    {
        [DispId(0)]
        string Name { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The evaluated value comes back as display text, which GetVariableValue joins to the
        /// symbol name.
        /// </summary>
        [DispId(102)]
        string Value { [DispId(102)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [DispId(102)][param: MarshalAs(UnmanagedType.BStr)][param: In][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// The parameters match Connect.OnEnterBreakMode, including the ref action that is sent back to
    /// the host.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispDebuggerEvents_OnEnterBreakModeEventHandler")]
    public delegate void _dispDebuggerEvents_OnEnterBreakModeEventHandler([In] EnvDTE.dbgEventReason Reason, [In, Out] ref EnvDTE.dbgExecutionAction ExecutionAction);

    /// <summary>
    /// The parameters match Connect.OnEnterDesignMode.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispDebuggerEvents_OnEnterDesignModeEventHandler")]
    public delegate void _dispDebuggerEvents_OnEnterDesignModeEventHandler([In] EnvDTE.dbgEventReason Reason);
    
    /// <summary>
    /// The parameters match Connect.OnEnterRunMode.
    /// </summary>
    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispDebuggerEvents_OnEnterRunModeEventHandler")]
    public delegate void _dispDebuggerEvents_OnEnterRunModeEventHandler([In] EnvDTE.dbgEventReason Reason);

    /// <summary>
    /// Text is the default member, as set by DefaultMember and DispId 0.
    /// </summary>
    [Guid("1FA0E135-399A-4D2C-A4FE-D21E2480F921")]
    [System.Reflection.DefaultMemberAttribute("Text")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface TextSelection
    {
        /// <summary>
        /// The caret end of the selection. The line and symbol queries start from it.
        /// </summary>
        [DispId(4)]
        EnvDTE.VirtualPoint ActivePoint { [DispId(4)][return: MarshalAs(UnmanagedType.Interface)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// SymbolFinder returns Text directly when this is false, and scans around the caret when
        /// it is true.
        /// </summary>
        [DispId(10)]
        bool IsEmpty { [DispId(10)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [DispId(0)]
        string Text { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [DispId(0)][param: MarshalAs(UnmanagedType.BStr)][param: In][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Line and LineCharOffset both count from 1.
    /// </summary>
    [Guid("7F59E94E-4939-40D2-9F7F-B7651C25905D")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface TextPoint
    {
        [DispId(11)]
        int Line { [DispId(11)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [DispId(12)]
        int LineCharOffset { [DispId(12)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The base TextPoint supplies Line and LineCharOffset, which the line and symbol code read
    /// from edit points.
    /// </summary>
    [Guid("42320454-626C-4DD0-9ECB-357C4F1966D8")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface VirtualPoint : EnvDTE.TextPoint
    {
        /// <summary>
        /// Gives an independent edit point at the same spot, so moving it to the line start, line
        /// end or document end leaves the caret in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(34)]
        EnvDTE.EditPoint CreateEditPoint();
    }

    /// <summary>
    /// Caption is the default member of a window.
    /// </summary>
    [Guid("0BEAB46B-4C07-4F94-A8D7-1626020E4E53")]
    [System.Reflection.DefaultMemberAttribute("Caption")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Window
    {
        /// <summary>
        /// For a form designer window this object implements IDesignerHost, which every designer
        /// query depends on.
        /// </summary>
        [DispId(123)]
        object Object { [DispId(123)][return: MarshalAs(UnmanagedType.IDispatch)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [DispId(0)]
        string Caption { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [DispId(0)][param: MarshalAs(UnmanagedType.BStr)][param: In][System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Closes the window. The argument says whether unsaved changes are saved, dropped or
        /// asked about.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(132)]
        void Close([In] EnvDTE.vsSaveChanges SaveChanges = EnvDTE.vsSaveChanges.vsSaveChangesNo);
    }

    [Guid("2294311A-B7BC-4789-B365-1C15FF2CD17C")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [TypeIdentifierAttribute()]
    [ComImport()]
    public interface Windows : System.Collections.IEnumerable
    {
        /// <summary>
        /// Looks up a window by the index or key passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        EnvDTE.Window Item([In][MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// DispId -4 is the standard COM enumerator ID. The custom marshaler turns the COM
        /// enumerator into an IEnumerator, so foreach over Windows works.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsSaveChanges")]
    [Guid("AAE3FAE8-8AFC-11D2-ADEE-00C04F7971C3")]
    public enum vsSaveChanges
    {
        vsSaveChangesYes = 1,
        vsSaveChangesNo = 2,
        vsSaveChangesPrompt = 3
    }
}
