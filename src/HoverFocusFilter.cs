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

    private static bool GetCursorPos(ref Point point) => User32.GetCursorPos(ref point);
    private static int SendMessage(int hWnd, int msg, int wParam, int lParam) => User32.SendMessage(hWnd, msg, wParam, lParam);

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
