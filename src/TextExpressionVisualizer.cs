/*
 * Edits one text filter condition as a single row made of an operator list, one or two value boxes
 * and a case-sensitivity check box. The selected list index alone decides both the value kind and
 * the comparison operator. GetExpression turns that index and the box contents into a new
 * Expression, and SetExpression maps an Expression's kind and operator back to an index and fills
 * the boxes. UpdateColumnStyles fits the table columns to the chosen operator, and it runs after
 * construction, after each pick the user makes and after each SetExpression. On every layout pass
 * the control's height follows the inner table.
 */
using PrileDex.Transmute.Bookmarks.Filtering;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Single-row editor for one text condition. The 20 entries of uxChoice are addressed purely by
/// index, so the item order here, in LocalizeChoices, GetExpression and SetExpression must stay
/// identical.
/// </summary>
internal sealed class TextExpressionVisualizer : UserControl, IExpressionEditor
{
    private IContainer components;
    /// <summary>
    /// A table with five columns and one row that holds, from left to right, uxChoice, uxValue1,
    /// uxAnd, uxValue2 and uxCaseSensitive. UpdateColumnStyles rewrites its column styles.
    /// </summary>
    private TableLayoutPanel uxContent;
    /// <summary>
    /// The label between the two value boxes. Its text "&amp;&amp;" shows as a single ampersand
    /// because WinForms labels treat one ampersand as a mnemonic marker.
    /// </summary>
    private Label uxAnd;
    private TextBox uxValue1;
    private ComboBox uxChoice;
    /// <summary>
    /// Read and written only for list indexes 18 and 19, the two "between" choices.
    /// </summary>
    private TextBox uxValue2;
    private CheckBox uxCaseSensitive;
    public TextExpressionVisualizer()
    {
        this.InitializeComponent();
        // Must run before SelectedIndex is set, because LocalizeChoices clears the items, and
        // clearing would drop any selection back to -1.
        this.LocalizeChoices();
        // Starting on "Contains" (index 0) means GetExpression always finds a defined operator,
        // even if the user never opens the list.
        this.uxChoice.SelectedIndex = 0;
        // Replaces the designer's 50/50 column styles with the ones for index 0.
        this.UpdateColumnStyles();
    }
    /// <summary>
    /// Replaces the designer's English item list with 20 resource strings in the same order, one
    /// numbered key per index, so index 0 comes from "433" and index 19 from "452". It also takes
    /// the check box caption from resources.
    /// </summary>
    private void LocalizeChoices()
    {
        // Without this clear the designer's 20 items would stay in front of the added ones, and
        // the list would hold 40 entries.
        this.uxChoice.Items.Clear();
        this.uxChoice.Items.Add(StringResources.GetString("433"));
        this.uxChoice.Items.Add(StringResources.GetString("434"));
        this.uxChoice.Items.Add(StringResources.GetString("435"));
        this.uxChoice.Items.Add(StringResources.GetString("436"));
        this.uxChoice.Items.Add(StringResources.GetString("437"));
        this.uxChoice.Items.Add(StringResources.GetString("438"));
        this.uxChoice.Items.Add(StringResources.GetString("439"));
        this.uxChoice.Items.Add(StringResources.GetString("440"));
        this.uxChoice.Items.Add(StringResources.GetString("441"));
        this.uxChoice.Items.Add(StringResources.GetString("442"));
        this.uxChoice.Items.Add(StringResources.GetString("443"));
        this.uxChoice.Items.Add(StringResources.GetString("444"));
        this.uxChoice.Items.Add(StringResources.GetString("445"));
        this.uxChoice.Items.Add(StringResources.GetString("446"));
        this.uxChoice.Items.Add(StringResources.GetString("447"));
        this.uxChoice.Items.Add(StringResources.GetString("448"));
        this.uxChoice.Items.Add(StringResources.GetString("449"));
        this.uxChoice.Items.Add(StringResources.GetString("450"));
        this.uxChoice.Items.Add(StringResources.GetString("451"));
        this.uxChoice.Items.Add(StringResources.GetString("452"));
        this.uxCaseSensitive.Text = StringResources.GetString("400");
    }
    /// <summary>
    /// BoundsSpecified.Height limits the change to the height, so the location and width given by
    /// the parent stay as they are while the control grows or shrinks to fit the table.
    /// </summary>
    private void TextExpressionVisualizer_Layout(object sender, LayoutEventArgs e)
    {
        this.SetBounds(0, 0, 0, this.uxContent.Height, BoundsSpecified.Height);
    }
    private void uxChoice_SelectionChangeCommitted(object sender, EventArgs e)
    {
        // This event fires only for user picks, not for code that sets SelectedIndex, which is why
        // SetExpression relayouts itself.
        this.UpdateColumnStyles();
    }
    /// <summary>
    /// Picks one of three column layouts from the selected index. For indexes 0 to 11, value 1
    /// takes all of the spare width, the "and" label and value 2 get 0 percent, and the check box
    /// sizes to fit. For indexes 12 to 17 the layout is the same, except that the check box column
    /// also gets 0 percent. For 18 and 19 the two value boxes split the width 50/50 around the
    /// label sized to fit, and the check box column gets 0 percent.
    /// </summary>
    private void UpdateColumnStyles()
    {
        // Suspending layout means the clear and the five additions cause a single layout pass, in
        // ResumeLayout(true).
        this.uxContent.SuspendLayout();
        // Clearing first and then adding exactly five styles keeps the style count equal to
        // ColumnCount, which is 5.
        this.uxContent.ColumnStyles.Clear();
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        // A SelectedIndex of -1 is also below 12, so it takes this branch.
        if (this.uxChoice.SelectedIndex < 12)
        {
            // Written as Percent with no width, a ColumnStyle gets 0 percent, so its column
            // receives none of the spare width.
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        }
        else if (this.uxChoice.SelectedIndex != 19 && this.uxChoice.SelectedIndex != 18)
        {
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
        }
        else
        {
            // With 600 spare pixels, the two value boxes each get 300 and the "and" label keeps
            // its own width between them.
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
        }
        this.uxContent.ResumeLayout(true);
    }
    /// <summary>
    /// Every branch sets the kind, the operator and RightValue1 from uxValue1, and only 18 and 19
    /// also read uxValue2. If no branch matches, for example at index -1, the new Expression keeps
    /// whatever kind, operator and values it was constructed with.
    /// </summary>
    public Expression GetExpression()
    {
        Expression expression = new Expression();
        if (this.uxChoice.SelectedIndex == 0)
        {
            // Indexes 0 to 11 all compare the text itself, so they use ValueKind.Text.
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.Contains;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 1)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotContains;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 2)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.Equal;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 3)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 4)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.MatchesWildcard;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 5)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotMatchesWildcard;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 6)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.MatchesRegEx;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 7)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotMatchesRegEx;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 8)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.BeginsWith;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 9)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotBeginsWith;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 10)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.EndsWith;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 11)
        {
            expression.RightValueKind = Expression.ValueKind.Text;
            expression.ComparisonOperator = ComparisonOperator.NotEndsWith;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 12)
        {
            // Indexes 12 to 19 compare the text's length. The bound is passed on as the raw box
            // text and is not parsed here.
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.Less;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 13)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.LessOrEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 14)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            // Equal and NotEqual appear under both kinds, at indexes 2/3 and 14/15, so only the
            // kind tells them apart. That is why SetExpression tests the kind and the operator
            // together.
            expression.ComparisonOperator = ComparisonOperator.Equal;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 15)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.NotEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 16)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.GreaterOrEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 17)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.Greater;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 18)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            // The list labels mark index 18 as "(incl)", and it maps to BetweenInc. Index 19 maps
            // to BetweenNonInc.
            expression.ComparisonOperator = ComparisonOperator.BetweenInc;
            expression.RightValue1 = this.uxValue1.Text;
            expression.RightValue2 = this.uxValue2.Text;
        }
        else if (this.uxChoice.SelectedIndex == 19)
        {
            expression.RightValueKind = Expression.ValueKind.TextLength;
            expression.ComparisonOperator = ComparisonOperator.BetweenNonInc;
            expression.RightValue1 = this.uxValue1.Text;
            expression.RightValue2 = this.uxValue2.Text;
        }
        // The case flag is copied for every index, including the length choices, whose check box
        // column gets no spare width.
        expression.CaseSensitive = this.uxCaseSensitive.Checked;
        return expression;
    }
    /// <summary>
    /// The inverse of GetExpression, matching on both kind and operator. A pair that none of the
    /// branches covers leaves the choice and the text boxes unchanged, but the case flag and the
    /// layout are still applied.
    /// </summary>
    public void SetExpression(Expression expression)
    {
        // Each branch sets SelectedIndex before the text, and only the two between branches write
        // uxValue2.
        if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.Contains)
        {
            this.uxChoice.SelectedIndex = 0;
            // uxValue2 is not cleared here, so a value left from an earlier between expression
            // stays in that box. GetExpression does not read it for this index.
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotContains)
        {
            this.uxChoice.SelectedIndex = 1;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.Equal)
        {
            this.uxChoice.SelectedIndex = 2;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotEqual)
        {
            this.uxChoice.SelectedIndex = 3;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.MatchesWildcard)
        {
            this.uxChoice.SelectedIndex = 4;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotMatchesWildcard)
        {
            this.uxChoice.SelectedIndex = 5;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.MatchesRegEx)
        {
            this.uxChoice.SelectedIndex = 6;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotMatchesRegEx)
        {
            this.uxChoice.SelectedIndex = 7;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.BeginsWith)
        {
            this.uxChoice.SelectedIndex = 8;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotBeginsWith)
        {
            this.uxChoice.SelectedIndex = 9;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.EndsWith)
        {
            this.uxChoice.SelectedIndex = 10;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.Text && expression.ComparisonOperator == ComparisonOperator.NotEndsWith)
        {
            this.uxChoice.SelectedIndex = 11;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.Less)
        {
            this.uxChoice.SelectedIndex = 12;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
        {
            this.uxChoice.SelectedIndex = 13;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.Equal)
        {
            this.uxChoice.SelectedIndex = 14;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.NotEqual)
        {
            this.uxChoice.SelectedIndex = 15;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
        {
            this.uxChoice.SelectedIndex = 16;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.Greater)
        {
            this.uxChoice.SelectedIndex = 17;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.BetweenInc)
        {
            this.uxChoice.SelectedIndex = 18;
            this.uxValue1.Text = expression.RightValue1;
            this.uxValue2.Text = expression.RightValue2;
        }
        else if (expression.RightValueKind == Expression.ValueKind.TextLength && expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            this.uxChoice.SelectedIndex = 19;
            this.uxValue1.Text = expression.RightValue1;
            this.uxValue2.Text = expression.RightValue2;
        }
        // Applied for any expression, including one that matched none of the branches above.
        this.uxCaseSensitive.Checked = expression.CaseSensitive;
        // Runs last, so the columns match whichever index the branches above left selected.
        this.UpdateColumnStyles();
    }
    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose call. The base call then releases
        // the child controls.
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the designer layout, with 50/50 value columns and an English item list, both of which
    /// the constructor then replaces. The five controls are placed in columns 0 to 4 of the single
    /// row, and the two event handlers are attached here.
    /// </summary>
    private void InitializeComponent()
    {
        this.uxContent = new TableLayoutPanel();
        this.uxChoice = new ComboBox();
        this.uxValue1 = new TextBox();
        this.uxAnd = new Label();
        this.uxValue2 = new TextBox();
        this.uxCaseSensitive = new CheckBox();
        this.uxContent.SuspendLayout();
        base.SuspendLayout();
        this.uxContent.AutoSize = true;
        this.uxContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.uxContent.ColumnCount = 5;
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.Controls.Add(this.uxChoice, 0, 0);
        this.uxContent.Controls.Add(this.uxValue1, 1, 0);
        this.uxContent.Controls.Add(this.uxAnd, 2, 0);
        this.uxContent.Controls.Add(this.uxValue2, 3, 0);
        this.uxContent.Controls.Add(this.uxCaseSensitive, 4, 0);
        this.uxContent.Dock = DockStyle.Fill;
        this.uxContent.Location = new Point(0, 0);
        this.uxContent.Name = "uxContent";
        this.uxContent.RowCount = 1;
        this.uxContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.uxContent.Size = new Size(863, 21);
        this.uxContent.TabIndex = 0;
        this.uxChoice.Anchor = AnchorStyles.Left;
        this.uxChoice.DropDownStyle = ComboBoxStyle.DropDownList;
        this.uxChoice.FormattingEnabled = true;
        this.uxChoice.Items.AddRange(new object[]
        {
            "Contains",
            "Doesn't contain",
            "Matches text",
            "Doesn't match text",
            "Matches wildcard",
            "Doesn't match wildcard",
            "Matches reg ex",
            "Doesn't match reg ex",
            "Begins with",
            "Doesn't begin with",
            "Ends with",
            "Doesn't end with",
            "Length is <",
            "Length is <=",
            "Length is =",
            "Length is !=",
            "Length is >=",
            "Length is >",
            "Length is between (incl)",
            "Length is between"
        });
        this.uxChoice.Location = new Point(3, 0);
        this.uxChoice.Margin = new Padding(3, 0, 3, 0);
        this.uxChoice.Name = "uxChoice";
        this.uxChoice.Size = new Size(190, 21);
        this.uxChoice.TabIndex = 0;
        this.uxChoice.SelectionChangeCommitted += new EventHandler(this.uxChoice_SelectionChangeCommitted);
        this.uxValue1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
        this.uxValue1.Location = new Point(199, 0);
        this.uxValue1.Margin = new Padding(3, 0, 3, 0);
        this.uxValue1.Name = "uxValue1";
        this.uxValue1.Size = new Size(266, 20);
        this.uxValue1.TabIndex = 1;
        this.uxAnd.Anchor = AnchorStyles.Left;
        this.uxAnd.AutoSize = true;
        this.uxAnd.Location = new Point(471, 4);
        this.uxAnd.Name = "uxAnd";
        this.uxAnd.Size = new Size(13, 13);
        this.uxAnd.TabIndex = 6;
        this.uxAnd.Text = "&&";
        this.uxValue2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
        this.uxValue2.Location = new Point(490, 0);
        this.uxValue2.Margin = new Padding(3, 0, 3, 0);
        this.uxValue2.Name = "uxValue2";
        this.uxValue2.Size = new Size(266, 20);
        this.uxValue2.TabIndex = 2;
        this.uxCaseSensitive.Anchor = AnchorStyles.Left;
        this.uxCaseSensitive.AutoSize = true;
        this.uxCaseSensitive.Location = new Point(764, 2);
        this.uxCaseSensitive.Margin = new Padding(5, 0, 3, 0);
        this.uxCaseSensitive.Name = "uxCaseSensitive";
        this.uxCaseSensitive.Size = new Size(96, 17);
        this.uxCaseSensitive.TabIndex = 3;
        this.uxCaseSensitive.Text = "Case-Sensitive";
        this.uxCaseSensitive.UseVisualStyleBackColor = true;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.Controls.Add(this.uxContent);
        this.Margin = new Padding(0);
        base.Name = "TextExpressionVisualizer";
        base.Size = new Size(863, 21);
        base.Layout += new LayoutEventHandler(this.TextExpressionVisualizer_Layout);
        this.uxContent.ResumeLayout(false);
        this.uxContent.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
