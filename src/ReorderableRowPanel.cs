using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed class ReorderableRowPanel : TableLayoutPanel
{
    private EventHandler addClicked;
    private EventHandler<ControlEventArgs> rowMoved;
    private IContainer components;
    private string addText = "Add";
    private string removeText = "Remove";
    private string addHint = "Click to Add";
    private string moveUpText = "Move Up";
    private string moveDownText = "Move Down";
    private ToolTip toolTip;

    public ReorderableRowPanel()
    {
        this.DoubleBuffered = true;
        this.InitializeComponent();
        this.BuildAddRow();
    }

    public void SubscribeAddClicked(EventHandler handler)
    {
        EventHandler handler2;
        EventHandler current = this.addClicked;
        do
        {
            handler2 = current;
            EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref this.addClicked, handler3, handler2);
        }
        while (current != handler2);
    }

    public void UnsubscribeAddClicked(EventHandler handler)
    {
        EventHandler handler2;
        EventHandler current = this.addClicked;
        do
        {
            handler2 = current;
            EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref this.addClicked, handler3, handler2);
        }
        while (current != handler2);
    }

    public void SubscribeRowMoved(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> handler2;
        EventHandler<ControlEventArgs> current = this.rowMoved;
        do
        {
            handler2 = current;
            EventHandler<ControlEventArgs> handler3 = (EventHandler<ControlEventArgs>) Delegate.Combine(handler2, handler);
            current = Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.rowMoved, handler3, handler2);
        }
        while (current != handler2);
    }

    public void UnsubscribeRowMoved(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> handler2;
        EventHandler<ControlEventArgs> current = this.rowMoved;
        do
        {
            handler2 = current;
            EventHandler<ControlEventArgs> handler3 = (EventHandler<ControlEventArgs>) Delegate.Remove(handler2, handler);
            current = Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.rowMoved, handler3, handler2);
        }
        while (current != handler2);
    }

    private void OnAddButtonClick(object sender, EventArgs e)
    {
        if (this.addClicked != null)
        {
            this.addClicked(this, EventArgs.Empty);
        }
    }

    private void OnAddLabelClick(object sender, EventArgs e)
    {
        if (this.addClicked != null)
        {
            this.addClicked(this, EventArgs.Empty);
        }
    }

    private void OnRemoveButtonClick(object sender, EventArgs e)
    {
        if (sender is Button)
        {
            int row = base.GetRow((Button) sender);
            this.RemoveRow(row);
        }
    }

    private void OnMoveUpButtonClick(object sender, EventArgs e)
    {
        if (sender is Button)
        {
            int row = base.GetRow((Button) sender);
            this.MoveRowUp(row);
        }
    }

    private void OnMoveDownButtonClick(object sender, EventArgs e)
    {
        if (sender is Button)
        {
            int row = base.GetRow((Button) sender);
            this.MoveRowDown(row);
        }
    }

    public string GetAddText()
    {
        return this.addText;
    }

    public void SetAddText(string value)
    {
        this.addText = value;
        this.RefreshTexts();
    }

    public string GetRemoveText()
    {
        return this.removeText;
    }

    public void SetRemoveText(string value)
    {
        this.removeText = value;
        this.RefreshTexts();
    }

    public string GetAddHint()
    {
        return this.addHint;
    }

    public void SetAddHint(string value)
    {
        this.addHint = value;
        this.RefreshTexts();
    }

    public string GetMoveUpText()
    {
        return this.moveUpText;
    }

    public void SetMoveUpText(string value)
    {
        this.moveUpText = value;
        this.RefreshTexts();
    }

    public string GetMoveDownText()
    {
        return this.moveDownText;
    }

    public void SetMoveDownText(string value)
    {
        this.moveDownText = value;
        this.RefreshTexts();
    }

    private void RefreshTexts()
    {
        base.SuspendLayout();
        for (int i = base.RowCount - 1; i >= 0; i--)
        {
            Control controlFromPosition = base.GetControlFromPosition(0, i);
            Control control2 = base.GetControlFromPosition(1, i);
            Control control3 = base.GetControlFromPosition(2, i);
            Control control4 = base.GetControlFromPosition(3, i);
            if (i == (base.RowCount - 1))
            {
                if (controlFromPosition != null)
                {
                    this.toolTip.SetToolTip(controlFromPosition, this.GetAddText());
                }
                if (control2 != null)
                {
                    control2.Text = this.GetAddHint();
                }
            }
            else
            {
                if (controlFromPosition != null)
                {
                    this.toolTip.SetToolTip(controlFromPosition, this.GetRemoveText());
                }
                if (control3 != null)
                {
                    this.toolTip.SetToolTip(control3, this.GetMoveUpText());
                }
                if (control4 != null)
                {
                    this.toolTip.SetToolTip(control4, this.GetMoveDownText());
                }
            }
        }
        base.ResumeLayout(true);
    }

    protected Button CreateIconButton(Image image)
    {
        return new Button { 
            Width = 0x15, 
            Height = 20, 
            Image = image, 
            FlatStyle = FlatStyle.Flat, 
            FlatAppearance = { BorderSize = 0 }, 
            UseVisualStyleBackColor = false, 
            Anchor = AnchorStyles.Left
        };
    }

    public void SetCellTabIndex(Control control, int column, int row)
    {
        control.TabIndex = (row * 4) + column;
    }

    protected void BuildAddRow()
    {
        base.SuspendLayout();
        Button ctrl = this.CreateIconButton(EmbeddedImages.GetEmbeddedImage3());
        this.toolTip.SetToolTip(ctrl, this.GetAddText());
        ctrl.Click += new EventHandler(this.OnAddButtonClick);
        base.Controls.Add(ctrl, 0, 0);
        Label label = new Label {
            AutoSize = true,
            ForeColor = Color.FromKnownColor(KnownColor.Highlight),
            Anchor = AnchorStyles.Left,
            Text = this.GetAddHint()
        };
        label.Click += new EventHandler(this.OnAddLabelClick);
        base.Controls.Add(label, 1, 0);
        base.RowCount++;
        base.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        base.ResumeLayout(true);
    }

    public void InsertRow(Control content)
    {
        if (content != null)
        {
            base.SuspendLayout();
            int row = base.RowCount - 1;
            Button control = (Button) base.GetControlFromPosition(0, base.RowCount - 1);
            Label label = (Label) base.GetControlFromPosition(1, base.RowCount - 1);
            Button button2 = this.CreateIconButton(EmbeddedImages.GetEmbeddedImage2());
            this.toolTip.SetToolTip(button2, this.GetRemoveText());
            button2.Click += new EventHandler(this.OnRemoveButtonClick);
            this.SetCellTabIndex(button2, 0, row);
            base.Controls.Add(button2, 0, row);
            this.SetCellTabIndex(content, 1, row);
            base.Controls.Add(content, 1, row);
            content.Visible = true;
            content.Dock = DockStyle.Fill;
            Button button3 = this.CreateIconButton(EmbeddedImages.GetEmbeddedImage0());
            this.toolTip.SetToolTip(button3, this.GetMoveUpText());
            button3.Click += new EventHandler(this.OnMoveUpButtonClick);
            this.SetCellTabIndex(button3, 2, row);
            base.Controls.Add(button3, 2, row);
            Button button4 = this.CreateIconButton(EmbeddedImages.GetEmbeddedImage1());
            this.toolTip.SetToolTip(button4, this.GetMoveDownText());
            button4.Click += new EventHandler(this.OnMoveDownButtonClick);
            this.SetCellTabIndex(button4, 3, row);
            base.Controls.Add(button4, 3, row);
            base.RowCount++;
            base.RowStyles.Insert(base.RowCount - 2, new RowStyle(SizeType.AutoSize));
            this.SetCellTabIndex(control, 0, base.RowCount - 1);
            base.SetRow(control, base.RowCount - 1);
            this.SetCellTabIndex(label, 1, base.RowCount - 1);
            base.SetRow(label, base.RowCount - 1);
            base.ResumeLayout(true);
        }
    }

    public void RemoveRow(int rowIndex)
    {
        if (rowIndex != (base.RowCount - 1))
        {
            base.SuspendLayout();
            base.RowCount--;
            base.RowStyles.RemoveAt(rowIndex);
            for (int i = base.Controls.Count - 1; i >= 0; i--)
            {
                Control control = base.Controls[i];
                int row = base.GetRow(control);
                int column = base.GetColumn(control);
                if (row == rowIndex)
                {
                    base.Controls.Remove(control);
                }
                else if (row > rowIndex)
                {
                    base.SetRow(control, row - 1);
                    this.SetCellTabIndex(control, column, row - 1);
                }
            }
            base.ResumeLayout(true);
        }
    }

    private void MoveRowUp(int rowIndex)
    {
        if ((rowIndex != 0) && (rowIndex != (base.RowCount - 1)))
        {
            base.SuspendLayout();
            Control controlFromPosition = base.GetControlFromPosition(0, rowIndex);
            Control control2 = base.GetControlFromPosition(1, rowIndex);
            Control control3 = base.GetControlFromPosition(2, rowIndex);
            Control control4 = base.GetControlFromPosition(3, rowIndex);
            Control control5 = base.GetControlFromPosition(0, rowIndex - 1);
            Control control6 = base.GetControlFromPosition(1, rowIndex - 1);
            Control control7 = base.GetControlFromPosition(2, rowIndex - 1);
            Control control8 = base.GetControlFromPosition(3, rowIndex - 1);
            base.SetRow(controlFromPosition, rowIndex - 1);
            this.SetCellTabIndex(controlFromPosition, 0, rowIndex - 1);
            base.SetRow(control2, rowIndex - 1);
            this.SetCellTabIndex(control2, 1, rowIndex - 1);
            base.SetRow(control3, rowIndex - 1);
            this.SetCellTabIndex(control3, 2, rowIndex - 1);
            base.SetRow(control4, rowIndex - 1);
            this.SetCellTabIndex(control4, 3, rowIndex - 1);
            base.SetRow(control5, rowIndex);
            this.SetCellTabIndex(control5, 0, rowIndex);
            base.SetRow(control6, rowIndex);
            this.SetCellTabIndex(control6, 1, rowIndex);
            base.SetRow(control7, rowIndex);
            this.SetCellTabIndex(control7, 2, rowIndex);
            base.SetRow(control8, rowIndex);
            this.SetCellTabIndex(control8, 3, rowIndex);
            base.ResumeLayout(true);
            if (this.rowMoved != null)
            {
                this.rowMoved(this, new ControlEventArgs(control2));
            }
        }
    }

    private void MoveRowDown(int rowIndex)
    {
        if ((rowIndex != (base.RowCount - 2)) && (rowIndex != (base.RowCount - 1)))
        {
            base.SuspendLayout();
            Control controlFromPosition = base.GetControlFromPosition(0, rowIndex);
            Control control2 = base.GetControlFromPosition(1, rowIndex);
            Control control3 = base.GetControlFromPosition(2, rowIndex);
            Control control4 = base.GetControlFromPosition(3, rowIndex);
            Control control5 = base.GetControlFromPosition(0, rowIndex + 1);
            Control control6 = base.GetControlFromPosition(1, rowIndex + 1);
            Control control7 = base.GetControlFromPosition(2, rowIndex + 1);
            Control control8 = base.GetControlFromPosition(3, rowIndex + 1);
            base.SetRow(controlFromPosition, rowIndex + 1);
            this.SetCellTabIndex(controlFromPosition, 0, rowIndex + 1);
            base.SetRow(control2, rowIndex + 1);
            this.SetCellTabIndex(control2, 1, rowIndex + 1);
            base.SetRow(control3, rowIndex + 1);
            this.SetCellTabIndex(control3, 2, rowIndex + 1);
            base.SetRow(control4, rowIndex + 1);
            this.SetCellTabIndex(control4, 3, rowIndex + 1);
            base.SetRow(control5, rowIndex);
            this.SetCellTabIndex(control5, 0, rowIndex);
            base.SetRow(control6, rowIndex);
            this.SetCellTabIndex(control6, 1, rowIndex);
            base.SetRow(control7, rowIndex);
            this.SetCellTabIndex(control7, 2, rowIndex);
            base.SetRow(control8, rowIndex);
            this.SetCellTabIndex(control8, 3, rowIndex);
            base.ResumeLayout(true);
            if (this.rowMoved != null)
            {
                this.rowMoved(this, new ControlEventArgs(control2));
            }
        }
    }

    public void ClearRows()
    {
        base.SuspendLayout();
        for (int i = base.RowCount - 2; i >= 0; i--)
        {
            this.RemoveRow(i);
        }
        base.ResumeLayout(true);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.toolTip = new ToolTip(this.components);
        base.SuspendLayout();
        base.ResumeLayout(false);
    }
}
