using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

internal sealed class GradientPanel : Panel
{
    private Color startColor = Color.FromArgb(71, 109, 154);

    private Color endColor = Color.FromArgb(107, 183, 109);

    private LinearGradientMode gradientMode = LinearGradientMode.Vertical;

    public GradientPanel()
    {
        base.SetStyle(ControlStyles.ResizeRedraw, true);
        base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    }

    public Color GetStartColor()
    {
        return this.startColor;
    }

    public void SetStartColor(Color color)
    {
        this.startColor = color;
        base.Refresh();
    }

    public Color GetEndColor()
    {
        return this.endColor;
    }

    public void SetEndColor(Color color)
    {
        this.endColor = color;
        base.Refresh();
    }

    public LinearGradientMode GetGradientMode()
    {
        return this.gradientMode;
    }

    public void SetGradientMode(LinearGradientMode mode)
    {
        this.gradientMode = mode;
        base.Refresh();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        Rectangle clientRectangle = base.ClientRectangle;
        if (clientRectangle.Height != 0 && clientRectangle.Width != 0)
        {
            LinearGradientBrush brush = new LinearGradientBrush(clientRectangle, this.startColor, this.endColor, this.gradientMode);
            e.Graphics.FillRectangle(brush, clientRectangle);
        }
    }
}
