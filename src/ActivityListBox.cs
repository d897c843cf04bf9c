/*
 * Shows a list of Activity objects, taken from a bound BindingList<Activity>, as three-row
 * owner-drawn items and edits that list in place. Add, insert and edit go through a modal
 * EditActivityDialog. Delete, duplicate and the move commands act on the current selection, then
 * rebuild it by object identity through ReselectActivities, so the same items stay selected after
 * they move. Each item is drawn as a source row, an action-set row and a target row. Each row has
 * a label column, an icon and a value, all laid out from the padding, gap and fixed 16-pixel row
 * height kept in the style fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;

internal sealed class ActivityListBox : OwnerDrawListBoxBase
{
  #region Construction
  /// <summary>
  /// The default values must be set before ItemHeight, because the height is worked out from the
  /// padding and gaps.
  /// </summary>
  public ActivityListBox()
  {
    SetDefaultValues();
    ItemHeight = SuggestedTotalHeight();
  }
  #endregion Construction

  #region Accessors
  /// <summary>
  /// Returns null when DataSource is not a BindingList&lt;Activity&gt;. Every operation below calls
  /// into the result, so they all need such a list to be bound first.
  /// </summary>
  public BindingList<Activity> GetActivities()
  {
    return DataSource as BindingList<Activity>;
  }

  public void SetActivities(BindingList<Activity> value)
  {
    DataSource = value;
  }
  #endregion Accessors

  #region Operations
  /// <summary>
  /// The new activity is appended only when the dialog closes with OK, and the dialog is disposed
  /// either way.
  /// </summary>
  public void AddActivity()
  {
    var dialog = new EditActivityDialog();

    try
    {
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        GetActivities().Add(dialog.GetActivity());
      }
    }
    finally
    {
      dialog.Dispose();
    }
  }

  /// <summary>
  /// Inserts at index, so the new activity lands before the item that was there and shifts it and
  /// everything after it down by one.
  /// </summary>
  public void InsertActivity(int index)
  {
    var dialog = new EditActivityDialog();

    try
    {
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        GetActivities().Insert(index, dialog.GetActivity());
      }
    }
    finally
    {
      dialog.Dispose();
    }
  }

  public void ClearActivities()
  {
    GetActivities().Clear();
  }

  /// <summary>
  /// Only the first selected item is edited. The activity is not replaced here; ResetItem only
  /// raises a change for that position, so the bound control redraws the row with whatever the
  /// dialog changed on the object.
  /// </summary>
  public void EditSelectedActivity()
  {
    if (SelectedIndices.Count > 0)
    {
      var dialog = new EditActivityDialog();

      try
      {
        dialog.SetActivity((Activity)Items[this.SelectedIndices[0]]);
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          this.GetActivities().ResetItem(this.SelectedIndices[0]);
        }
      }
      finally
      {
        dialog.Dispose();
      }
    }
  }

  /// <summary>
  /// Removes from the highest selected index down to the lowest. With items 1 and 3 selected, 3
  /// goes first, so index 1 still names the same item when it is read.
  /// </summary>
  public void RemoveSelectedActivities()
  {
    BeginUpdate();

    for (int i = this.SelectedIndices.Count - 1; i >= 0; i--)
    {
      GetActivities().RemoveAt(this.SelectedIndices[i]);
    }

    EndUpdate();
  }

  /// <summary>
  /// Collects the selected objects before adding anything, because appending clones changes the
  /// list the indices refer to.
  /// </summary>
  void DuplicateSelectedItems()
  {
    List<Activity> selected = new List<Activity>();

    foreach (int index in SelectedIndices)
    {
      selected.Add(GetActivities()[index]);
    }

    BeginUpdate();

    for (int i = 0; i < selected.Count; i++)
    {
      // Skips an item if it is no longer in the list. Each clone is appended at the end rather
      // than placed next to its source.
      if (GetActivities().Contains(selected[i]))
      {
        Activity duplicate = (Activity)selected[i].Clone();
        GetActivities().Add(duplicate);
      }
    }

    // Keeps the originals selected, not the new copies.
    ReselectActivities(selected);

    EndUpdate();
  }

  /// <summary>
  /// Each move command takes its selection as objects before reordering, hands the actual shifting
  /// to ListReorderer, and then reselects those same objects at their new positions.
  /// </summary>
  public void MoveSelectedUp()
  {
    List<Activity> selected = new List<Activity>();

    foreach (int index in SelectedIndices)
    {
      selected.Add(GetActivities()[index]);
    }

    BeginUpdate();

    new ListReorderer().ShiftEarlierBounded(GetActivities(), selected);

    ReselectActivities(selected);

    EndUpdate();
  }

  public void MoveSelectedDown()
  {
    List<Activity> selected = new List<Activity>();

    foreach (int index in SelectedIndices)
    {
      selected.Add(GetActivities()[index]);
    }

    BeginUpdate();

    new ListReorderer().ShiftLater(GetActivities(), selected);

    ReselectActivities(selected);

    EndUpdate();
  }

  public void MoveSelectedToEnd()
  {
    List<Activity> selected = new List<Activity>();

    foreach (int index in SelectedIndices)
    {
      selected.Add(GetActivities()[index]);
    }

    BeginUpdate();

    new ListReorderer().ShiftLaterBounded(GetActivities(), selected);

    ReselectActivities(selected);

    EndUpdate();
  }

  public void MoveSelectedToStart()
  {
    List<Activity> selected = new List<Activity>();

    foreach (int index in SelectedIndices)
    {
      selected.Add(GetActivities()[index]);
    }

    BeginUpdate();

    new ListReorderer().ShiftEarlier(GetActivities(), selected);

    ReselectActivities(selected);

    EndUpdate();
  }

  /// <summary>
  /// Selects by index over every item, inside one update, so the control repaints once.
  /// </summary>
  private void SelectAllItems()
  {
    BeginUpdate();

    SelectedIndices.Clear();

    for (int index = 0; index < Items.Count; index++)
    {
      SelectedIndices.Add(index);
    }

    EndUpdate();
  }

  /// <summary>
  /// Expects every activity passed in to be present in the bound list, since its position is looked
  /// up with IndexOf.
  /// </summary>
  public void ReselectActivities(List<Activity> activities)
  {
    BeginUpdate();
    
    // The selection is rebuilt from object positions taken after the list has changed, so it
    // follows the items rather than their old indices. The others are unselected only after, as
    // an empty selection moves the bound list's position, and with it the selection (Mono), to
    // the first item.
    for (int i = 0; i < activities.Count; i++)
    {
      SelectedIndices.Add(GetActivities().IndexOf(activities[i]));
    }

    for (int i = Items.Count - 1; i >= 0; i--)
    {
      if (!activities.Contains(GetActivities()[i]))
      {
        SetSelected(i, false);
      }
    }

    EndUpdate();
  }
  #endregion Operations

  #region Keystrokes
  /// <summary>
  /// Ctrl+Insert must be tested before plain Insert, because the plain Insert branch ignores
  /// modifiers and would otherwise catch both.
  /// </summary>
  protected override void OnKeyDown(KeyEventArgs kevent)
  {
    if (kevent.KeyCode == Keys.A && kevent.Control)
    {
      SelectAllItems();
      kevent.Handled = true;
    }
    else if (kevent.KeyCode == Keys.Insert && kevent.Control)
    {
      DuplicateSelectedItems();
      kevent.Handled = true;
    }
    else if (kevent.KeyCode == Keys.Delete)
    {
      RemoveSelectedActivities();
      kevent.Handled = true;
    }
    else if (kevent.KeyCode == Keys.Insert)
    {
      // SelectedIndex is -1 when nothing is selected. In that case the new activity is appended
      // instead of inserted.
      if (this.SelectedIndex >= 0)
      {
        InsertActivity(this.SelectedIndex);
      }
      else
      {
        AddActivity();
      }
      kevent.Handled = true;
    }
    else
    {
      base.OnKeyDown(kevent);
    }
  }
  #endregion Keystrokes

  #region UserInteraction
  /// <summary>
  /// Clicking an empty list opens the add dialog straight away and skips the base click handling.
  /// </summary>
  protected override void OnClick(EventArgs eventArgs)
  {
    if (Items.Count == 0)
    {
      AddActivity();
      return;
    }
    else
    {
      base.OnClick(eventArgs);
    }
  }
  #endregion UserInteraction

  #region Styles
  // Visuals
  private Padding m_ItemPadding = new Padding(6);
  /// <summary>
  /// Horizontal gap between title, icon and value, and the vertical gap between the three parts of
  /// the height sum.
  /// </summary>
  private int m_ElementGap = 6;
  /// <summary>
  /// Vertical gap between the three rows of one item, used by CalculateNextActionBounds.
  /// </summary>
  private int m_RowGap = 6;
  private Size m_IconSize = new Size(16, 16);

  // Colors
  private Color m_SelectedBackColor = Color.FromArgb(136, 183, 67);
  /// <summary>
  /// Even and odd indices get different backgrounds so neighbouring items can be told apart; a
  /// selected item overrides both.
  /// </summary>
  private Color m_EvenRowColor = Color.FromArgb(232, 249, 209);
  private Color m_OddRowColor = Color.Ivory;

  // Fonts
  private Font m_LabelFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular);
  private Color m_LabelColor = Color.FromArgb(30, 96, 139);
  private Font m_EmptyFont = new Font(FontFamily.GenericSansSerif, 20f);
  private Font m_ValueFont = new Font(new FontFamily("Microsoft Sans Serif"), 9f, FontStyle.Regular);
  private Color m_ValueColor = Color.Black;

  protected Padding GetItemPadding()
  {
    return m_ItemPadding;
  }

  protected void SetItemPadding(Padding value)
  {
    m_ItemPadding = value;
  }

  protected int GetElementGap()
  {
    return m_ElementGap;
  }

  protected void SetElementGap(int value)
  {
    m_ElementGap = value;
  }

  protected int GetRowGap()
  {
    return m_RowGap;
  }

  protected void SetRowGap(int value)
  {
    m_RowGap = value;
  }

  protected Size GetIconSize()
  {
    return m_IconSize;
  }

  protected void SetIconSize(Size value)
  {
    m_IconSize = value;
  }

  protected Color GetSelectedBackColor()
  {
    return m_SelectedBackColor;
  }

  protected void SetSelectedBackColor(Color value)
  {
    m_SelectedBackColor = value;
  }

  protected Color GetEvenRowColor()
  {
    return m_EvenRowColor;
  }

  protected void SetEvenRowColor(Color value)
  {
    m_EvenRowColor = value;
  }

  protected Color GetOddRowColor()
  {
    return m_OddRowColor;
  }

  protected void SetOddRowColor(Color value)
  {
    m_OddRowColor = value;
  }

  protected Font GetLabelFont()
  {
    return m_LabelFont;
  }

  protected void SetLabelFont(Font value)
  {
    m_LabelFont = value;
  }

  protected Color GetLabelColor()
  {
    return m_LabelColor;
  }

  protected void SetLabelColor(Color value)
  {
    m_LabelColor = value;
  }

  protected Font GetEmptyFont()
  {
    return m_EmptyFont;
  }

  protected void SetEmptyFont(Font value)
  {
    m_EmptyFont = value;
  }

  protected Font GetValueFont()
  {
    return m_ValueFont;
  }

  protected void SetValueFont(Font value)
  {
    m_ValueFont = value;
  }

  protected Color GetValueColor()
  {
    return m_ValueColor;
  }

  protected void SetValueColor(Color value)
  {
    m_ValueColor = value;
  }

  /// <summary>
  /// Runs from the constructor, so the label and value fonts set in the field initializers are
  /// replaced by the control's own Font. The empty-list font is recreated at 20 points.
  /// </summary>
  private void SetDefaultValues()
  {
    m_LabelFont = Font;
    m_EmptyFont = new Font(FontFamily.GenericSansSerif, 20f);
    m_ValueFont = Font;
  }

  // Container padding.
  private int SuggestedTotalHeight()
  {
    // With the default padding of 6, gaps of 6 and a row height of 16, the item height is
    // 6+16+6+16+6+16+6 = 72 pixels.
    int num = SuggestedFontHeight();
    return this.GetItemPadding().Top + num +
      this.GetElementGap() + num + this.GetElementGap() + num + this.GetItemPadding().Bottom;
  }

  /// <summary>
  /// Fixed at 16 whatever font is set. Both the item height and each row's height come from this
  /// value.
  /// </summary>
  private int SuggestedFontHeight()
  {
    return 16;
  }

  /// <summary>
  /// Shrinks by the item padding on every side. With the defaults, bounds (0,0,300,72) become
  /// (6,6,288,60).
  /// </summary>
  protected Rectangle GetPaddedBounds(Rectangle bounds)
  {
    return new Rectangle(bounds.Left + GetItemPadding().Left,
                         bounds.Top + GetItemPadding().Top,
                         bounds.Width - GetItemPadding().Left - GetItemPadding().Right,
                         bounds.Height - GetItemPadding().Top - GetItemPadding().Bottom);
  }

  /// <summary>
  /// Measures the three row labels, each with its colon, using the same resource keys the row
  /// methods use, and returns the widest. Every row then starts its icon at the same x, so the
  /// columns line up. Measurements are truncated to int, and the running maximum starts at 0.
  /// </summary>
  private int CalculateActionTitlesWidth(DrawItemEventArgs args)
  {
    int num = 0;
    int formatted = 0;
    StringFormat format = null;

    format = new StringFormat(StringFormatFlags.NoWrap);
    format.Trimming = StringTrimming.None;
    formatted = (int)args.Graphics.MeasureString(String.Format("{0}:", StringResources.GetString("205")), GetLabelFont(), args.Bounds.Width, format).Width;
    int result = System.Math.Max(num, formatted);
    formatted = (int)args.Graphics.MeasureString(String.Format("{0}:", StringResources.GetString("207")), GetLabelFont(), args.Bounds.Width, format).Width;
    int num3 = System.Math.Max(result, formatted);
    formatted = (int)args.Graphics.MeasureString(String.Format("{0}:", StringResources.GetString("206")), GetLabelFont(), args.Bounds.Width, format).Width;
    return System.Math.Max(num3, formatted);
  }

  /// <summary>
  /// In left-to-right layout the title sits at the row's left edge. In right-to-left layout it sits
  /// at the right edge: a row from 6 to 294 with a title 50 wide gives x = 244.
  /// </summary>
  private Rectangle CalculateActionTitleBounds(Rectangle bounds, int formattedWidth)
  {
    Rectangle result = new Rectangle();

    if (RightToLeft != RightToLeft.Yes)
    {
      result = new Rectangle(bounds.Left, bounds.Top, formattedWidth, bounds.Height);
    }
    else
    {
      result = new Rectangle(bounds.Right - formattedWidth, bounds.Top, formattedWidth, bounds.Height);
    }
    return result;
  }

  /// <summary>
  /// Row n starts n row gaps and n row heights below the padded top. Row 2 of the padded
  /// (6,6,288,60) example starts at 6+2*6+2*16 = 50 and ends at 66, which is exactly the bottom
  /// padding line.
  /// </summary>
  private Rectangle CalculateNextActionBounds(Rectangle itemBounds, int index)
  {
    return new Rectangle(itemBounds.Left,
                         itemBounds.Top + (index * GetRowGap()) + (index * SuggestedFontHeight()),
                         itemBounds.Width,
                         SuggestedFontHeight());
  }

  /// <summary>
  /// The icon follows the title after one element gap and is centred vertically in the row. With a
  /// 16-pixel row and a 16-pixel icon, the vertical offset is 0.
  /// </summary>
  private Rectangle CalculateActionDecorationBounds(Rectangle itemBounds, Rectangle actionTitleBounds)
  {
    Rectangle result = new Rectangle();

    if (RightToLeft != RightToLeft.Yes)
    {
      result = new Rectangle(actionTitleBounds.Right + GetElementGap(),
                             itemBounds.Top + (itemBounds.Height - GetIconSize().Height) / 2,
                             GetIconSize().Width,
                             GetIconSize().Height);
    }
    else
    {
      result = new Rectangle(actionTitleBounds.Left - GetElementGap(),
                             itemBounds.Top + (itemBounds.Height - GetIconSize().Height) / 2,
                             GetIconSize().Width,
                             GetIconSize().Height);
    }
    return result;
  }

  /// <summary>
  /// The value takes the rest of the row, starting one element gap after the icon.
  /// </summary>
  private Rectangle CalculateActionTextBounds(Rectangle itemBounds, Rectangle actionBounds)
  {
    Rectangle result = new Rectangle();

    if (RightToLeft != RightToLeft.Yes)
    {
      result = new Rectangle(actionBounds.Right + GetElementGap(), 
                             itemBounds.Top, 
                             itemBounds.Width - (actionBounds.Right + GetElementGap()), 
                             itemBounds.Height);
    }
    else
    {
      result = new Rectangle(actionBounds.Left - GetElementGap(), 
                             itemBounds.Top, 
                             itemBounds.Width - (actionBounds.Right + GetElementGap()),
                             itemBounds.Height);
    }
    return result;
  }
  #endregion Styles

  #region Drawing
  protected override void OnCreateControl()
  {
    base.OnCreateControl();

    // Sets the height again once the control has been created, using the same calculation as the
    // constructor.
    ItemHeight = SuggestedTotalHeight();
  }

  protected override void OnDrawItem(DrawItemEventArgs args)
  {
    // DrawItem can arrive with index -1 or for an empty list. Items that are not Activity objects
    // are not drawn at all.
    if (Items.Count > 0 && args.Index >= 0)
    {
      Activity activity = Items[args.Index] as Activity;

      if (activity != null)
      {
        DrawListItem(args, activity);
      }
    }
  }

  protected override void OnPaint(PaintEventArgs pevent)
  {
    // Check whether the control has work at hand. In case not, draw empty text and return.
    if (Items.Count == 0)
    {
      string text = StringResources.GetString("123");

      // The base paint runs first, so the placeholder text is drawn over it, centred in the whole
      // client area.
      base.OnPaint(pevent);

      TextRenderer.DrawText(pevent.Graphics,
                            text,
                            GetEmptyFont(),
                            this.ClientRectangle,
                            Color.FromKnownColor(KnownColor.ControlLight),
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

      return;
    }

    // Otherwise pass the call on.      
    base.OnPaint(pevent);
  }

  /// <summary>
  /// The background comes first and the border last, so the rows are drawn on the fill and the
  /// separator line is not painted over.
  /// </summary>
  private void DrawListItem(DrawItemEventArgs args, Activity activity)
  {
    DrawBackground(args);

    if (activity != null)
    {
      DrawActionSourceRow(args, activity.Source);
      DrawActionSetRow(args, activity.Actions);
      DrawActionTargetRow(args, activity.Target);
    }

    DrawBorder(args);
  }

  /// <summary>
  /// Draws the background of the given DrawItemEventArgs according to the item and alternating background states.
  /// </summary>
  /// <param name="args">The DrawItemEventArgs the control has passect to this method.</param>
  private void DrawBackground(DrawItemEventArgs args)
  {
    // A selected item always gets the selected colour. Otherwise index 0, 2 and 4 use the even
    // colour and the others the odd colour.
    Color backgroundColor = args.BackColor;

    if ((args.State & DrawItemState.Selected) == DrawItemState.Selected)
    {
      backgroundColor = GetSelectedBackColor();
    }
    else if (args.Index % 2f == 0f)
    {
      backgroundColor = GetEvenRowColor();
    }
    else
    {
      backgroundColor = GetOddRowColor();
    }

    args.Graphics.FillRectangle(new SolidBrush(backgroundColor), args.Bounds);
  }

  // Jedna ActionDescriptionRow
  private void DrawActionSourceRow(DrawItemEventArgs args, BookmarksPlace source)
  {
    IBookmarkFormat handler;
    string text;
    Image image;
    TextFormatFlags flags;

    string title = String.Format("{0}:", StringResources.GetString("205"));

    image = null;
    text = string.Empty;
    flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
    handler = null;
    // The handler is looked up in the registry's formats by the place's BookmarkHandler key, and
    // its icon comes from that same entry. If there is no handler, no icon is drawn.
    if (source != null && source.BookmarkHandler != null)
      handler = BookmarkRegistry.GetInstance().GetFormats()[source.BookmarkHandler];
    if (handler != null)
      image = BookmarkRegistry.GetInstance().GetFormats()[source.BookmarkHandler].GetIcon();
    // Show the path when there is one, otherwise the handler's name
    if (source != null && !string.IsNullOrEmpty(source.Path))
    {
      // PathEllipsis shortens a long path in the middle, so the start and the file name both stay
      // visible in the single line.
      flags = TextFormatFlags.PathEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      text = source.Path;
    }
    else if (source != null && handler != null && handler.GetAccessType() == BookmarkFormat.Provided)
    {
      flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      text = handler.GetName();
    }
    else
    {
      flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      if (handler != null && !string.IsNullOrEmpty(handler.GetName()))
        text = handler.GetName();
    }
    DrawActionRow(args, 0, title, image, text, flags);
  }

  // Jedna ActionDescriptionRow
  private void DrawActionSetRow(DrawItemEventArgs args, ModificationActionSet actionSource)
  {
    string text;
    Image image;
    TextFormatFlags flags;

    var title = string.Format("{0}:", StringResources.GetString("207"));

    image = null;
    text = string.Empty;
    flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

    // The set is compared with Equals against four predefined sets, and each match shows that
    // set's own icon and name. Any other set is shown with the shared custom icon and name.
    if (actionSource.Equals(ModificationActionSet.AddActionSet))
    {
      image = ModificationActionSet.AddActionSet.Icon;
      text = ModificationActionSet.AddActionSet.Name;
    }
    else if (actionSource.Equals(ModificationActionSet.UpdateActionSet))
    {
      image = ModificationActionSet.UpdateActionSet.Icon;
      text = ModificationActionSet.UpdateActionSet.Name;
    }
    else if (actionSource.Equals(ModificationActionSet.MirrorActionSet))
    {
      image = ModificationActionSet.MirrorActionSet.Icon;
      text = ModificationActionSet.MirrorActionSet.Name;
    }
    else if (actionSource.Equals(ModificationActionSet.SynchronizeActionSet))
    {
      image = ModificationActionSet.SynchronizeActionSet.Icon;
      text = ModificationActionSet.SynchronizeActionSet.Name;
    }
    else
    {
      image = ModificationActionSet.CustomIcon;
      text = ModificationActionSet.CustomName;
    }
    DrawActionRow(args, 1, title, image, text, flags);
  }

  // Jedna ActionDescriptionRow
  private void DrawActionTargetRow(DrawItemEventArgs args, BookmarksPlace target)
  {
    IBookmarkFormat handler;
    string text;
    Image image;
    TextFormatFlags flags;

    var title = string.Format("{0}:", StringResources.GetString("206"));

    image = null;
    text = string.Empty;
    flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
    handler = null;
    // Works the same way as the source row, but for the target place, and is drawn as row 2.
    if (target != null && target.BookmarkHandler != null)
      handler = BookmarkRegistry.GetInstance().GetFormats()[target.BookmarkHandler];
    if (handler != null)
      image = BookmarkRegistry.GetInstance().GetFormats()[target.BookmarkHandler].GetIcon();
    // Show the path when there is one, otherwise the handler's name
    if (target != null && !string.IsNullOrEmpty(target.Path))
    {
      flags = TextFormatFlags.PathEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      text = target.Path;
    }
    else if (target != null && handler != null && handler.GetAccessType() == BookmarkFormat.Provided)
    {
      flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      text = handler.GetName();
    }
    else
    {
      flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
      if (handler != null && !string.IsNullOrEmpty(handler.GetName()))
        text = handler.GetName();
    }
    DrawActionRow(args, 2, title, image, text, flags);
  }

  // Individual Paint
  private void DrawBorder(DrawItemEventArgs args)
  {
    // Draws one dark grey line along the bottom pixel row of the item, which separates it from the
    // next item.
    args.Graphics.DrawLine(System.Drawing.Pens.DarkGray, args.Bounds.X, args.Bounds.Y + args.Bounds.Height - 1, args.Bounds.X + args.Bounds.Width, args.Bounds.Y + args.Bounds.Height - 1);
  }

  private void DrawActionRow(DrawItemEventArgs args, int rowIndex, string title, Image image, string text, TextFormatFlags textFlags)
  {
    // Each rectangle is built from the one before it: the title width gives the title box, the
    // title box places the icon, and the icon box places the value. Changing one of them moves
    // everything to its right.
    var num = CalculateActionTitlesWidth(args);
    TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
    var bounds = CalculateActionTitleBounds(CalculateNextActionBounds(GetPaddedBounds(args.Bounds), rowIndex), num);
    if (!string.IsNullOrEmpty(title))
    {
      TextRenderer.DrawText(args.Graphics, title, GetLabelFont(), bounds, GetLabelColor(), flags);
    }
    var rectangle2 = CalculateActionDecorationBounds(CalculateNextActionBounds(GetPaddedBounds(args.Bounds), rowIndex), bounds);
    if (image != null)
    {
      // The image is drawn at its own size and clipped to the icon box rather than scaled to fit
      // it.
      args.Graphics.DrawImageUnscaledAndClipped(image, rectangle2);
    }
    var rectangle3 = CalculateActionTextBounds(CalculateNextActionBounds(GetPaddedBounds(args.Bounds), rowIndex), rectangle2);
    if (!string.IsNullOrEmpty(text))
    {
      // The value uses the flags chosen by the caller, such as PathEllipsis for paths, while the
      // title always uses plain single-line centring.
      TextRenderer.DrawText(args.Graphics, text, GetValueFont(), rectangle3, GetValueColor(), textFlags);
    }
  }
  #endregion Drawing
}
