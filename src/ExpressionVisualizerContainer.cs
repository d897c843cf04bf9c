using System;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Filtering;

/// <summary>
/// One filter rule row: the kind of item it applies to, the property it reads (a key of
/// PropertyEvaluatorRegistry) and the text, number or date/time editor of the comparison.
/// </summary>
internal sealed class ExpressionVisualizerContainer : UserControl
{
    private TableLayoutPanel uxContent;
    private ComboBox uxScope;
    private ComboBox uxProperty;
    private Control uxEditor;

    public ExpressionVisualizerContainer() : this(null)
    {
    }

    public ExpressionVisualizerContainer(Expression expression)
    {
        this.InitializeComponent();
        foreach (Expression.ItemKind scope in Enum.GetValues(typeof(Expression.ItemKind)))
        {
            this.uxScope.Items.Add(scope);
        }
        foreach (string key in PropertyEvaluatorRegistry.GetInstance().GetEvaluators().Keys)
        {
            this.uxProperty.Items.Add(key);
        }
        if (expression == null)
        {
            this.uxScope.SelectedItem = Expression.ItemKind.All;
            this.uxProperty.SelectedIndex = 0;
            this.ShowEditor(this.GetKindOf((string)this.uxProperty.SelectedItem));
        }
        else
        {
            this.uxScope.SelectedItem = expression.Scope;
            this.uxProperty.SelectedItem = expression.LeftValue;
            this.ShowEditor(expression.RightValueKind);
            ((IExpressionEditor)this.uxEditor).SetExpression(expression);
        }
        this.uxProperty.SelectionChangeCommitted += new EventHandler(this.uxProperty_SelectionChangeCommitted);
    }

    /// <summary>
    /// The rule as the row shows it.
    /// </summary>
    public Expression GetExpression()
    {
        Expression expression = ((IExpressionEditor)this.uxEditor).GetExpression();
        expression.Scope = (Expression.ItemKind)this.uxScope.SelectedItem;
        expression.LeftValue = (string)this.uxProperty.SelectedItem;
        return expression;
    }

    /// <summary>
    /// The kind of value a property is compared as: text, a date or a number.
    /// </summary>
    private Expression.ValueKind GetKindOf(string property)
    {
        Type type = PropertyEvaluatorRegistry.GetInstance().GetEvaluators()[property].GetValueType();
        if (type == typeof(string))
        {
            return Expression.ValueKind.Text;
        }
        if (type == typeof(DateTime?) || type == typeof(DateTime))
        {
            return Expression.ValueKind.DateAndTime;
        }
        return Expression.ValueKind.Number;
    }

    private void ShowEditor(Expression.ValueKind kind)
    {
        Control editor;
        if (kind == Expression.ValueKind.Text || kind == Expression.ValueKind.TextLength)
        {
            editor = new TextExpressionVisualizer();
        }
        else if (kind == Expression.ValueKind.Date || kind == Expression.ValueKind.DateAndTime || kind == Expression.ValueKind.Time)
        {
            editor = new DateTimeExpressionVisualizer();
        }
        else
        {
            editor = new NumberExpressionVisualizer();
        }
        if (this.uxEditor != null && this.uxEditor.GetType() == editor.GetType())
        {
            editor.Dispose();
            return;
        }
        this.uxContent.SuspendLayout();
        if (this.uxEditor != null)
        {
            this.uxContent.Controls.Remove(this.uxEditor);
            this.uxEditor.Dispose();
        }
        this.uxEditor = editor;
        editor.Dock = DockStyle.Fill;
        this.uxContent.Controls.Add(editor, 2, 0);
        this.uxContent.ResumeLayout(true);
    }

    private void uxProperty_SelectionChangeCommitted(object sender, EventArgs e)
    {
        this.ShowEditor(this.GetKindOf((string)this.uxProperty.SelectedItem));
    }

    private void InitializeComponent()
    {
        this.uxContent = new TableLayoutPanel();
        this.uxScope = new ComboBox();
        this.uxProperty = new ComboBox();
        this.uxContent.SuspendLayout();
        this.SuspendLayout();
        this.uxScope.DropDownStyle = ComboBoxStyle.DropDownList;
        this.uxScope.Name = "uxScope";
        this.uxScope.Width = 90;
        this.uxProperty.DropDownStyle = ComboBoxStyle.DropDownList;
        this.uxProperty.Name = "uxProperty";
        this.uxProperty.Width = 100;
        this.uxContent.AutoSize = true;
        this.uxContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.uxContent.ColumnCount = 3;
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.uxContent.RowCount = 1;
        this.uxContent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        this.uxContent.Controls.Add(this.uxScope, 0, 0);
        this.uxContent.Controls.Add(this.uxProperty, 1, 0);
        this.uxContent.Dock = DockStyle.Top;
        this.uxContent.Margin = new Padding(0);
        this.uxContent.Name = "uxContent";
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.uxContent);
        this.Name = "ExpressionVisualizerContainer";
        this.uxContent.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
