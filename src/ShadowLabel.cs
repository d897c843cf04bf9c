/*
 * Paints the label's text twice: first in a shadow color inside the client rectangle shifted by an
 * offset, then in the fore color at the unshifted position, so the shadow shows behind the text.
 * Both values are read on each paint, so changes take effect at the next repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed class ShadowLabel
    : Label
{
    private Color shadowColor;

    private Point shadowOffset;

    public ShadowLabel()
    {
        this.shadowColor = Color.Black;
        // The default offset (1, 1) puts the shadow one pixel right and one pixel down.
        this.shadowOffset = new Point(1, 1);
    }

    public Color GetShadowColor()
    {
        return this.shadowColor;
    }

    public void SetShadowColor(Color color)
    {
        this.shadowColor = color;
    }

    public Point GetShadowOffset()
    {
        return this.shadowOffset;
    }

    public void SetShadowOffset(Point offset)
    {
        this.shadowOffset = offset;
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        StringFormat stringFormat = new StringFormat();
        stringFormat.Alignment = StringAlignment.Near;
        // NoWrap with centred line alignment keeps the text on one vertically centred line.
        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Trimming = StringTrimming.None;
        Rectangle clientRectangle = this.ClientRectangle;
        // Rectangle is a struct, so only this copy moves: a client area (0,0,100,20) with offset
        // (1,1) becomes (1,1,100,20).
        clientRectangle.Offset(this.shadowOffset);
        pevent.Graphics.CompositingQuality = CompositingQuality.HighQuality;
        pevent.Graphics.CompositingMode = CompositingMode.SourceOver;
        pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        pevent.Graphics.SmoothingMode = SmoothingMode.HighQuality;
        pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        // The shadow is drawn first so that the next call's fore-colored text covers it.
        pevent.Graphics.DrawString(this.Text, this.Font, new System.Drawing.SolidBrush(this.shadowColor), clientRectangle, stringFormat);
        pevent.Graphics.DrawString(this.Text, this.Font, new System.Drawing.SolidBrush(this.ForeColor), this.ClientRectangle, stringFormat);
    }
}
