/*
 * Declares the COM interop types for the colour-picker component's two dialogs. For each dialog it
 * declares a dispatch event interface, a managed event interface tied to its event provider by
 * ComEventInterface, and the dialog interface whose CoClass attribute lets `new` create the
 * matching class. The two providers follow one pattern: Finalize walks the provider's list of sink
 * helpers and passes each helper's cookie to Unadvise on the provider's connection point.
 */
namespace AColorPickerAX {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///IColorDialogAXEvents
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4096)]
    [Guid("3CFC3260-7DB0-4BF6-B3F6-05F8A62FF2FA")]
    [ComImport()]
    public interface IColorDialogAXEvents {
    }
    
    /// <summary>
    ///IColorDialogAXEvents_Event
    /// </summary>
    [ComEventInterface(typeof(IColorDialogAXEvents), typeof(IColorDialogAXEvents_EventProvider))]
    [TypeLibType(16)]
    [ComVisible(false)]
    public interface IColorDialogAXEvents_Event {
    }
    
    internal sealed partial class IColorDialogAXEvents_EventProvider {
        
        /// <summary>
        /// Unadvises every sink helper from the connection point once Init has run.
        /// </summary>
        public void Finalize() {
            // With a null list the method returns without touching the connection point.
            if (this.m_aEventSinkHelpers != null) {
                // Count is read on every pass, and an empty list makes no Unadvise calls.
                for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++) {
                    // Each entry is cast to the sink helper type to reach its cookie, which
                    // Unadvise uses to identify the subscription; an entry of another type throws
                    // InvalidCastException and stops the loop, so later sinks stay advised.
                    this.m_ConnectionPoint.Unadvise(((IColorDialogAXEvents_SinkHelper)this.m_aEventSinkHelpers[i]).m_dwCookie);
                }
            }
        }
    }
    
    /// <summary>
    ///AColorDialog
    /// </summary>
    [CoClass(typeof(AColorDialogClass))]
    [Guid("CD245A53-C657-4CBF-9286-07ED727036B5")]
    [ComImport()]
    public interface AColorDialog : IColorDialogAX, IColorDialogAXEvents_Event {
    }
    
    /// <summary>
    ///IGradientDialogAXEvents
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4096)]
    [Guid("BA63DA3D-A642-4BBB-B0A2-2BDF8B72F707")]
    [ComImport()]
    public interface IGradientDialogAXEvents {
    }
    
    /// <summary>
    ///IGradientDialogAXEvents_Event
    /// </summary>
    [ComEventInterface(typeof(IGradientDialogAXEvents), typeof(IGradientDialogAXEvents_EventProvider))]
    [TypeLibType(16)]
    [ComVisible(false)]
    public interface IGradientDialogAXEvents_Event {
    }
    
    internal sealed partial class IGradientDialogAXEvents_EventProvider {
        
        /// <summary>
        /// Unadvises every sink helper from the connection point once Init has run.
        /// </summary>
        public void Finalize() {
            // Same pass as the colour dialog's provider, here over gradient-dialog sink helpers.
            if (this.m_aEventSinkHelpers != null) {
                for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++) {
                    // A failed Unadvise surfaces as an exception, which ends the loop and leaves
                    // the remaining helpers advised.
                    this.m_ConnectionPoint.Unadvise(((IGradientDialogAXEvents_SinkHelper)this.m_aEventSinkHelpers[i]).m_dwCookie);
                }
            }
        }
    }
    
    /// <summary>
    ///AGradientDialog
    /// </summary>
    [CoClass(typeof(AGradientDialogClass))]
    [Guid("89BBD08C-FEC0-4A7A-8FC5-38B22CE0F2CC")]
    [ComImport()]
    public interface AGradientDialog : IGradientDialogAX, IGradientDialogAXEvents_Event {
    }
}
