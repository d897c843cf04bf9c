// Stand-in for the two user32.dll calls HoverFocusFilter makes (a Windows system library; Mono has none, and the
// first wheel turn over an unfocused view ended the program). GetCursorPos reads the pointer's screen position;
// SendMessage hands the message to the window procedure of the control that owns the handle.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

internal static class User32
{
    public static bool GetCursorPos(ref Point point)
    {
        point = Control.MousePosition;
        return true;
    }

    public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
    {
        Control target = Control.FromHandle(new IntPtr(hWnd));
        if (target == null)
        {
            return 0;
        }
        Message message = Message.Create(target.Handle, msg, new IntPtr(wParam), new IntPtr(lParam));
        object[] args = new object[] { message };
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        return (int)((Message)args[0]).Result;
    }
}
