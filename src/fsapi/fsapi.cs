/*
 * Declares the COM interop types for an external automation object, so managed code can call it
 * without a generated interop assembly. IJawsApi fixes the six methods, their vtable order and
 * their DispIds 1 to 6. JawsApi shares IJawsApi's GUID and names JawsApiClass as its coclass, so
 * `new JawsApi()` activates the registered COM class and returns it typed as the interface.
 * JawsApiClass holds no managed state, and its extern methods are forwarded by the runtime to that
 * COM object. Each string argument is marshaled as a BSTR.
 */
namespace fsapi
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Declaration order here sets the vtable slot order of this dual interface, so reordering or
    /// inserting methods makes early-bound calls land on the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("123DEDB4-2CF6-429C-A2AB-CC809E5516CE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IJawsApi
    {
        
        /// <summary>
        /// InternalCall with no body makes the runtime route the call to the COM object. Because
        /// PreserveSig is not set, a failing HRESULT surfaces as an exception, and the bool is the
        /// method's retval rather than a status code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool RunScript([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptName);
        
        /// <summary>
        /// Declared second, so it occupies the second custom vtable slot; DispId 2 must match the
        /// server for late-bound callers, which dispatch by ID rather than by slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool SayString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StringToSpeak, [System.Runtime.InteropServices.InAttribute()] bool bFlush);
        
        /// <summary>
        /// Returns void, so a failure can only be seen as an exception thrown from the translated
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void StopSpeech();
        
        /// <summary>
        /// The only parameter that is not a string is passed as an In-only value of the COM Boolean
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool Enable([System.Runtime.InteropServices.InAttribute()] bool vbNoDDIHooks);
        
        /// <summary>
        /// Shares the pattern of the other bool methods: the HRESULT is checked by the runtime, and
        /// the bool is the server's retval.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool Disable();
        
        /// <summary>
        /// As the last-declared method it takes the final vtable slot, so new methods may only be
        /// appended after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool RunFunction([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionName);
    }
    
    /// <summary>
    /// The coclass interface of the type library. It adds no members to IJawsApi, and
    /// CoClass names the class that new creates for it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("123DEDB4-2CF6-429C-A2AB-CC809E5516CE")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(JawsApiClass))]
    public interface JawsApi : IJawsApi
    {
    }
    
    /// <summary>
    /// Creating this class with new activates the COM class with this GUID. If it is not
    /// registered, activation throws a COMException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CCE5B1E5-B2ED-45D5-B09F-8EC54B75ABF4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class JawsApiClass : IJawsApi, JawsApi
    {
        
        /// <summary>
        /// The class lists its members in a different order from the interface, which is harmless
        /// because vtable layout comes from IJawsApi and each member is matched to the interface by
        /// signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool Disable();
        
        /// <summary>
        /// virtual extern with InternalCall gives no managed body; a call made through a
        /// JawsApiClass reference still reaches the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool Enable([System.Runtime.InteropServices.InAttribute()] bool vbNoDDIHooks);
        
        /// <summary>
        /// ClassInterfaceType.None means no class interface is generated, so COM clients see only
        /// IJawsApi on this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool RunFunction([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionName);
        
        /// <summary>
        /// The DispId here must equal the one on the matching interface member, or late-bound and
        /// early-bound calls will disagree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool RunScript([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptName);
        
        /// <summary>
        /// Both parameters carry the In attribute, so nothing is copied back to the caller after
        /// the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool SayString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StringToSpeak, [System.Runtime.InteropServices.InAttribute()] bool bFlush);
        
        /// <summary>
        /// Calling this on an object whose COM server has been released throws rather than
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void StopSpeech();
    }
}
