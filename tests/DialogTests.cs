/*
 * Tests both dialogs through their interop interfaces. Each show method must open a form with the
 * dialog's title, at the requested place or owner, and return true only when confirmed; each about
 * box must open a form with its caption. ShowAndClose closes the modal form from a timer so that
 * the blocking call returns, and the static constructor registers the component before any dialog
 * is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AColorPickerAX;
using AColorPickerAX.StandIn;
using Xunit;

public class DialogTests {
    static DialogTests() { StandInComponent.Register(); }

    // Runs show; while the dialog is open, notes its title, bounds and owner, then closes it
    // with OK (confirm) or Cancel.
    private static Form ShowAndClose(Func<bool> show, bool confirm, bool expected, out Rectangle bounds, out string title) {
        Form dialog = null;
        Rectangle seen = Rectangle.Empty;
        string text = null;
        Form owner = null;
        // The timer ticks from the message loop that ShowDialog runs, so the tick fires while the
        // modal call is still blocked; stopping it first makes it act only once.
        using (Timer timer = new Timer { Interval = 100 }) {
            timer.Tick += (sender, e) => {
                timer.Stop();
                // The most recently opened form is last in OpenForms and is treated as the dialog.
                dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                seen = dialog.Bounds;
                text = dialog.Text;
                owner = dialog.Owner;
                // A form with no accept button is closed directly instead of through a button.
                if (dialog.AcceptButton == null) dialog.Close();
                else (confirm ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            };
            timer.Start();
            // If show opens no form, it returns before any tick; because the timer is disposed at
            // the end of this block, dialog stays null and the assertion below fails.
            Assert.Equal(expected, show());
        }
        Assert.NotNull(dialog);
        bounds = seen;
        title = text;
        return owner;
    }

    private static void CheckPlacements(string title, Func<bool> execute, Func<int, int, bool> fromPoint, Func<bool> fromMouse, Func<int, bool> fromHandle) {
        Rectangle bounds;
        string text;
        ShowAndClose(execute, true, true, out bounds, out text);
        Assert.Equal(title, text);
        Rectangle screen = Screen.PrimaryScreen.WorkingArea;
        // The centring check is doubled to stay in integers: with a working area at 0,0 that is
        // 1920 wide and a 226-wide form, X = 847 gives 1694 + 226 - 1920 = 0, and the range of ±2
        // lets the centre be off by one pixel.
        Assert.InRange(2 * bounds.X + bounds.Width - 2 * screen.X - screen.Width, -2, 2);
        Assert.InRange(2 * bounds.Y + bounds.Height - 2 * screen.Y - screen.Height, -2, 2);

        // Cancelling at an explicit point must return false and put the form's top-left exactly at
        // that point.
        ShowAndClose(() => fromPoint(130, 70), false, false, out bounds, out text);
        Assert.Equal(new Point(130, 70), bounds.Location);

        // Moving the cursor first fixes the point at which the mouse variant must open.
        Cursor.Position = new Point(210, 160);
        ShowAndClose(fromMouse, true, true, out bounds, out text);
        Assert.Equal(new Point(210, 160), bounds.Location);

        using (Form window = new Form()) {
            window.Show();
            // The window's handle is passed through the int parameter, and the dialog's Owner must
            // be that same window.
            Assert.Same(window, ShowAndClose(() => fromHandle(window.Handle.ToInt32()), false, false, out bounds, out text));
        }
    }

    [Fact]
    public void ColorDialogShowsWhereAskedAndReturnsWhetherConfirmed() {
        AColorDialog dialog = new AColorDialog();
        dialog.SetSubComponent(true);
        dialog.InitiateAction();
        CheckPlacements("Color dialog", dialog.Execute, dialog.ExecuteFromPos, dialog.ExecuteFromMouse, dialog.ExecuteFromHandle);
    }

    [Fact]
    public void GradientDialogShowsWhereAskedAndReturnsWhetherConfirmed() {
        AGradientDialog dialog = new AGradientDialog();
        dialog.SetSubComponent(true);
        CheckPlacements("Gradient dialog", dialog.Execute, dialog.ExecuteFromPoint, dialog.ExecuteFromMouse, dialog.ExecuteFromHandle);
    }

    [Fact]
    public void AboutBoxOfEitherDialogShowsTheComponentsAboutBox() {
        Rectangle bounds;
        string title;
        // The lambda returns true so that AboutBox, which returns nothing, fits the Func<bool>
        // that ShowAndClose expects.
        ShowAndClose(() => { new AColorDialog().AboutBox(); return true; }, true, true, out bounds, out title);
        Assert.Equal("About Color dialog", title);
        ShowAndClose(() => { new AGradientDialog().AboutBox(); return true; }, true, true, out bounds, out title);
        Assert.Equal("About Gradient dialog", title);
    }
}
