/*
 * Lets the user edit a numeric comparison Expression through a drop-down of eight operators and
 * one or two text boxes. The drop-down index is the shared key. GetExpression maps indices 0 to 7
 * to an operator and copies the box text, and SetExpression maps an Expression back to an index
 * and texts. uxChoice_SelectionChangeCommitted reshapes the table columns so the label and second
 * box show only for indices 6 and 7. A direct call to that handler follows each index change made
 * in code, because the event is raised only for user picks.
 */
using System;
using System.Windows.Forms;

using PrileDex.Transmute.Bookmarks.Filtering;

internal sealed class NumberExpressionVisualizer : System.Windows.Forms.UserControl, IExpressionEditor
{
    /// <summary>
    /// Order matters: the list must be filled before index 0 can be selected. The handler is called
    /// by hand because setting SelectedIndex in code does not raise SelectionChangeCommitted;
    /// without the call the designer's column layout would remain.
    /// </summary>
    public NumberExpressionVisualizer()
	{
		InitializeComponent();
        this.PopulateChoices();
        this.uxChoice.SelectedIndex = 0;
        this.uxChoice_SelectionChangeCommitted(this, EventArgs.Empty);
	}

    /// <summary>
    /// Replaces the designer's literal items with resource strings. GetExpression and SetExpression
    /// depend on item positions, so this order must stay: six single-value comparisons, then the
    /// entries at 6 and 7 that map to BetweenInc and BetweenNonInc.
    /// </summary>
    private void PopulateChoices()
    {
        this.uxChoice.Items.Clear();
        this.uxChoice.Items.Add(StringResources.GetString("427"));
        this.uxChoice.Items.Add(StringResources.GetString("428"));
        this.uxChoice.Items.Add(StringResources.GetString("429"));
        this.uxChoice.Items.Add(StringResources.GetString("430"));
        this.uxChoice.Items.Add(StringResources.GetString("431"));
        this.uxChoice.Items.Add(StringResources.GetString("432"));
        this.uxChoice.Items.Add(StringResources.GetString("425"));
        this.uxChoice.Items.Add(StringResources.GetString("426"));
    }

    /// <summary>
    /// Keeps the control as tall as the inner table; BoundsSpecified.Height makes SetBounds ignore
    /// the zero x, y and width.
    /// </summary>
    private void NumberExpressionVisualizer_Layout(object sender, LayoutEventArgs e)
	{
		this.SetBounds(0, 0, 0, this.uxContent.Height, BoundsSpecified.Height);
	}

    /// <summary>
    /// Clears and re-adds all four styles, so repeated selections never pile up styles. Indices 6
    /// and 7 split free width 50/50 between the boxes. Any other index, including -1, gives the
    /// first box 100% and collapses the label and second-box columns to zero width, which hides
    /// them.
    /// </summary>
    private void uxChoice_SelectionChangeCommitted(object sender, EventArgs e)
    {
        this.uxContent.SuspendLayout();
        this.uxContent.ColumnStyles.Clear();
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        if (this.uxChoice.SelectedIndex == 7 || this.uxChoice.SelectedIndex == 6)
        {
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        }
        else
        {
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
        }
        this.uxContent.ResumeLayout(true);
    }

    public Expression GetExpression()
	{
        // With no selection (index -1) the fresh Expression comes back with no kind, operator or
        // value set here.
        Expression expression = new Expression();
        if (this.uxChoice.SelectedIndex == 0)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.Less;
            // Text is copied raw, with no numeric parsing; an empty or non-numeric box passes
            // through as is.
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 1)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.LessOrEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 2)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.Equal;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 3)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.NotEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 4)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.GreaterOrEqual;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 5)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.Greater;
            expression.RightValue1 = this.uxValue1.Text;
        }
        else if (this.uxChoice.SelectedIndex == 6)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.BetweenInc;
            // Both between cases put the first box in RightValue1 and the second in RightValue2,
            // with no check on their order.
            expression.RightValue1 = this.uxValue1.Text;
            expression.RightValue2 = this.uxValue2.Text;
        }
        else if (this.uxChoice.SelectedIndex == 7)
        {
            expression.RightValueKind = Expression.ValueKind.Number;
            expression.ComparisonOperator = ComparisonOperator.BetweenNonInc;
            expression.RightValue1 = this.uxValue1.Text;
            expression.RightValue2 = this.uxValue2.Text;
        }
        return expression;
	}

    public void SetExpression(Expression expression)
	{
        // Every branch requires the Number kind; another kind, or an operator with no branch,
        // leaves selection and text as they were. A null expression throws here.
        if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.Less))
        {
            this.uxChoice.SelectedIndex = 0;
            // Single-value branches leave uxValue2 with its old text, hidden by the collapsed
            // column.
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.LessOrEqual))
        {
            this.uxChoice.SelectedIndex = 1;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.Equal))
        {
            this.uxChoice.SelectedIndex = 2;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.NotEqual))
        {
            this.uxChoice.SelectedIndex = 3;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual))
        {
            this.uxChoice.SelectedIndex = 4;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.Greater))
        {
            this.uxChoice.SelectedIndex = 5;
            this.uxValue1.Text = expression.RightValue1;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.BetweenInc))
        {
            this.uxChoice.SelectedIndex = 6;
            this.uxValue1.Text = expression.RightValue1;
            this.uxValue2.Text = expression.RightValue2;
        }
        else if ((expression.RightValueKind == Expression.ValueKind.Number) && (expression.ComparisonOperator == ComparisonOperator.BetweenNonInc))
        {
            this.uxChoice.SelectedIndex = 7;
            this.uxValue1.Text = expression.RightValue1;
            this.uxValue2.Text = expression.RightValue2;
        }
        // Needed because the index set above raises no SelectionChangeCommitted; it also reapplies
        // the current layout when no branch matched.
        this.uxChoice_SelectionChangeCommitted(this, EventArgs.Empty);
    }

    #region IDisposable Members

    /// <summary>
    /// The designer container is disposed only on an explicit Dispose; the base class disposes the
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code
    // Required by the Designer
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.uxContent = new System.Windows.Forms.TableLayoutPanel();
        this.uxChoice = new System.Windows.Forms.ComboBox();
        this.uxValue1 = new System.Windows.Forms.TextBox();
        this.uxAnd = new System.Windows.Forms.Label();
        this.uxValue2 = new System.Windows.Forms.TextBox();
        this.uxContent.SuspendLayout();
        this.SuspendLayout();
        // 
        // uxContent
        // 
        this.uxContent.AutoSize = true;
        this.uxContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxContent.ColumnCount = 4;
        this.uxContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxContent.Controls.Add(this.uxChoice, 0, 0);
        this.uxContent.Controls.Add(this.uxValue1, 1, 0);
        this.uxContent.Controls.Add(this.uxAnd, 2, 0);
        this.uxContent.Controls.Add(this.uxValue2, 3, 0);
        this.uxContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxContent.Location = new System.Drawing.Point(0, 0);
        this.uxContent.Name = "uxContent";
        this.uxContent.RowCount = 1;
        this.uxContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxContent.Size = new System.Drawing.Size(217, 21);
        this.uxContent.TabIndex = 0;
        // 
        // uxChoice
        // 
        this.uxChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
        this.uxChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxChoice.FormattingEnabled = true;
        this.uxChoice.Items.AddRange(new object[] {
        "<",
        "<=",
        "=",
        "!=",
        ">=",
        ">",
        "Between (incl.)",
        "Between"});
        this.uxChoice.Location = new System.Drawing.Point(3, 0);
        this.uxChoice.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.uxChoice.Name = "uxChoice";
        this.uxChoice.Size = new System.Drawing.Size(110, 21);
        this.uxChoice.TabIndex = 0;
        this.uxChoice.SelectionChangeCommitted += new System.EventHandler(this.uxChoice_SelectionChangeCommitted);
        // 
        // uxValue1
        // 
        this.uxValue1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxValue1.Location = new System.Drawing.Point(119, 0);
        this.uxValue1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.uxValue1.Name = "uxValue1";
        this.uxValue1.Size = new System.Drawing.Size(35, 20);
        this.uxValue1.TabIndex = 1;
        // 
        // uxAnd
        // 
        this.uxAnd.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
        this.uxAnd.AutoSize = true;
        this.uxAnd.Location = new System.Drawing.Point(160, 4);
        this.uxAnd.Name = "uxAnd";
        this.uxAnd.Size = new System.Drawing.Size(13, 13);
        this.uxAnd.TabIndex = 2;
        this.uxAnd.Text = "&&";
        // 
        // uxValue2
        // 
        this.uxValue2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxValue2.Location = new System.Drawing.Point(179, 0);
        this.uxValue2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.uxValue2.Name = "uxValue2";
        this.uxValue2.Size = new System.Drawing.Size(35, 20);
        this.uxValue2.TabIndex = 2;
        // 
        // NumberExpressionVisualizer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.uxContent);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "NumberExpressionVisualizer";
        this.Size = new System.Drawing.Size(217, 21);
        this.Layout += new System.Windows.Forms.LayoutEventHandler(this.NumberExpressionVisualizer_Layout);
        this.uxContent.ResumeLayout(false);
        this.uxContent.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    /// <summary>
    /// One row with four columns: operator, first value, connecting label, second value. Column
    /// widths are reset on each selection.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel uxContent;
    private System.Windows.Forms.ComboBox uxChoice;
    /// <summary>
    /// The designer text "&amp;&amp;" displays one ampersand, because a label treats a single &amp;
    /// as a mnemonic prefix.
    /// </summary>
    private System.Windows.Forms.Label uxAnd;
    private System.Windows.Forms.TextBox uxValue1;
    private System.Windows.Forms.TextBox uxValue2;
    #endregion
}
