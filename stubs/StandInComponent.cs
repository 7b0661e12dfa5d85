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

        internal static bool Show(string title, FormStartPosition position, Point location, IWin32Window owner) {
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

        internal static bool ShowOwned(string title, int handle) {
            return Show(title, FormStartPosition.CenterParent, Point.Empty, Control.FromHandle(new IntPtr(handle)));
        }

        internal static void About(string title) {
            MessageBox.Show("A stand-in for the " + title + " of the colour-picker component.", "About " + title);
        }
    }

    public class ColorDialogStandIn : IColorDialogAX {
        private const string Title = "Color dialog";

        public bool IsSubComponent { get; private set; }

        public void SetSubComponent(bool IsSubComponent) { this.IsSubComponent = IsSubComponent; }

        public void AboutBox() { StandInComponent.About(Title); }

        public bool ExecuteFromHandle(int Handle) { return StandInComponent.ShowOwned(Title, Handle); }

        public bool ExecuteFromPos(int X, int Y) { return StandInComponent.Show(Title, FormStartPosition.Manual, new Point(X, Y), null); }

        public bool ExecuteFromMouse() { return StandInComponent.Show(Title, FormStartPosition.Manual, Cursor.Position, null); }

        public bool Execute() { return StandInComponent.Show(Title, FormStartPosition.CenterScreen, Point.Empty, null); }

        public void InitiateAction() { }
    }

    public class GradientDialogStandIn : IGradientDialogAX {
        private const string Title = "Gradient dialog";

        public bool IsSubComponent { get; private set; }

        public void SetSubComponent(bool IsSubComponent) { this.IsSubComponent = IsSubComponent; }

        public bool ExecuteFromHandle(int Handle) { return StandInComponent.ShowOwned(Title, Handle); }

        public bool ExecuteFromPoint(int X, int Y) { return StandInComponent.Show(Title, FormStartPosition.Manual, new Point(X, Y), null); }

        public bool ExecuteFromMouse() { return StandInComponent.Show(Title, FormStartPosition.Manual, Cursor.Position, null); }

        public bool Execute() { return StandInComponent.Show(Title, FormStartPosition.CenterScreen, Point.Empty, null); }

        public void AboutBox() { StandInComponent.About(Title); }
    }
}
