// Stand-in for the ActiveX colour-picker component, which needs Windows: plain
// Windows Forms dialogs behind the component's two class IDs, registered with
// the stand-in COM library (ole32.c) as registering the control does on Windows.
namespace AColorPickerAX.StandIn {
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class StandInComponent {
        private delegate IntPtr Factory();

        // Held here so that the collector keeps them while the COM library calls them.
        private static readonly Factory colorDialog = () => Marshal.GetIUnknownForObject(new ColorDialogStandIn());
        private static readonly Factory gradientDialog = () => Marshal.GetIUnknownForObject(new GradientDialogStandIn());

        [DllImport("ole32")]
        private static extern int RegisterClassFactory(ref Guid clsid, Factory create);

        public static void Register() {
            Guid clsid = typeof(AColorDialogClass).GUID;
            Marshal.ThrowExceptionForHR(RegisterClassFactory(ref clsid, colorDialog));
            clsid = typeof(AGradientDialogClass).GUID;
            Marshal.ThrowExceptionForHR(RegisterClassFactory(ref clsid, gradientDialog));
        }
    }

    /// <summary>
    /// The members that both dialogs share: a modal form with OK and Cancel, titled after its dialog.
    /// </summary>
    public abstract class DialogStandIn {
        private readonly string title;

        protected DialogStandIn(string title) { this.title = title; }

        public bool IsSubComponent { get; private set; }

        public void SetSubComponent(bool IsSubComponent) { this.IsSubComponent = IsSubComponent; }

        public void AboutBox() {
            MessageBox.Show("A stand-in for the " + title + " of the colour-picker component.", "About " + title);
        }

        public bool Execute() { return Show(FormStartPosition.CenterScreen, Point.Empty, null); }

        public bool ExecuteFromMouse() { return Show(FormStartPosition.Manual, Cursor.Position, null); }

        public bool ExecuteFromHandle(int Handle) {
            return Show(FormStartPosition.CenterParent, Point.Empty, Control.FromHandle(new IntPtr(Handle)));
        }

        protected bool ExecuteAt(int X, int Y) { return Show(FormStartPosition.Manual, new Point(X, Y), null); }

        private bool Show(FormStartPosition position, Point location, IWin32Window owner) {
            using (Form form = new Form()) {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(20, 20) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(110, 20) };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Text = title;
                form.ClientSize = new Size(210, 70);
                form.StartPosition = position;
                form.Location = location;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }
    }

    public class ColorDialogStandIn : DialogStandIn, IColorDialogAX {
        public ColorDialogStandIn() : base("Color dialog") { }

        public bool ExecuteFromPos(int X, int Y) { return ExecuteAt(X, Y); }

        public void InitiateAction() { }
    }

    public class GradientDialogStandIn : DialogStandIn, IGradientDialogAX {
        public GradientDialogStandIn() : base("Gradient dialog") { }

        public bool ExecuteFromPoint(int X, int Y) { return ExecuteAt(X, Y); }
    }
}
