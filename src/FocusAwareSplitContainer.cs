using System.Windows.Forms;

internal sealed class FocusAwareSplitContainer : SplitContainer
{
	protected override void OnMouseDown(MouseEventArgs mevent)
	{
		this.focusedControl = this.FindFocusedControl(this.Parent.Controls);
		base.OnMouseDown(mevent);
	}

	protected override void OnMouseUp(MouseEventArgs mevent)
	{
		if (this.focusedControl != null)
		{
			this.focusedControl.Focus();
			this.focusedControl = null;
		}
		base.OnMouseUp(mevent);
	}

	private Control FindFocusedControl(Control.ControlCollection controls)
	{
		foreach (object obj in controls)
		{
			Control control = (Control)obj;
			if (control.Focused)
			{
				return control;
			}
			if (control.ContainsFocus)
			{
				return this.FindFocusedControl(control.Controls);
			}
		}
		return null;
	}

	private Control focusedControl;
}
