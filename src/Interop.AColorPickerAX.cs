/*
 * Declares the managed side of two COM dialog components, a color dialog and a gradient dialog.
 * Each has a creatable class, an interface whose members are bound by DispId, and an events pair.
 * The event provider wraps the object's connection point container and looks up the connection
 * point for its events interface in Init. It also keeps sink helpers in a list, and each sink
 * helper carries the cookie that identifies one connection. Calls on the class types go to the COM
 * object through extern members, so no managed bodies run. For each dialog, the class and the
 * interface must agree on every DispId and signature.
 */
namespace AColorPickerAX {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///IGradientDialogAXEvents_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IGradientDialogAXEvents_SinkHelper : IGradientDialogAXEvents {
        
        /// <summary>
        /// Holds the cookie for this sink's connection. It is public so code outside the class can
        /// store the value there.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only this assembly can create sinks. The cookie begins
        /// at 0.
        /// </summary>
        internal IGradientDialogAXEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    ///IGradientDialogAXEvents_EventProvider
    /// </summary>
    internal sealed partial class IGradientDialogAXEvents_EventProvider : IGradientDialogAXEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor. Init queries it, so it must be non-null before Init runs.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Created empty by Init, so it stays null until Init has run.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Assigned from Init's lookup and null before that.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            UCOMIConnectionPoint pCP = null;
            // Interface ID of the events interface, built from its raw bytes. The Guid(byte[])
            // constructor requires exactly 16 of them.
            System.Guid tmp_guid = new System.Guid(new byte[] { 61, 218, 99, 186, 66, 166, 187, 75, 176, 162, 43, 223, 139, 114, 247, 7 });
            // This method returns void, so a failing HRESULT surfaces as an exception. In that
            // case neither the connection point nor the sink list is assigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list is created only after the lookup succeeds.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast happens here, so an object lacking the container interface fails at
        /// construction with InvalidCastException instead of later in Init.
        /// </summary>
        public IGradientDialogAXEvents_EventProvider(object pContainer) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Runs the finalizer logic now, then tells the GC not to run it again for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///IColorDialogAXEvents_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IColorDialogAXEvents_SinkHelper : IColorDialogAXEvents {
        
        public int m_dwCookie;
        
        internal IColorDialogAXEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    ///IColorDialogAXEvents_EventProvider
    /// </summary>
    internal sealed partial class IColorDialogAXEvents_EventProvider : IColorDialogAXEvents_Event, IDisposable {
        
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same steps as the gradient provider's Init, but with the color dialog's events interface
        /// ID.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint pCP = null;
            System.Guid tmp_guid = new System.Guid(new byte[] { 96, 50, 252, 60, 176, 125, 246, 75, 179, 246, 5, 248, 166, 47, 242, 250 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Same cast-at-construction rule as the gradient provider.
        /// </summary>
        public IColorDialogAXEvents_EventProvider(object pContainer) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Same two-step disposal as the gradient provider.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    
    /// <summary>
    /// AColorDialogClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AColorPickerAX.IColorDialogAXEvents\0\0")]
    [TypeLibType(34)]
    [Guid("0AD81CF1-F96C-49DA-BF9B-2F2A17478F23")]
    [ComImport()]
    public class AColorDialogClass : IColorDialogAX, AColorDialog, IColorDialogAXEvents_Event {
        
        /// <summary>
        /// Members of the COM class are extern with InternalCall, so each call is forwarded to the
        /// COM object. DispId 210 matches IColorDialogAX.SetSubComponent.
        /// </summary>
        [DispId(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSubComponent([In()] bool IsSubComponent);

        /// <summary>
        /// AboutBox is 201 here but 216 on the gradient dialog, so DispIds are not shared between
        /// the two components.
        /// </summary>
        [DispId(201)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Handle travels as a 32-bit int under the OLE_HANDLE alias. The bool result carries the
        /// OLE_ENABLEDEFAULTBOOL alias.
        /// </summary>
        [DispId(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        public virtual extern bool ExecuteFromHandle(
                        [In(), ComAliasName("stdole.OLE_HANDLE")] int Handle);

        /// <summary>
        /// X and Y are pixel positions according to their OLE aliases. This member is
        /// ExecuteFromPos at 203, while the gradient dialog's counterpart is ExecuteFromPoint at
        /// 213.
        /// </summary>
        [DispId(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        public virtual extern bool ExecuteFromPos(
                        [In(), ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, 
                        [In(), ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
                        
        /// <summary>
        /// Takes no position argument, unlike the two members above.
        /// </summary>
        [DispId(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ExecuteFromMouse();

        [DispId(205)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Execute();

        /// <summary>
        /// InitiateAction, at 236, is declared only for the color dialog.
        /// </summary>
        [DispId(236)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitiateAction();
    }
    
    
    /// <summary>
    /// AGradientDialogClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AColorPickerAX.IGradientDialogAXEvents\0\0")]
    [TypeLibType(34)]
    [Guid("54CA4C3F-6F37-4A93-A14E-E58DABAA88BF")]
    [ComImport()]
    public class AGradientDialogClass : IGradientDialogAX, AGradientDialog, IGradientDialogAXEvents_Event {

        /// <summary>
        /// SetSubComponent keeps DispId 210, the same as the color dialog. The other gradient
        /// members use 212 to 216.
        /// </summary>
        [DispId(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSubComponent([In()] bool IsSubComponent);

        /// <summary>
        /// Same handle alias as the color dialog, but bound to 212 instead of 202.
        /// </summary>
        [DispId(212)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        public virtual extern bool ExecuteFromHandle([In(), ComAliasName("stdole.OLE_HANDLE")] int Handle);

        /// <summary>
        /// Must keep DispId 213 and this signature in step with IGradientDialogAX.ExecuteFromPoint.
        /// </summary>
        [DispId(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        public virtual extern bool ExecuteFromPoint([In(), ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In(), ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        
        /// <summary>
        /// Bound to 214, one above ExecuteFromPoint.
        /// </summary>
        [DispId(214)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ExecuteFromMouse();
        
        /// <summary>
        /// Bound to 215, while the color dialog's Execute is 205.
        /// </summary>
        [DispId(215)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Execute();
        
        /// <summary>
        /// AboutBox comes last here and binds to 216.
        /// </summary>
        [DispId(216)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    ///IColorDialogAX
    /// </summary>
    [TypeLibType(4160)]
    [Guid("CD245A53-C657-4CBF-9286-07ED727036B5")]
    [ComImport()]
    public interface IColorDialogAX {

        /// <summary>
        /// In a ComImport interface, member order fixes the vtable slots. Reordering or inserting
        /// members changes which COM method a call reaches, whatever the DispIds say. AboutBox
        /// (201) sits after SetSubComponent (210) because order follows declaration, not DispId.
        /// </summary>
        [DispId(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSubComponent([In()] bool IsSubComponent);
        
        [DispId(201)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();

        /// <summary>
        /// Must match AColorDialogClass.ExecuteFromHandle in DispId, aliases and parameter type.
        /// </summary>
        [DispId(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        bool ExecuteFromHandle(
                        [In(), ComAliasName("stdole.OLE_HANDLE")] int Handle);

        /// <summary>
        /// Parameter order is X then Y, and swapping them would pass the values into the wrong
        /// slots.
        /// </summary>
        [DispId(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        bool ExecuteFromPos(
                        [In(), ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, 
                        [In(), ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
                        
        /// <summary>
        /// Occupies the slot after ExecuteFromPos, so its position must not move.
        /// </summary>
        [DispId(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ExecuteFromMouse();

        [DispId(205)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Execute();
        
        /// <summary>
        /// Declared last, so a new member added below it leaves the existing slots unchanged.
        /// </summary>
        [DispId(236)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitiateAction();
    }
    
    
    /// <summary>
    ///IGradientDialogAX
    /// </summary>
    [TypeLibType(4160)]
    [Guid("89BBD08C-FEC0-4A7A-8FC5-38B22CE0F2CC")]
    [ComImport()]
    public interface IGradientDialogAX {

        /// <summary>
        /// Follows the same ordering rule as IColorDialogAX. The set differs in two ways: it has no
        /// InitiateAction, and AboutBox moves to the end.
        /// </summary>
        [DispId(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSubComponent([In()] bool IsSubComponent);

        [DispId(212)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        bool ExecuteFromHandle([In(), ComAliasName("stdole.OLE_HANDLE")] int Handle);

        /// <summary>
        /// Both coordinates travel as 32-bit ints under the pixel aliases.
        /// </summary>
        [DispId(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_ENABLEDEFAULTBOOL")]
        bool ExecuteFromPoint([In(), ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In(), ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        
        [DispId(214)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ExecuteFromMouse();
        
        [DispId(215)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Execute();
        
        /// <summary>
        /// AboutBox is last here but second in IColorDialogAX. Each interface's order must match
        /// its own type library.
        /// </summary>
        [DispId(216)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
