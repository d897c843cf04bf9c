using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ListPanel : UserControl
{
    public ControlProvider controlProvider;
    private EventHandler<ControlEventArgs> controlAddedHandler;
    private EventHandler<ControlEventArgs> controlRemovedHandler;
    private EventHandler<ControlEventArgs> columnChangedHandler;
    private IContainer components;
    private ReorderableRowPanel uxContent;

    public ListPanel()
    {
        this.InitializeComponent();
        this.uxContent.SubscribeAddClicked(new EventHandler(this.OnAddClicked));
        this.uxContent.ControlAdded += new ControlEventHandler(this.uxContent_ControlAdded);
        this.uxContent.ControlRemoved += new ControlEventHandler(this.uxContent_ControlRemoved);
        this.uxContent.SubscribeRowMoved(new EventHandler<ControlEventArgs>(this.OnRowMoved));
    }

    public ReorderableRowPanel GetControlGrid()
    {
        return this.uxContent;
    }

    public bool IsDisabled()
    {
        return !this.uxContent.Enabled;
    }

    public void SetDisabled(bool disabled)
    {
        this.uxContent.Enabled = !disabled;
    }

    private void OnAddClicked(object sender, EventArgs e)
    {
        this.RefreshFromProvider();
    }

    private void uxContent_ControlAdded(object sender, ControlEventArgs e)
    {
        if ((this.uxContent.GetCellPosition(e.Control).Column == 1) && (this.controlAddedHandler != null))
        {
            this.controlAddedHandler(this, new ControlEventArgs(e.Control));
        }
    }

    private void uxContent_ControlRemoved(object sender, ControlEventArgs e)
    {
        if ((this.uxContent.GetCellPosition(e.Control).Column == 1) && (this.controlRemovedHandler != null))
        {
            this.controlRemovedHandler(this, new ControlEventArgs(e.Control));
        }
    }

    private void OnRowMoved(object sender, ControlEventArgs e)
    {
        if (((this.uxContent.GetCellPosition(e.Control).Column == 1) && (this.columnChangedHandler != null)))
        {
            this.columnChangedHandler(this, new ControlEventArgs(e.Control));
        }
    }

    public void AddControlAddedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.controlAddedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.controlAddedHandler, (EventHandler<ControlEventArgs>) Delegate.Combine(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    public void RemoveControlAddedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.controlAddedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.controlAddedHandler, (EventHandler<ControlEventArgs>) Delegate.Remove(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    public void AddControlRemovedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.controlRemovedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.controlRemovedHandler, (EventHandler<ControlEventArgs>) Delegate.Combine(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    public void RemoveControlRemovedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.controlRemovedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.controlRemovedHandler, (EventHandler<ControlEventArgs>) Delegate.Remove(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    public void AddColumnChangedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.columnChangedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.columnChangedHandler, (EventHandler<ControlEventArgs>) Delegate.Combine(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    public void RemoveColumnChangedHandler(EventHandler<ControlEventArgs> handler)
    {
        EventHandler<ControlEventArgs> eventHandler = this.columnChangedHandler;
        while (true)
        {
            EventHandler<ControlEventArgs> original = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ControlEventArgs>>(ref this.columnChangedHandler, (EventHandler<ControlEventArgs>) Delegate.Remove(original, handler), eventHandler);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    protected Control GetProvidedControl()
    {
        if (this.controlProvider != null)
        {
            return this.controlProvider();
        }
        return null;
    }

    public void RefreshFromProvider()
    {
        Control control = this.GetProvidedControl();
        if (control != null)
        {
            this.AddControl(control);
        }
    }

    public void AddControl(Control control)
    {
        if (control != null)
        {
            this.uxContent.InsertRow(control);
        }
    }

    public void RemoveRowAt(int index)
    {
        this.uxContent.RemoveRow(index);
    }

    public void ClearRows()
    {
        this.uxContent.ClearRows();
    }

    public Control[] GetControls()
    {
        Control[] controlArray = new Control[this.uxContent.RowCount - 1];
        for (int i = 0; i < (this.uxContent.RowCount - 1); i++)
        {
            controlArray[i] = this.uxContent.GetControlFromPosition(1, i);
        }
        return controlArray;
    }

    public int GetRowOf(Control control)
    {
        return this.uxContent.GetPositionFromControl(control).Row;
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
        this.uxContent = new ReorderableRowPanel();
        this.SuspendLayout();
        this.uxContent.AutoSize = true;
        this.uxContent.ColumnCount = 4;
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.ColumnStyles.Add(new ColumnStyle());
        this.uxContent.Dock = DockStyle.Top;
        this.uxContent.Location = new Point(0, 0);
        this.uxContent.Name = "uxContent";
        this.uxContent.RowCount = 1;
        this.uxContent.RowStyles.Add(new RowStyle());
        this.uxContent.Size = new Size(400, 26);
        this.uxContent.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.uxContent);
        this.DoubleBuffered = true;
        this.Name = "ListPanel";
        this.Size = new Size(400, 200);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public Control this[int index]
    {
        get
        {
            return this.uxContent.GetControlFromPosition(1, index);
        }
    }

    public delegate Control ControlProvider();
}
