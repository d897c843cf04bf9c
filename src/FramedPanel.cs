using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


/// <summary>
/// Rahmen
/// </summary>
internal sealed class FramedPanel : Panel
{
    /// <summary>
    /// Art der Füllung eines Bereichs
    /// </summary>
    public enum FillKind
    {
        None = 0,
        Brush = 1,
        Color = 2,
        Image = 3
    }

    /// <summary>
    /// Bereiche des Rahmens
    /// </summary>
    private enum SlotIndex
    {
        TopLeft = 0,
        Top = 1,
        TopRight = 2,
        Right = 3,
        BottomRight = 4,
        Bottom = 5,
        BottomLeft = 6,
        Left = 7,
        Center = 8
    }

    /// <summary>
    /// All four border widths start at 0. With every border at 0, only the centre slot is painted.
    /// </summary>
    private int borderTop;

    private int borderRight;

    private int borderBottom;

    private int borderLeft;

    /// <summary>
    /// Every fill kind starts as None, which is 0. Setting a colour, image or brush alone paints
    /// nothing until the slot's fill kind is also set.
    /// </summary>
    private FillKind topLeftFillKind;

    /// <summary>
    /// The owned brush is the one that actually gets painted. It is created and disposed only by
    /// this class, and it stays derived from the fill kind and the inputs below.
    /// </summary>
    private Brush topLeftOwnedBrush;

    private Brush topLeftBrush;

    private Color? topLeftColor;

    private Image topLeftImage;

    private FillKind topFillKind;

    private Brush topOwnedBrush;

    private Brush topBrush;

    private Color? topColor;

    private Image topImage;

    private FillKind topRightFillKind;

    private Brush topRightOwnedBrush;

    private Brush topRightBrush;

    private Color? topRightColor;

    private Image topRightImage;

    private FillKind rightFillKind;

    private Brush rightOwnedBrush;

    private Brush rightBrush;

    private Color? rightColor;

    private Image rightImage;

    private FillKind bottomRightFillKind;

    private Brush bottomRightOwnedBrush;

    private Brush bottomRightBrush;

    private Color? bottomRightColor;

    private Image bottomRightImage;

    private FillKind bottomFillKind;

    private Brush bottomOwnedBrush;

    private Brush bottomBrush;

    private Color? bottomColor;

    private Image bottomImage;

    private FillKind bottomLeftFillKind;

    private Brush bottomLeftOwnedBrush;

    private Brush bottomLeftBrush;

    private Color? bottomLeftColor;

    private Image bottomLeftImage;

    private FillKind leftFillKind;

    private Brush leftOwnedBrush;

    private Brush leftBrush;

    private Color? leftColor;

    private Image leftImage;

    private FillKind centerFillKind;

    private Brush centerOwnedBrush;

    private Brush centerBrush;

    private Color? centerColor;

    private Image centerImage;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FramedPanel()
    {
        // ResizeRedraw is needed because every edge, the far corners and the centre are computed
        // from Width and Height. Without it, a resize would repaint only the newly exposed area
        // and leave stale edges behind. The double-buffer flags keep the nine separate blits from
        // flickering.
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        UpdateStyles();
    }

    public int GetBorderTop()
    {
        return borderTop;
    }

    /// <summary>
    /// This only stores the value and does not repaint. A value of 0 or below suppresses this
    /// side's edge and its two adjoining corners, and it still feeds into the width or height of
    /// the neighbouring slots.
    /// </summary>
    public void SetBorderTop(int value)
    {
        borderTop = value;
    }

    public int GetBorderRight()
    {
        return borderRight;
    }

    public void SetBorderRight(int value)
    {
        borderRight = value;
    }

    public int GetBorderBottom()
    {
        return borderBottom;
    }

    public void SetBorderBottom(int value)
    {
        borderBottom = value;
    }

    public int GetBorderLeft()
    {
        return borderLeft;
    }

    public void SetBorderLeft(int value)
    {
        borderLeft = value;
    }

    #region Gültigkeit der Eigenschaften

    #region Oben - Links

    /// <summary>
    /// Gibt den Füllstil des oberen-linken Randes an
    /// </summary>
    public FillKind GetTopLeftFillKind()
    {
        return topLeftFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des oberen-linken Randes
    /// </summary>
    public void SetTopLeftFillKind(FillKind value)
    {
        // Switching the fill kind immediately replaces the slot's owned brush with one built from
        // the matching input.
        this.topLeftFillKind = value;
        UpdateSlotBrush(SlotIndex.TopLeft);
    }

    protected Brush GetTopLeftOwnedBrush()
    {
        return topLeftOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den oberen-linken Rand
    /// </summary>
    protected void SetTopLeftOwnedBrush(Brush brush)
    {
        this.topLeftOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von oberen-linken Rand an
    /// </summary>
    public Brush GetTopLeftBrush()
    {
        return topLeftBrush;
    }

    /// <summary>
    /// Setzt den Brush von oberen-linken Rand
    /// </summary>
    public void SetTopLeftBrush(Brush brush)
    {
        // The brush passed here is not disposed by this class, because only a clone of it is
        // painted.
        this.topLeftBrush = brush;
        UpdateSlotBrush(SlotIndex.TopLeft);
    }

    /// <summary>
    /// Gibt die Farbe des oberen-linken Randes an
    /// </summary>
    public Color? GetTopLeftColor()
    {
        return topLeftColor;
    }

    /// <summary>
    /// Setzt die Farbe des oberen-linken Randes
    /// </summary>
    public void SetTopLeftColor(Color? color)
    {
        // A null colour is allowed and leaves the slot empty while its fill kind is Color.
        this.topLeftColor = color;
        UpdateSlotBrush(SlotIndex.TopLeft);
    }

    /// <summary>
    /// Gibt das Bild des oberen-linken Randes an
    /// </summary>
    public Image GetTopLeftImage()
    {
        return topLeftImage;
    }

    /// <summary>
    /// Setzt das Bild des oberen-linken Randes
    /// </summary>
    public void SetTopLeftImage(Image image)
    {
        // The image is only used to build a texture brush when the slot's fill kind is Image. It
        // is not disposed by this class.
        this.topLeftImage = image;
        UpdateSlotBrush(SlotIndex.TopLeft);
    }
    #endregion

    #region Oben

    /// <summary>
    /// Gibt den Füllstil des oberen Randes an
    /// </summary>
    public FillKind GetTopFillKind()
    {
        return topFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des oberen Randes
    /// </summary>
    public void SetTopFillKind(FillKind value)
    {
        this.topFillKind = value;
        UpdateSlotBrush(SlotIndex.Top);
    }

    protected Brush GetTopOwnedBrush()
    {
        return topOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den oberen Rand
    /// </summary>
    protected void SetTopOwnedBrush(Brush brush)
    {
        this.topOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von oberen Rand an
    /// </summary>
    public Brush GetTopBrush()
    {
        return topBrush;
    }

    /// <summary>
    /// Setzt den Brush von oberen Rand
    /// </summary>
    public void SetTopBrush(Brush brush)
    {
        this.topBrush = brush;
        UpdateSlotBrush(SlotIndex.Top);
    }

    /// <summary>
    /// Gibt die Farbe des oberen Randes an
    /// </summary>
    public Color? GetTopColor()
    {
        return topColor;
    }

    /// <summary>
    /// Setzt die Farbe des oberen Randes
    /// </summary>
    public void SetTopColor(Color? color)
    {
        this.topColor = color;
        UpdateSlotBrush(SlotIndex.Top);
    }

    /// <summary>
    /// Gibt das Bild des oberen Randes an
    /// </summary>
    public Image GetTopImage()
    {
        return topImage;
    }

    /// <summary>
    /// Setzt das Bild des oberen Randes
    /// </summary>
    public void SetTopImage(Image image)
    {
        this.topImage = image;
        UpdateSlotBrush(SlotIndex.Top);
    }
    #endregion

    #region Oben - Rechts

    /// <summary>
    /// Gibt den Füllstil des oberen-rechten Randes an
    /// </summary>
    public FillKind GetTopRightFillKind()
    {
        return topRightFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des oberen-rechten Randes
    /// </summary>
    public void SetTopRightFillKind(FillKind value)
    {
        this.topRightFillKind = value;
        UpdateSlotBrush(SlotIndex.TopRight);
    }

    protected Brush GetTopRightOwnedBrush()
    {
        return topRightOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den oberen-rechten Rand
    /// </summary>
    protected void SetTopRightOwnedBrush(Brush brush)
    {
        this.topRightOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von oberen-rechten Rand an
    /// </summary>
    public Brush GetTopRightBrush()
    {
        return topRightBrush;
    }

    /// <summary>
    /// Setzt den Brush von oberen-rechten Rand
    /// </summary>
    public void SetTopRightBrush(Brush brush)
    {
        this.topRightBrush = brush;
        UpdateSlotBrush(SlotIndex.TopRight);
    }

    /// <summary>
    /// Gibt die Farbe des oberen-rechten Randes an
    /// </summary>
    public Color? GetTopRightColor()
    {
        return topRightColor;
    }

    /// <summary>
    /// Setzt die Farbe des oberen-rechten Randes
    /// </summary>
    public void SetTopRightColor(Color? color)
    {
        this.topRightColor = color;
        UpdateSlotBrush(SlotIndex.TopRight);
    }

    /// <summary>
    /// Gibt das Bild des oberen-rechten Randes an
    /// </summary>
    public Image GetTopRightImage()
    {
        return topRightImage;
    }

    /// <summary>
    /// Setzt das Bild des oberen-rechten Randes
    /// </summary>
    public void SetTopRightImage(Image image)
    {
        this.topRightImage = image;
        UpdateSlotBrush(SlotIndex.TopRight);
    }
    #endregion

    #region Rechts

    /// <summary>
    /// Gibt den Füllstil des rechten Randes an
    /// </summary>
    public FillKind GetRightFillKind()
    {
        return rightFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des rechten Randes
    /// </summary>
    public void SetRightFillKind(FillKind value)
    {
        this.rightFillKind = value;
        UpdateSlotBrush(SlotIndex.Right);
    }

    protected Brush GetRightOwnedBrush()
    {
        return rightOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den rechten Rand
    /// </summary>
    protected void SetRightOwnedBrush(Brush brush)
    {
        this.rightOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von rechten Rand an
    /// </summary>
    public Brush GetRightBrush()
    {
        return rightBrush;
    }

    /// <summary>
    /// Setzt den Brush von rechten Rand
    /// </summary>
    public void SetRightBrush(Brush brush)
    {
        this.rightBrush = brush;
        UpdateSlotBrush(SlotIndex.Right);
    }

    /// <summary>
    /// Gibt die Farbe des rechten Randes an
    /// </summary>
    public Color? GetRightColor()
    {
        return rightColor;
    }

    /// <summary>
    /// Setzt die Farbe des rechten Randes
    /// </summary>
    public void SetRightColor(Color? color)
    {
        this.rightColor = color;
        UpdateSlotBrush(SlotIndex.Right);
    }

    /// <summary>
    /// Gibt das Bild des rechten Randes an
    /// </summary>
    public Image GetRightImage()
    {
        return rightImage;
    }

    /// <summary>
    /// Setzt das Bild des rechten Randes
    /// </summary>
    public void SetRightImage(Image image)
    {
        this.rightImage = image;
        UpdateSlotBrush(SlotIndex.Right);
    }
    #endregion

    #region Unten - Rechts

    /// <summary>
    /// Gibt den Füllstil des unteren-rechten Randes an
    /// </summary>
    public FillKind GetBottomRightFillKind()
    {
        return bottomRightFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des unteren-rechten Randes
    /// </summary>
    public void SetBottomRightFillKind(FillKind value)
    {
        this.bottomRightFillKind = value;
        UpdateSlotBrush(SlotIndex.BottomRight);
    }

    protected Brush GetBottomRightOwnedBrush()
    {
        return bottomRightOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den unteren-rechten Rand
    /// </summary>
    protected void SetBottomRightOwnedBrush(Brush brush)
    {
        this.bottomRightOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von unteren-rechten Rand an
    /// </summary>
    public Brush GetBottomRightBrush()
    {
        return bottomRightBrush;
    }

    /// <summary>
    /// Setzt den Brush von unteren-rechten Rand
    /// </summary>
    public void SetBottomRightBrush(Brush brush)
    {
        this.bottomRightBrush = brush;
        UpdateSlotBrush(SlotIndex.BottomRight);
    }

    /// <summary>
    /// Gibt die Farbe des unteren-rechten Randes an
    /// </summary>
    public Color? GetBottomRightColor()
    {
        return bottomRightColor;
    }

    /// <summary>
    /// Setzt die Farbe des unteren-rechten Randes
    /// </summary>
    public void SetBottomRightColor(Color? color)
    {
        this.bottomRightColor = color;
        UpdateSlotBrush(SlotIndex.BottomRight);
    }

    /// <summary>
    /// Gibt das Bild des unteren-rechten Randes an
    /// </summary>
    public Image GetBottomRightImage()
    {
        return bottomRightImage;
    }

    /// <summary>
    /// Setzt das Bild des unteren-rechten Randes
    /// </summary>
    public void SetBottomRightImage(Image image)
    {
        this.bottomRightImage = image;
        UpdateSlotBrush(SlotIndex.BottomRight);
    }
    #endregion

    #region Unten

    /// <summary>
    /// Gibt den Füllstil des unteren Randes an
    /// </summary>
    public FillKind GetBottomFillKind()
    {
        return bottomFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des unteren Randes
    /// </summary>
    public void SetBottomFillKind(FillKind value)
    {
        this.bottomFillKind = value;
        UpdateSlotBrush(SlotIndex.Bottom);
    }

    protected Brush GetBottomOwnedBrush()
    {
        return bottomOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den unteren Rand
    /// </summary>
    protected void SetBottomOwnedBrush(Brush brush)
    {
        this.bottomOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von unteren Rand an
    /// </summary>
    public Brush GetBottomBrush()
    {
        return bottomBrush;
    }

    /// <summary>
    /// Setzt den Brush von unteren Rand
    /// </summary>
    public void SetBottomBrush(Brush brush)
    {
        this.bottomBrush = brush;
        UpdateSlotBrush(SlotIndex.Bottom);
    }

    /// <summary>
    /// Gibt die Farbe des unteren Randes an
    /// </summary>
    public Color? GetBottomColor()
    {
        return bottomColor;
    }

    /// <summary>
    /// Setzt die Farbe des unteren Randes
    /// </summary>
    public void SetBottomColor(Color? color)
    {
        this.bottomColor = color;
        UpdateSlotBrush(SlotIndex.Bottom);
    }

    /// <summary>
    /// Gibt das Bild des unteren Randes an
    /// </summary>
    public Image GetBottomImage()
    {
        return bottomImage;
    }

    /// <summary>
    /// Setzt das Bild des unteren Randes
    /// </summary>
    public void SetBottomImage(Image image)
    {
        this.bottomImage = image;
        UpdateSlotBrush(SlotIndex.Bottom);
    }
    #endregion

    #region Unten - Links

    /// <summary>
    /// Gibt den Füllstil des unteren-linken Randes an
    /// </summary>
    public FillKind GetBottomLeftFillKind()
    {
        return bottomLeftFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des unteren-linken Randes
    /// </summary>
    public void SetBottomLeftFillKind(FillKind value)
    {
        this.bottomLeftFillKind = value;
        UpdateSlotBrush(SlotIndex.BottomLeft);
    }

    protected Brush GetBottomLeftOwnedBrush()
    {
        return bottomLeftOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den unteren-linken Rand
    /// </summary>
    protected void SetBottomLeftOwnedBrush(Brush brush)
    {
        this.bottomLeftOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von unteren-linken Rand an
    /// </summary>
    public Brush GetBottomLeftBrush()
    {
        return bottomLeftBrush;
    }

    /// <summary>
    /// Setzt den Brush von unteren-linken Rand
    /// </summary>
    public void SetBottomLeftBrush(Brush brush)
    {
        this.bottomLeftBrush = brush;
        UpdateSlotBrush(SlotIndex.BottomLeft);
    }

    /// <summary>
    /// Gibt die Farbe des unteren-linken Randes an
    /// </summary>
    public Color? GetBottomLeftColor()
    {
        return bottomLeftColor;
    }

    /// <summary>
    /// Setzt die Farbe des unteren-linken Randes
    /// </summary>
    public void SetBottomLeftColor(Color? color)
    {
        this.bottomLeftColor = color;
        UpdateSlotBrush(SlotIndex.BottomLeft);
    }

    /// <summary>
    /// Gibt das Bild des unteren-linken Randes an
    /// </summary>
    public Image GetBottomLeftImage()
    {
        return bottomLeftImage;
    }

    /// <summary>
    /// Setzt das Bild des unteren-linken Randes
    /// </summary>
    public void SetBottomLeftImage(Image image)
    {
        this.bottomLeftImage = image;
        UpdateSlotBrush(SlotIndex.BottomLeft);
    }
    #endregion

    #region Links

    /// <summary>
    /// Gibt den Füllstil des linken Randes an
    /// </summary>
    public FillKind GetLeftFillKind()
    {
        return leftFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des linken Randes
    /// </summary>
    public void SetLeftFillKind(FillKind value)
    {
        this.leftFillKind = value;
        UpdateSlotBrush(SlotIndex.Left);
    }

    protected Brush GetLeftOwnedBrush()
    {
        return leftOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für den linken Rand
    /// </summary>
    protected void SetLeftOwnedBrush(Brush brush)
    {
        this.leftOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush von linken Rand an
    /// </summary>
    public Brush GetLeftBrush()
    {
        return leftBrush;
    }

    /// <summary>
    /// Setzt den Brush von linken Rand
    /// </summary>
    public void SetLeftBrush(Brush brush)
    {
        this.leftBrush = brush;
        UpdateSlotBrush(SlotIndex.Left);
    }

    /// <summary>
    /// Gibt die Farbe des linken Randes an
    /// </summary>
    public Color? GetLeftColor()
    {
        return leftColor;
    }

    /// <summary>
    /// Setzt die Farbe des linken Randes
    /// </summary>
    public void SetLeftColor(Color? color)
    {
        this.leftColor = color;
        UpdateSlotBrush(SlotIndex.Left);
    }

    /// <summary>
    /// Gibt das Bild des linken Randes an
    /// </summary>
    public Image GetLeftImage()
    {
        return leftImage;
    }

    /// <summary>
    /// Setzt das Bild des linken Randes
    /// </summary>
    public void SetLeftImage(Image image)
    {
        this.leftImage = image;
        UpdateSlotBrush(SlotIndex.Left);
    }
    #endregion

    #region Zentrum

    /// <summary>
    /// Gibt den Füllstil des zentralen Rechtecks an
    /// </summary>
    public FillKind GetCenterFillKind()
    {
        return centerFillKind;
    }

    /// <summary>
    /// Setzt den Füllstil des zentralen Rechtecks
    /// </summary>
    public void SetCenterFillKind(FillKind value)
    {
        this.centerFillKind = value;
        UpdateSlotBrush(SlotIndex.Center);
    }

    protected Brush GetCenterOwnedBrush()
    {
        return centerOwnedBrush;
    }

    /// <summary>
    /// Setzt den Brush für das zentrale Rechteck
    /// </summary>
    protected void SetCenterOwnedBrush(Brush brush)
    {
        this.centerOwnedBrush = brush;
    }

    /// <summary>
    /// Gibt den Brush vom zentralen Rechteck an
    /// </summary>
    public Brush GetCenterBrush()
    {
        return centerBrush;
    }

    /// <summary>
    /// Setzt den Brush vom zentralen Rechteck
    /// </summary>
    public void SetCenterBrush(Brush brush)
    {
        this.centerBrush = brush;
        UpdateSlotBrush(SlotIndex.Center);
    }

    /// <summary>
    /// Gibt die Farbe des zentralen Rechtecks an
    /// </summary>
    public Color? GetCenterColor()
    {
        return centerColor;
    }

    /// <summary>
    /// Setzt die Farbe des zentralen Rechtecks
    /// </summary>
    public void SetCenterColor(Color? color)
    {
        this.centerColor = color;
        UpdateSlotBrush(SlotIndex.Center);
    }

    /// <summary>
    /// Gibt das Bild des zentralen Rechtecks an
    /// </summary>
    public Image GetCenterImage()
    {
        return centerImage;
    }

    /// <summary>
    /// Setzt das Bild des zentralen Rechtecks
    /// </summary>
    public void SetCenterImage(Image image)
    {
        this.centerImage = image;
        UpdateSlotBrush(SlotIndex.Center);
    }
    #endregion

    #endregion

    #region Zeichnen
    /// <summary>
    /// Das Steuerelement zeichnen
    /// </summary>
    protected override void OnPaint(PaintEventArgs pevent)
    {
        // Edges and centre are painted first and the corners last, so a corner always lands on top
        // of any edge it overlaps. Within that, the bottom row comes before the top row and right
        // before left, so when corners overlap on a very small control, the top-left corner wins
        // over the others.
        PaintRight(pevent);
        PaintCenter(pevent);
        PaintLeft(pevent);
        PaintBottomRight(pevent);
        PaintBottom(pevent);
        PaintBottomLeft(pevent);
        PaintTopRight(pevent);
        PaintTop(pevent);
        PaintTopLeft(pevent);
    }

    private void FillSlot(PaintEventArgs paintEventArgs, Brush brush, Rectangle bounds)
    {
        // A slot is skipped when it has no owned brush or when its computed width or height is
        // zero or negative. The negative case occurs when the opposite borders together are wider
        // or taller than the control. For example, with Width 20, left 15 and right 10, the top
        // edge width is 20 - 15 - 10 = -5, so that edge is not drawn.
        if (brush != null && bounds.Width > 0 && bounds.Height > 0)
        {
            // A new bitmap is allocated on every paint of every slot and disposed at the end of
            // the using block. Resizing therefore costs one allocation per visible slot per
            // repaint.
            using (Bitmap image = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.FillRectangle(brush, new Rectangle(0, 0, bounds.Width, bounds.Height));
                }
                // The brush is first drawn into a bitmap at its own origin (0,0) and then blitted
                // to the slot. This means a tiled image or a gradient starts at the slot's
                // top-left corner rather than at the control's origin, so every slot shows its
                // pattern aligned the same way wherever it sits.
                paintEventArgs.Graphics.DrawImage(image, bounds);
            }
        }
    }

    private void PaintTopLeft(PaintEventArgs paintEventArgs)
    {
        if (GetBorderLeft() > 0 && GetBorderTop() > 0)
        {
            // The top-left corner is the only slot fixed at the origin, so it does not depend on
            // the control size.
            Rectangle rectangle = new Rectangle(0, 0, GetBorderLeft(), GetBorderTop());
            FillSlot(paintEventArgs, GetTopLeftOwnedBrush(), rectangle);
        }
    }

    private void PaintTop(PaintEventArgs paintEventArgs)
    {
        if (GetBorderTop() > 0)
        {
            // The top edge spans the space between the corners. For example, with Width 100, left
            // 10 and right 15, the edge starts at x = 10 and is 100 - 10 - 15 = 75 wide, so it
            // ends exactly where the top-right corner begins at x = 85.
            Rectangle rectangle = new Rectangle(GetBorderLeft(), 0, Width - GetBorderLeft() - GetBorderRight(), GetBorderTop());
            FillSlot(paintEventArgs, GetTopOwnedBrush(), rectangle);
        }
    }

    private void PaintTopRight(PaintEventArgs paintEventArgs)
    {
        if (GetBorderRight() > 0 && GetBorderTop() > 0)
        {
            // The corner is anchored to the current Width, so it moves with every resize. This is
            // why the constructor turns on ResizeRedraw.
            Rectangle rectangle = new Rectangle(Width - GetBorderRight(), 0, GetBorderRight(), GetBorderTop());
            FillSlot(paintEventArgs, GetTopRightOwnedBrush(), rectangle);
        }
    }

    private void PaintRight(PaintEventArgs paintEventArgs)
    {
        if (GetBorderRight() > 0)
        {
            // The right edge runs vertically between the top and bottom borders. For example, with
            // Height 60, top 5 and bottom 8, it starts at y = 5 and is 60 - 5 - 8 = 47 tall.
            Rectangle rectangle = new Rectangle(Width - GetBorderRight(), GetBorderTop(), GetBorderRight(), Height - GetBorderTop() - GetBorderBottom());
            FillSlot(paintEventArgs, GetRightOwnedBrush(), rectangle);
        }
    }

    private void PaintBottomRight(PaintEventArgs paintEventArgs)
    {
        if (GetBorderRight() > 0 && GetBorderBottom() > 0)
        {
            Rectangle rectangle = new Rectangle(Width - GetBorderRight(), Height - GetBorderBottom(), GetBorderRight(), GetBorderBottom());
            FillSlot(paintEventArgs, GetBottomRightOwnedBrush(), rectangle);
        }
    }

    private void PaintBottom(PaintEventArgs paintEventArgs)
    {
        if (GetBorderBottom() > 0)
        {
            // The bottom edge sits Height - bottom from the top and spans the same horizontal
            // range as the top edge.
            Rectangle rectangle = new Rectangle(GetBorderLeft(), Height - GetBorderBottom(), Width - GetBorderLeft() - GetBorderRight(), GetBorderBottom());
            FillSlot(paintEventArgs, GetBottomOwnedBrush(), rectangle);
        }
    }

    private void PaintBottomLeft(PaintEventArgs paintEventArgs)
    {
        if (GetBorderLeft() > 0 && GetBorderBottom() > 0)
        {
            // The bottom-left corner is anchored at x = 0 and at Height minus the bottom border.
            Rectangle rectangle = new Rectangle(0, Height - GetBorderBottom(), GetBorderLeft(), GetBorderBottom());
            FillSlot(paintEventArgs, GetBottomLeftOwnedBrush(), rectangle);
        }
    }

    private void PaintLeft(PaintEventArgs paintEventArgs)
    {
        if (GetBorderLeft() > 0)
        {
            // The left edge has the same vertical extent as the right edge. It is skipped by
            // FillSlot when top plus bottom reaches or exceeds Height.
            Rectangle rectangle = new Rectangle(0, GetBorderTop(), GetBorderLeft(), Height - GetBorderTop() - GetBorderBottom());
            FillSlot(paintEventArgs, GetLeftOwnedBrush(), rectangle);
        }
    }

    private void PaintCenter(PaintEventArgs paintEventArgs)
    {
        // Unlike the other slots, the centre has no border check. With all four borders at 0 it
        // covers the whole control, and it is still drawn whenever its width and height come out
        // positive.
        Rectangle rectangle = new Rectangle(GetBorderLeft(), GetBorderTop(), Width - GetBorderLeft() - GetBorderRight(), Height - GetBorderTop() - GetBorderBottom());
        FillSlot(paintEventArgs, GetCenterOwnedBrush(), rectangle);
    }
    #endregion

    /// <summary>
    /// This rebuilds the single owned brush that painting uses for one slot from that slot's fill
    /// kind, colour, image and supplied brush. Only the input selected by the fill kind is used,
    /// and the others are kept but ignored. Changing any input rebuilds the brush, even when that
    /// input is not the selected one. The slot is not invalidated, so the change shows on the next
    /// paint.
    /// </summary>
    private void UpdateSlotBrush(SlotIndex slot)
    {
        // These locals are only read inside the matching branch. A slot value outside the nine
        // handled here does nothing.
        FillKind fillKind = FillKind.None;
        Color? nullableColor = null;
        Image image = null;
        Brush brush = null;
        if (slot == SlotIndex.TopLeft)
        {
            fillKind = topLeftFillKind;
            nullableColor = topLeftColor;
            image = topLeftImage;
            brush = topLeftBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref topLeftOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref topLeftOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref topLeftOwnedBrush, image);
                return;
            }
            // A FillKind value cast from an integer outside the four defined names matches no
            // branch, so the previous owned brush stays in place and keeps being painted.
            if (fillKind == FillKind.Brush)
            {
                // The supplied brush is cloned so that the owned brush can be disposed here
                // without touching the caller's instance. The caller keeps ownership of the brush
                // passed to the setter.
                CloneBrush(ref topLeftOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.Top)
        {
            fillKind = topFillKind;
            nullableColor = topColor;
            image = topImage;
            brush = topBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref topOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref topOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref topOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref topOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.TopRight)
        {
            fillKind = topRightFillKind;
            nullableColor = topRightColor;
            image = topRightImage;
            brush = topRightBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref topRightOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref topRightOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref topRightOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref topRightOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.Right)
        {
            fillKind = rightFillKind;
            nullableColor = rightColor;
            image = rightImage;
            brush = rightBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref rightOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref rightOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref rightOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref rightOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.BottomRight)
        {
            fillKind = bottomRightFillKind;
            nullableColor = bottomRightColor;
            image = bottomRightImage;
            brush = bottomRightBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref bottomRightOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref bottomRightOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref bottomRightOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref bottomRightOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.Bottom)
        {
            fillKind = bottomFillKind;
            nullableColor = bottomColor;
            image = bottomImage;
            brush = bottomBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref bottomOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref bottomOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref bottomOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref bottomOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.BottomLeft)
        {
            fillKind = bottomLeftFillKind;
            nullableColor = bottomLeftColor;
            image = bottomLeftImage;
            brush = bottomLeftBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref bottomLeftOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref bottomLeftOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref bottomLeftOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref bottomLeftOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.Left)
        {
            fillKind = leftFillKind;
            nullableColor = leftColor;
            image = leftImage;
            brush = leftBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref leftOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref leftOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref leftOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref leftOwnedBrush, brush);
                return;
            }
        }
        else if (slot == SlotIndex.Center)
        {
            fillKind = centerFillKind;
            nullableColor = centerColor;
            image = centerImage;
            brush = centerBrush;
            if (fillKind == FillKind.None)
            {
                ClearBrush(ref centerOwnedBrush);
                return;
            }
            if (fillKind == FillKind.Color)
            {
                CreateSolidBrush(ref centerOwnedBrush, nullableColor);
                return;
            }
            if (fillKind == FillKind.Image)
            {
                CreateTextureBrush(ref centerOwnedBrush, image);
                return;
            }
            if (fillKind == FillKind.Brush)
            {
                CloneBrush(ref centerOwnedBrush, brush);
                return;
            }
        }
    }

    /// <summary>
    /// This disposes the owned brush and clears the reference so that the paint code skips the
    /// slot.
    /// </summary>
    private void ClearBrush(ref Brush target)
    {
        if (target != null)
        {
            target.Dispose();
        }
        // The reference is cleared after disposal so that the disposed brush is never handed to
        // FillRectangle again.
        target = null;
    }

    /// <summary>
    /// This disposes the current owned brush and replaces it with a clone of the source, or with
    /// null when there is no source. The slot then paints nothing.
    /// </summary>
    private void CloneBrush(ref Brush target, Brush source)
    {
        if (target != null)
        {
            target.Dispose();
        }
        if (source != null)
        {
            target = (Brush)source.Clone();
            return;
        }
        target = null;
    }

    /// <summary>
    /// This disposes the current owned brush and builds a solid brush. A null colour leaves the
    /// slot empty even while its fill kind is Color.
    /// </summary>
    private void CreateSolidBrush(ref Brush target, Color? color)
    {
        if (target != null)
        {
            target.Dispose();
        }
        if (color.HasValue)
        {
            target = new SolidBrush(color.Value);
            return;
        }
        target = null;
    }

    /// <summary>
    /// This disposes the current owned brush and builds a tiling texture brush from the image. A
    /// null image leaves the slot empty even while its fill kind is Image.
    /// </summary>
    private void CreateTextureBrush(ref Brush target, Image image)
    {
        if (target != null)
        {
            target.Dispose();
        }
        if (image != null)
        {
            target = new TextureBrush(image, WrapMode.Tile);
            return;
        }
        target = null;
    }
}
