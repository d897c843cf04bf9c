using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class HoverFocusFilter : IMessageFilter
{
    private Control control;

    public HoverFocusFilter(Control target)
    {
        this.control = target;
    }

    [DllImport("user32.dll", EntryPoint="GetCursorPos")]
    private static extern bool GetCursorPos(ref Point point);
    [DllImport("user32.dll", EntryPoint="SendMessage")]
    private static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);

    public bool PreFilterMessage(ref Message message)
    {
        if (((message.Msg == 0x20a) && this.control.CanFocus) && (!this.control.Focused && (this.control is IClickFocusable)))
        {
            Point p = new Point();
            Rectangle rectangle = this.control.RectangleToScreen(this.control.ClientRectangle);
            GetCursorPos(ref p);
            if (((p.X > rectangle.X) && (p.X < (rectangle.X + rectangle.Width))) && ((p.Y > rectangle.Y) && (p.Y < (rectangle.Y + rectangle.Height))))
            {
                SendMessage((int) this.control.Handle, message.Msg, (int) (long) message.WParam, (int) (long) message.LParam);
                return true;
            }
        }
        return false;
    }
}
