/*
 * A user control that edits a date and time filter condition. It shows an eight-entry comparison
 * list, one or two date and time picker rows, and checkboxes that include the date part, the time
 * part or both. GetExpression turns the list index, the checkbox state and the picker values into
 * an Expression whose right values are UTC strings in the "u" pattern. SetExpression goes the
 * other way: it picks the list entry from the operator and parses the strings back into the
 * pickers. The list order is therefore part of the mapping: indices 6 and 7 are the only two-value
 * operators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Filtering;

internal sealed class DateTimeExpressionVisualizer : UserControl, IExpressionEditor
{
	#region Fields

	/// <summary>
	/// Container passed to Dispose; InitializeComponent as shown never assigns it.
	/// </summary>
	private IContainer components;
	private TableLayoutPanel uxContent;
	private ComboBox uxChoice;
	private TableLayoutPanel uxDateTimeLayout;
	private Label uxAnd;
	/// <summary>
	/// This checkbox and uxTimesEnabled together pick the value kind written by
	/// createDateTimeExpression; their handlers keep at least one of them checked.
	/// </summary>
	private CheckBox uxDatesEnabled;
	/// <summary>
	/// Each row pairs a date picker with a time picker; the two are merged into one value when an
	/// expression is built.
	/// </summary>
	private DateTimePicker uxTime1;
	private CheckBox uxTimesEnabled;
	private Button uxNow1;
	private Button uxNow2;
	private DateTimePicker uxDate1;
	private DateTimePicker uxDate2;
	private DateTimePicker uxTime2;

	#endregion//Fields

	#region Constructor and Loader

	/// <summary>
	/// Order matters: the designer items must exist before localizeChoice replaces them, and an
	/// entry must be selected before visibility can be synced.
	/// </summary>
	public DateTimeExpressionVisualizer()
	{
		this.InitializeComponent();

		this.localizeChoice();
		this.uxChoice.SelectedIndex = 0;
		// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the handler
		// is called directly to hide the second row for index 0.
		this.uxChoice_SelectionChangeCommitted(this, EventArgs.Empty);

		// All four pickers start at the same instant, so a date-only or time-only edit has a
		// sensible other half.
		this.uxDate1.Value = 
			this.uxTime1.Value = 
			this.uxDate2.Value =
			this.uxTime2.Value = DateTime.Now;
	}

	/// <summary>
	/// Item order must match the index mapping in GetExpression and SetExpression, since only the
	/// position is stored, not the text.
	/// </summary>
	private void localizeChoice()
	{
		this.uxChoice.Items.Clear();
		this.uxChoice.Items.Add(StringResources.GetString("419"));
		this.uxChoice.Items.Add(StringResources.GetString("420"));
		this.uxChoice.Items.Add(StringResources.GetString("421"));
		this.uxChoice.Items.Add(StringResources.GetString("422"));
		this.uxChoice.Items.Add(StringResources.GetString("423"));
		this.uxChoice.Items.Add(StringResources.GetString("424"));
		this.uxChoice.Items.Add(StringResources.GetString("425"));
		this.uxChoice.Items.Add(StringResources.GetString("426"));
		this.uxNow1.Text = StringResources.GetString("458");
		this.uxNow2.Text = StringResources.GetString("458");
	}

	/// <summary>
	/// Only the height is applied, as BoundsSpecified.Height says, so the control follows the
	/// auto-sized panel when the second row shows or hides.
	/// </summary>
	private void DateTimeExpressionVisualizer_Layout(object sender, LayoutEventArgs e)
	{
		this.SetBounds(0, 0, 0, this.uxContent.Height, BoundsSpecified.Height);
	}

	#endregion//Constructor and Loader

	#region Events

	private void uxChoice_SelectionChangeCommitted(object sender, EventArgs e)
	{
		// Layout is suspended so that the four visibility changes cause one layout pass; the inner
		// panel is resumed before the outer one.
		this.uxContent.SuspendLayout();
		this.uxDateTimeLayout.SuspendLayout();

		// Indices 6 and 7 are the between operators, which need a second value.
		if (this.uxChoice.SelectedIndex == 7 || this.uxChoice.SelectedIndex == 6)
		{
			this.uxNow2.Visible = 
				this.uxTime2.Visible =
				this.uxDate2.Visible =
				this.uxAnd.Visible = true;
		}
		else
		{
			this.uxNow2.Visible =
				this.uxTime2.Visible =
				this.uxDate2.Visible =
				this.uxAnd.Visible = false;
		}

		this.uxDateTimeLayout.ResumeLayout(true);
		this.uxContent.ResumeLayout(true);
	}

	/// <summary>
	/// Unchecking both boxes is blocked by checking the other one. That raises the other handler,
	/// which re-enables its pickers.
	/// </summary>
	private void uxDatesEnabled_CheckedChanged(object sender, EventArgs e)
	{
		this.uxDate1.Enabled = this.uxDate2.Enabled = this.uxDatesEnabled.Checked;

		if (!this.uxDatesEnabled.Checked && !this.uxTimesEnabled.Checked)
		{
			this.uxTimesEnabled.Checked = true;
		}
	}

	private void uxTimesEnabled_CheckedChanged(object sender, EventArgs e)
	{
		this.uxTime1.Enabled = this.uxTime2.Enabled = this.uxTimesEnabled.Checked;

		if (!this.uxTimesEnabled.Checked && !this.uxDatesEnabled.Checked)
		{
			this.uxDatesEnabled.Checked = true;
		}
	}

	private void uxNow1_Click(object sender, EventArgs e)
	{
		this.uxDate1.Value = this.uxTime1.Value = DateTime.Now;
	}

	private void uxNow2_Click(object sender, EventArgs e)
	{
		this.uxDate2.Value = this.uxTime2.Value = DateTime.Now;
	}

	#endregion//Events

	#region IExpressionEditor Members

	/// <summary>
	/// If SelectedIndex is outside 0 to 7, no branch runs and the new Expression is returned with
	/// its default operator and values.
	/// </summary>
	public Expression GetExpression()
	{
		Expression expression = new Expression();

		if (this.uxChoice.SelectedIndex == 0)
		{
			expression.ComparisonOperator = ComparisonOperator.Less;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 1)
		{
			expression.ComparisonOperator = ComparisonOperator.LessOrEqual;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 2)
		{
			expression.ComparisonOperator = ComparisonOperator.Equal;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 3)
		{
			expression.ComparisonOperator = ComparisonOperator.NotEqual;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 4)
		{
			expression.ComparisonOperator = ComparisonOperator.GreaterOrEqual;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 5)
		{
			expression.ComparisonOperator = ComparisonOperator.Greater;
			this.createDateTimeExpression(expression, false);
		}
		else if (this.uxChoice.SelectedIndex == 6)
		{
			expression.ComparisonOperator = ComparisonOperator.BetweenInc;
			this.createDateTimeExpression(expression, true);
		}
		else if (this.uxChoice.SelectedIndex == 7)
		{
			expression.ComparisonOperator = ComparisonOperator.BetweenNonInc;
			this.createDateTimeExpression(expression, true);
		}
		
		return expression;
	}

	/// <summary>
	/// An operator outside these eight leaves the current selection and pickers unchanged.
	/// </summary>
	public void SetExpression(Expression expression)
	{
		if (expression.ComparisonOperator == ComparisonOperator.Less)
		{
			this.uxChoice.SelectedIndex = 0;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
		{
			this.uxChoice.SelectedIndex = 1;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.Equal)
		{
			this.uxChoice.SelectedIndex = 2;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
		{
			this.uxChoice.SelectedIndex = 3;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
		{
			this.uxChoice.SelectedIndex = 4;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.Greater)
		{
			this.uxChoice.SelectedIndex = 5;
			this.setDateTimeExpression(expression, false);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.BetweenInc)
		{
			this.uxChoice.SelectedIndex = 6;
			this.setDateTimeExpression(expression, true);
		}
		else if (expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
		{
			this.uxChoice.SelectedIndex = 7;
			this.setDateTimeExpression(expression, true);
		}
		// This keeps the second row visible only for the between operators, because setting
		// SelectedIndex from code raises no commit event.
		this.uxChoice_SelectionChangeCommitted(this, EventArgs.Empty);
	}

	#endregion//IExpressionEditor Members

	#region Private Methods

	/// <summary>
	/// Nothing is written when both boxes are unchecked, but the checkbox handlers prevent that
	/// state. RightValue2 is set only for the between operators.
	/// </summary>
	private void createDateTimeExpression(Expression expression, bool rightHandSideValue1AndValue2)
	{
		if (this.uxDatesEnabled.Checked && this.uxTimesEnabled.Checked)
		{
			expression.RightValueKind = Expression.ValueKind.DateAndTime;
			// The "u" pattern writes "yyyy-MM-dd HH:mm:ssZ" from the UTC value. At UTC+2, a local
			// 14:30 on 5 March is stored as "...-03-05 12:30:00Z", so saved rules do not depend on
			// the machine's zone. The day comes from the date picker, the time from the time picker.
			expression.RightValue1 = (this.uxDate1.Value.Date + this.uxTime1.Value.TimeOfDay).ToUniversalTime().ToString("u");
			if (rightHandSideValue1AndValue2)
			{
				expression.RightValue2 = (this.uxDate2.Value.Date + this.uxTime2.Value.TimeOfDay).ToUniversalTime().ToString("u");
			}
		}
		else if (this.uxDatesEnabled.Checked && !this.uxTimesEnabled.Checked)
		{
			expression.RightValueKind = Expression.ValueKind.Date;
			// The date's local midnight is stored in UTC. At UTC+2 this is 22:00 of the day
			// before, which parsing brings back to local midnight.
			expression.RightValue1 = this.uxDate1.Value.Date.ToUniversalTime().ToString("u");
			if (rightHandSideValue1AndValue2)
			{
				expression.RightValue2 = this.uxDate2.Value.Date.ToUniversalTime().ToString("u");
			}
		}
		else if (!this.uxDatesEnabled.Checked && this.uxTimesEnabled.Checked)
		{
			expression.RightValueKind = Expression.ValueKind.Time;
			// The whole time-picker value is stored, including its date part, and not just the
			// time of day.
			expression.RightValue1 = this.uxTime1.Value.ToUniversalTime().ToString("u");
			if (rightHandSideValue1AndValue2)
			{
				expression.RightValue2 = this.uxTime2.Value.ToUniversalTime().ToString("u");
			}
		}
	}

	/// <summary>
	/// Parsing a "u" string ending in Z returns local time. At UTC+2, "12:30:00Z" comes back as
	/// 14:30, which matches what createDateTimeExpression read. A string that fails to parse leaves
	/// that picker as it was.
	/// </summary>
	private void setDateTimeExpression(Expression expression, bool rightHandSideValue1AndValue2)
	{
		if (expression.RightValueKind == Expression.ValueKind.DateAndTime)
		{
			this.uxDatesEnabled.Checked = true;
			this.uxTimesEnabled.Checked = true;
			DateTime tempDate;
			if (DateTime.TryParse(expression.RightValue1, out tempDate))
			{
				// Both pickers get the full value. Each shows only its own part, and
				// createDateTimeExpression recombines them.
				this.uxDate1.Value = this.uxTime1.Value = tempDate;
			}
			if (rightHandSideValue1AndValue2)
			{
				if (DateTime.TryParse(expression.RightValue2, out tempDate))
				{
					this.uxDate2.Value = this.uxTime2.Value = tempDate;
				}
			}
		}
		else if (expression.RightValueKind == Expression.ValueKind.Date)
		{
			// The box that stays checked is set first, so unchecking the other does not make its
			// handler force it back on.
			this.uxDatesEnabled.Checked = true;
			this.uxTimesEnabled.Checked = false;
			DateTime tempDate;
			if (DateTime.TryParse(expression.RightValue1, out tempDate))
			{
				this.uxDate1.Value = tempDate;
			}
			if (rightHandSideValue1AndValue2)
			{
				if (DateTime.TryParse(expression.RightValue2, out tempDate))
				{
					this.uxDate2.Value = tempDate;
				}
			}
		}
		else if (expression.RightValueKind == Expression.ValueKind.Time)
		{
			this.uxTimesEnabled.Checked = true;
			this.uxDatesEnabled.Checked = false;
			DateTime tempDate;
			if (DateTime.TryParse(expression.RightValue1, out tempDate))
			{
				this.uxTime1.Value = tempDate;
			}
			if (rightHandSideValue1AndValue2)
			{
				if (DateTime.TryParse(expression.RightValue2, out tempDate))
				{
					this.uxTime2.Value = tempDate;
				}
			}
		}
	}

	#endregion//Private Methods

	#region Component Designer generated code

	/// <summary>
	/// The child controls are disposed by base.Dispose through the Controls collection.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The designer items set here are replaced at runtime by localizeChoice. The second-row
	/// controls start visible until the constructor syncs them.
	/// </summary>
	private void InitializeComponent()
	{
		this.uxContent = new TableLayoutPanel();
		this.uxChoice = new ComboBox();
		this.uxDateTimeLayout = new TableLayoutPanel();
		this.uxTime1 = new DateTimePicker();
		this.uxAnd = new Label();
		this.uxDatesEnabled = new CheckBox();
		this.uxTimesEnabled = new CheckBox();
		this.uxNow1 = new Button();
		this.uxNow2 = new Button();
		this.uxDate1 = new DateTimePicker();
		this.uxDate2 = new DateTimePicker();
		this.uxTime2 = new DateTimePicker();
		this.uxContent.SuspendLayout();
		this.uxDateTimeLayout.SuspendLayout();
		this.SuspendLayout();
		// 
		// uxContent
		// 
		this.uxContent.AutoSize = true;
		this.uxContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxContent.ColumnCount = 2;
		this.uxContent.ColumnStyles.Add(new ColumnStyle());
		this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
		this.uxContent.Controls.Add(this.uxChoice, 0, 0);
		this.uxContent.Controls.Add(this.uxDateTimeLayout, 1, 0);
		this.uxContent.Dock = DockStyle.Fill;
		this.uxContent.Location = new Point(0, 0);
		this.uxContent.Name = "uxContent";
		this.uxContent.RowCount = 1;
		this.uxContent.RowStyles.Add(new RowStyle());
		this.uxContent.Size = new Size(548, 52);
		this.uxContent.TabIndex = 0;
		// 
		// uxChoice
		// 
		this.uxChoice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.uxChoice.DropDownStyle = ComboBoxStyle.DropDownList;
		this.uxChoice.FormattingEnabled = true;
		this.uxChoice.Items.AddRange(new object[] {
			"Before",
			"Before or on",
			"On",
			"Not on",
			"After or on",
			"After",
			"Between (incl.)",
			"Between"});
		this.uxChoice.Location = new Point(3, 0);
		this.uxChoice.Margin = new Padding(3, 0, 3, 0);
		this.uxChoice.Name = "uxChoice";
		this.uxChoice.Size = new Size(110, 21);
		this.uxChoice.TabIndex = 0;
		this.uxChoice.SelectionChangeCommitted += new EventHandler(this.uxChoice_SelectionChangeCommitted);
		// 
		// uxDateTimeLayout
		// 
		this.uxDateTimeLayout.AutoSize = true;
		this.uxDateTimeLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxDateTimeLayout.ColumnCount = 5;
		this.uxDateTimeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
		this.uxDateTimeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.uxDateTimeLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxDateTimeLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxDateTimeLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxDateTimeLayout.Controls.Add(this.uxTime1, 3, 0);
		this.uxDateTimeLayout.Controls.Add(this.uxAnd, 0, 1);
		this.uxDateTimeLayout.Controls.Add(this.uxDatesEnabled, 0, 0);
		this.uxDateTimeLayout.Controls.Add(this.uxTimesEnabled, 2, 0);
		this.uxDateTimeLayout.Controls.Add(this.uxNow1, 4, 0);
		this.uxDateTimeLayout.Controls.Add(this.uxNow2, 4, 1);
		this.uxDateTimeLayout.Controls.Add(this.uxDate1, 1, 0);
		this.uxDateTimeLayout.Controls.Add(this.uxDate2, 1, 1);
		this.uxDateTimeLayout.Controls.Add(this.uxTime2, 3, 1);
		this.uxDateTimeLayout.Dock = DockStyle.Fill;
		this.uxDateTimeLayout.Location = new Point(116, 0);
		this.uxDateTimeLayout.Margin = new Padding(0);
		this.uxDateTimeLayout.Name = "uxDateTimeLayout";
		this.uxDateTimeLayout.RowCount = 2;
		this.uxDateTimeLayout.RowStyles.Add(new RowStyle());
		this.uxDateTimeLayout.RowStyles.Add(new RowStyle());
		this.uxDateTimeLayout.Size = new Size(432, 52);
		this.uxDateTimeLayout.TabIndex = 2;
		// 
		// uxTime1
		// 
		this.uxTime1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxTime1.Format = DateTimePickerFormat.Time;
		this.uxTime1.Location = new Point(278, 1);
		this.uxTime1.Margin = new Padding(3, 0, 3, 3);
		this.uxTime1.Name = "uxTime1";
		this.uxTime1.ShowUpDown = true;
		this.uxTime1.Size = new Size(100, 20);
		this.uxTime1.TabIndex = 4;
		// 
		// uxAnd
		// 
		this.uxAnd.Anchor = AnchorStyles.Right;
		this.uxAnd.AutoSize = true;
		this.uxAnd.Location = new Point(24, 34);
		this.uxAnd.Margin = new Padding(3, 3, 3, 0);
		this.uxAnd.Name = "uxAnd";
		this.uxAnd.Size = new Size(13, 13);
		this.uxAnd.TabIndex = 0;
		this.uxAnd.Text = "&&";
		this.uxAnd.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxDatesEnabled
		// 
		this.uxDatesEnabled.Anchor = AnchorStyles.Right;
		this.uxDatesEnabled.AutoSize = true;
		this.uxDatesEnabled.Checked = true;
		this.uxDatesEnabled.CheckState = CheckState.Checked;
		this.uxDatesEnabled.Location = new Point(22, 4);
		this.uxDatesEnabled.Margin = new Padding(3, 0, 3, 3);
		this.uxDatesEnabled.Name = "uxDatesEnabled";
		this.uxDatesEnabled.Size = new Size(15, 14);
		this.uxDatesEnabled.TabIndex = 1;
		this.uxDatesEnabled.UseVisualStyleBackColor = true;
		this.uxDatesEnabled.CheckedChanged += new EventHandler(this.uxDatesEnabled_CheckedChanged);
		// 
		// uxTimesEnabled
		// 
		this.uxTimesEnabled.Anchor = AnchorStyles.Right;
		this.uxTimesEnabled.AutoSize = true;
		this.uxTimesEnabled.Checked = true;
		this.uxTimesEnabled.CheckState = CheckState.Checked;
		this.uxTimesEnabled.Location = new Point(257, 4);
		this.uxTimesEnabled.Margin = new Padding(11, 0, 3, 3);
		this.uxTimesEnabled.Name = "uxTimesEnabled";
		this.uxTimesEnabled.Size = new Size(15, 14);
		this.uxTimesEnabled.TabIndex = 3;
		this.uxTimesEnabled.UseVisualStyleBackColor = true;
		this.uxTimesEnabled.CheckedChanged += new EventHandler(this.uxTimesEnabled_CheckedChanged);
		// 
		// uxNow1
		// 
		this.uxNow1.Anchor = AnchorStyles.Left;
		this.uxNow1.AutoSize = true;
		this.uxNow1.Location = new Point(389, 0);
		this.uxNow1.Margin = new Padding(8, 0, 3, 3);
		this.uxNow1.Name = "uxNow1";
		this.uxNow1.Size = new Size(40, 23);
		this.uxNow1.TabIndex = 5;
		this.uxNow1.Text = "Now";
		this.uxNow1.UseVisualStyleBackColor = true;
		this.uxNow1.Click += new EventHandler(this.uxNow1_Click);
		// 
		// uxNow2
		// 
		this.uxNow2.Anchor = AnchorStyles.Left;
		this.uxNow2.AutoSize = true;
		this.uxNow2.Location = new Point(389, 29);
		this.uxNow2.Margin = new Padding(8, 3, 3, 0);
		this.uxNow2.Name = "uxNow2";
		this.uxNow2.Size = new Size(40, 23);
		this.uxNow2.TabIndex = 8;
		this.uxNow2.Text = "Now";
		this.uxNow2.UseVisualStyleBackColor = true;
		this.uxNow2.Click += new EventHandler(this.uxNow2_Click);
		// 
		// uxDate1
		// 
		this.uxDate1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxDate1.Location = new Point(43, 1);
		this.uxDate1.Margin = new Padding(3, 0, 3, 3);
		this.uxDate1.Name = "uxDate1";
		this.uxDate1.Size = new Size(200, 20);
		this.uxDate1.TabIndex = 2;
		// 
		// uxDate2
		// 
		this.uxDate2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxDate2.Location = new Point(43, 30);
		this.uxDate2.Margin = new Padding(3, 3, 3, 0);
		this.uxDate2.Name = "uxDate2";
		this.uxDate2.Size = new Size(200, 20);
		this.uxDate2.TabIndex = 6;
		// 
		// uxTime2
		// 
		this.uxTime2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxTime2.Format = DateTimePickerFormat.Time;
		this.uxTime2.Location = new Point(278, 30);
		this.uxTime2.Margin = new Padding(3, 3, 3, 0);
		this.uxTime2.Name = "uxTime2";
		this.uxTime2.ShowUpDown = true;
		this.uxTime2.Size = new Size(100, 20);
		this.uxTime2.TabIndex = 7;
		// 
		// DateTimeExpressionVisualizer
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.Controls.Add(this.uxContent);
		this.Margin = new Padding(0);
		this.Name = "DateTimeExpressionVisualizer";
		this.Size = new Size(548, 52);
		this.Layout += new LayoutEventHandler(this.DateTimeExpressionVisualizer_Layout);
		this.uxContent.ResumeLayout(false);
		this.uxContent.PerformLayout();
		this.uxDateTimeLayout.ResumeLayout(false);
		this.uxDateTimeLayout.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion//Component Designer generated code
}
