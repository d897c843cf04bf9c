/*
 * Dialog that edits a copy of an Activity in one of two interchangeable editors and copies the
 * result back into the caller's activity on OK. The choice between the simple and advanced editor
 * lives in a static field, so it carries over to the next dialog opened. Switching mode builds a
 * fresh editor, moves the current activity into it and replaces the panel content. An editor must
 * exist before SetActivity is called, which the constructor sees to.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using PrileDex.Transmute.Bookmarks;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.TransmutePro;

internal sealed partial class EditActivityDialog : Form
{
    #region Instance Fields

    /// <summary>
    /// Shared by every instance: 0 means express mode and any other value advanced; SetExpressMode
    /// only writes 0 or 1.
    /// </summary>
    private static Int32 modeId;

    private Activity activity;
    private IActivityEditor activityEditor;

    private Boolean disableValidation;
    private Boolean expressMode;

    #endregion


    #region Constructors
    
    public EditActivityDialog()
    {
        // Controls must exist before ApplyResources sets their text and before
        // InitializeComponentEx places an editor in the container.
        this.InitializeComponent();

        this.ApplyResources();
        this.InitializeComponentEx();
    }
    #endregion


    #region Methods
    private void ApplyResources()
    {
        this.Text = string.Format(StringResources.GetString("200"), AppInfo.ProductName());

        this.uxOK.Text = StringResources.GetString("201");
        this.uxCancel.Text = StringResources.GetString("202");
    }
    public static Int32 GetCurrentMode()
    {
        return EditActivityDialog.modeId;
    }
    public static void SetCurrentMode(Int32 modeId)
    {
        EditActivityDialog.modeId = modeId;
    }

    private void InitializeComponentEx()
    {
        if (EditActivityDialog.GetCurrentMode() == 0) {
            this.SetExpressMode(true);
        }
        else {
            this.SetExpressMode(false);
        }
    }

    internal Activity GetActivity()
    {
        return this.activity;
    }
    internal void SetActivity(Activity activity)
    {
        this.activity = activity;
        this.SuppressActivity(activity);
    }
    internal IActivityEditor GetActivityEditor()
    {
        return this.activityEditor;
    }
    internal void SetActivityEditor(IActivityEditor activityEditor)
    {
        this.activityEditor = activityEditor;
    }

    /// <summary>
    /// Hands the editor a clone, so edits leave the caller's object untouched until OK; a null
    /// activity clears the editor instead.
    /// </summary>
    private void SuppressActivity(Activity activity)
    {
        if (activity == null) {
            this.ClearActivity();
            return;
        }

        this.GetActivityEditor().SetActivity((Activity)activity.Clone());
    }
    private void ClearActivity()
    {
        this.GetActivityEditor().SetActivity(null);
    }
    
    private void uxCancel_Click(Object sender, EventArgs e)
    {
        // The stored activity is left as it was, so the editor's changes are dropped.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
    private void uxOK_Click(Object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;

        if (this.activity == null) {
            this.activity = new Activity();
        }

        // The editor's activity is copied into the existing object rather than replacing it, so a
        // reference passed to SetActivity sees the changes; when none was given, a new Activity
        // receives them.
        this.activity.Copy(this.GetActivityEditor().GetActivity(true));
        this.Close();
    }

    protected Boolean GetValidating()
    {
        return this.disableValidation;
    }
    protected void SetValidating(Boolean disableValidation)
    {
        this.disableValidation = disableValidation;
    }

    private Boolean Validate()
    {
        // The flag read through GetValidating is true only while ValidateChildren runs and is
        // cleared afterwards.
        this.SetValidating(true);

        Boolean success = this.ValidateChildren();

        this.SetValidating(false);

        return success;
    }

    private void uxMode_Click(Object sender, EventArgs e)
    {
        this.SetExpressMode(!this.GetExpressMode());
    }

    private Boolean GetExpressMode()
    {
        return expressMode;
    }
    private void SetExpressMode(Boolean expressMode)
    {
        this.expressMode = expressMode;
        this.AdaptActivityEditor(expressMode);

        // Updating the static mode here means the next dialog opens in whichever mode this one was
        // last left in.
        if (this.GetExpressMode() == true) {
            EditActivityDialog.SetCurrentMode(0);
        }
        else {
            EditActivityDialog.SetCurrentMode(1);
        }
    }
    private void ActivateActivityEditor()
    {
        this.AdaptActivityEditor(expressMode);
    }
    /// <summary>
    /// Both branches follow one sequence: set the button caption, build the new editor, pass it the
    /// old editor's activity and empty the old one, then make the new one current. On the first
    /// call from the constructor there is no old editor, so the new one starts with null.
    /// </summary>
    private void AdaptActivityEditor(Boolean expressMode)
    {
        Control activityEditorEx = null;

        if (expressMode == true) {
            this.uxMode.Text = StringResources.GetString("204");

            SimpleActivityEditor ae = new SimpleActivityEditor();
            ae.Dock = DockStyle.Fill;
            
            if (this.GetActivityEditor() != null) {
                ae.SetActivity(this.GetActivityEditor().GetActivity(false));
                this.GetActivityEditor().SetActivity(null);
            }
            else {
                ae.SetActivity(null);
            }

            activityEditorEx = ae;

            this.SetActivityEditor(ae);
        }
        else {
            this.uxMode.Text = StringResources.GetString("203");

            AdvancedActivityEditor ea = new AdvancedActivityEditor();
            ea.Dock = DockStyle.Fill;
            
            if (this.GetActivityEditor() != null) {
                ea.SetActivity(this.GetActivityEditor().GetActivity(false));
                this.GetActivityEditor().SetActivity(null);
            }
            else {
                ea.SetActivity(null);
            }

            activityEditorEx = ea;

            this.SetActivityEditor(ea);
        }

        this.uxActivityEditorContainer.Controls.Clear();

        if (activityEditorEx != null) {
            this.uxActivityEditorContainer.Controls.Add(activityEditorEx);
        }
    }

    /// <summary>
    /// Draws a two-pixel separator across the top of the button row, a border-colored line at y 0
    /// over a light line at y 1. When visual styles are available and enabled, the border color
    /// comes from the themed group box's border hint instead of ControlDark.
    /// </summary>
    private void uxButtonLayout_Paint(Object sender, PaintEventArgs e)
    {
        Color colorBorder = Color.FromKnownColor(KnownColor.ControlDark);
        Color colorShadow = Color.FromKnownColor(KnownColor.ControlLightLight);

        if (VisualStyleRenderer.IsSupported && VisualStyleInformation.IsEnabledByUser && VisualStyleRenderer.IsElementDefined(VisualStyleElement.Button.GroupBox.Normal)) {
            VisualStyleRenderer r = new VisualStyleRenderer(VisualStyleElement.Button.GroupBox.Normal);

            colorBorder = r.GetColor(ColorProperty.BorderColorHint);
        }

        using (Pen penBorder = new Pen(colorBorder)) {
            using (Pen penShadow = new Pen(colorShadow)) {
                e.Graphics.DrawLine(penBorder, 0, 0, this.uxButtonLayout.Width - 1, 0);
                e.Graphics.DrawLine(penShadow, 0, 1, this.uxButtonLayout.Width - 1, 1);
            }
        }
    }
    #endregion
}
