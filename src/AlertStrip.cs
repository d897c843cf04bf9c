using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A strip that shows a message with the icon of its severity, on the alert colour inside a
/// border. Color.Empty gives the system's tooltip colours.
/// </summary>
internal sealed class AlertStrip : UserControl
{
    private string message = string.Empty;
    private Color textColor = Color.Empty;
    private Color alertColor = Color.Empty;
    private Color borderColor = Color.Empty;

    public AlertStrip()
    {
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
    }

    public void SetMessage(string message)
    {
        this.message = message ?? string.Empty;
        this.UpdateStrip();
    }

    public void SetTextColor(Color color)
    {
        this.textColor = color;
        this.Invalidate();
    }

    public void SetAlertColor(Color color)
    {
        this.alertColor = color;
        this.Invalidate();
    }

    public void SetBorderColor(Color color)
    {
        this.borderColor = color;
        this.Invalidate();
    }

    /// <summary>
    /// Shows the strip with the message; Information, the only severity, shows the information icon.
    /// </summary>
    public void ShowMessage(string message, AlertSeverity severity)
    {
        this.SetMessage(message);
        this.Visible = true;
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
        int iconSize = SystemInformation.SmallIconSize.Height;
        int width = Math.Max(1, (proposedSize.Width > 1 ? proposedSize.Width : this.Width) - this.Padding.Horizontal - iconSize - 8);
        Size text = TextRenderer.MeasureText(this.message, this.Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
        return new Size(proposedSize.Width > 1 ? proposedSize.Width : this.Width, Math.Max(text.Height, iconSize) + this.Padding.Vertical + 6);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle bounds = this.ClientRectangle;
        using (SolidBrush brush = new SolidBrush(this.alertColor.IsEmpty ? SystemColors.Info : this.alertColor))
        {
            e.Graphics.FillRectangle(brush, bounds);
        }
        using (Pen pen = new Pen(this.borderColor.IsEmpty ? SystemColors.ControlDark : this.borderColor))
        {
            e.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
        int iconSize = SystemInformation.SmallIconSize.Height;
        Rectangle content = new Rectangle(bounds.X + this.Padding.Left + 3, bounds.Y + this.Padding.Top + 3, bounds.Width - this.Padding.Horizontal - 6, bounds.Height - this.Padding.Vertical - 6);
        using (Icon icon = new Icon(SystemIcons.Information, iconSize, iconSize))
        {
            e.Graphics.DrawIcon(icon, new Rectangle(content.X, content.Y, iconSize, iconSize));
        }
        Rectangle textBounds = new Rectangle(content.X + iconSize + 4, content.Y, Math.Max(0, content.Width - iconSize - 4), content.Height);
        TextRenderer.DrawText(e.Graphics, this.message, this.Font, textBounds, this.textColor.IsEmpty ? SystemColors.InfoText : this.textColor, TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        this.UpdateStrip();
    }

    private void UpdateStrip()
    {
        if (this.AutoSize && this.Parent != null)
        {
            this.Parent.PerformLayout(this, "Bounds");
        }
        this.Invalidate();
    }

    public enum AlertSeverity
    {
        Information
    }
}
