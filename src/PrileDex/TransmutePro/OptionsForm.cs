/*
 * Runs the Options dialog, which lets the user turn automatic update checks on or off, pick how
 * often they run, and clear the collection view's filter history. The constructor builds the
 * controls, puts localized text in them, then loads the stored settings into them. OK writes the
 * controls back to the application settings and saves them; Cancel closes without saving. The
 * update frequency is stored as a TimeSpan and shown through a three-item dropdown, so loading and
 * saving must both map the same three indices to the same spans.
 */
using System;
using System.Windows.Forms;
using PrileDex.TransmutePro.Views.Collection;

namespace PrileDex.TransmutePro
{
    internal sealed partial class OptionsForm : System.Windows.Forms.Form
    {
        public OptionsForm()
        {
            // Creates every control, so it must run before anything below touches them.
            InitializeComponent();
            if (PlatformInfo.IsMono())
            {
                // Mono sizes these self-sizing groups far taller than their contents, which pushed
                // the update check group out of the dialog: they keep their designed size.
                uxPrivacyGroup.AutoSize = false;
                uxUpdateCheckerGroup.AutoSize = false;
            }
            // Must come before LoadSettings: ApplyResources clears and refills the frequency
            // dropdown, which would reset any SelectedIndex that LoadSettings had already set.
            ApplyResources();
            LoadSettings();
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Form Events
        //
        ///////////////////////////////////////////////////////////////////////

        private void uxCancel_Click(
            object sender, EventArgs e)
        {
            // Nothing is saved here. Escape also lands here because this button is the form's
            // CancelButton.
            Close();
        }

        /// <summary>
        /// Enter also triggers this, since this button is the form's AcceptButton. Settings are
        /// saved before the form closes.
        /// </summary>
        private void uxOK_Click(
            object sender,
            EventArgs e)
        {
            // Save settings
            SaveSettings();

            // Close the form
            Close();
        }

        /// <summary>
        /// Fires only when Checked actually changes, so LoadSettings also sets the dropdown's
        /// Enabled state itself.
        /// </summary>
        private void uxCheckForUpdates_CheckedChanged(
            object sender,
            EventArgs e)
        {
            // Disable update check frequency if updates are disabled
            uxUpdateCheckFrequency.Enabled = uxCheckForUpdates.Checked;
        }

        /// <summary>
        ///   Clears the filter history.</summary>
        private void uxClearHistory_Click(
            object sender,
            EventArgs e)
        {
            // Clear filter history
            CollectionView.ClearFilterHistory();

            // Disable Clear History button after the operation is complete
            UpdateClearHistoryState();
        }

        /// <summary>
        /// Draws an etched rule along the bottom of the general layout. For example, at 254 by 273
        /// a dark line is drawn at y = 271 and a light line at y = 272, both from x = 0 to 253.
        /// </summary>
        private void uxGeneralLayout_Paint(
            object sender,
            System.Windows.Forms.PaintEventArgs e)
        {
            // Mimic the GroupBox's appearance
            int height = uxGeneralLayout.Height;
            int width = uxGeneralLayout.Width;

            System.Drawing.Color darkColor =
                System.Drawing.Color.FromKnownColor(
                    System.Drawing.KnownColor.ControlDark);

            System.Drawing.Color lightColor =
                System.Drawing.Color.FromKnownColor(
                    System.Drawing.KnownColor.ControlLightLight);

            // The themed group box border color is used only when visual styles are supported,
            // enabled and define that element; otherwise the system ControlDark color stays.
            if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported &&
                System.Windows.Forms.VisualStyles.VisualStyleInformation.IsEnabledByUser &&
                System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                    System.Windows.Forms.VisualStyles.VisualStyleElement.Button.GroupBox.Normal))
            {
                System.Windows.Forms.VisualStyles.VisualStyleRenderer gbRenderer =
                    new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                        System.Windows.Forms.VisualStyles.VisualStyleElement.Button.GroupBox.Normal);

                darkColor = gbRenderer.GetColor(
                    System.Windows.Forms.VisualStyles.ColorProperty.BorderColorHint);
            }

            // Both pens are disposed when the block ends.
            using (System.Drawing.Pen darkPen = new System.Drawing.Pen(darkColor))
            using (System.Drawing.Pen lightPen = new System.Drawing.Pen(lightColor))
            {
                e.Graphics.DrawLine(darkPen, 0, height - 2, width - 1, height - 2);
                e.Graphics.DrawLine(lightPen, 0, height - 1, width - 1, height - 1);
            }
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Methods
        //
        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        ///   Updates the Clear History button state.</summary>
        private void UpdateClearHistoryState()
        {
            // Enable Clear History button if there is any filter history
            uxClearHistory.Enabled = !CollectionView.IsFilterHistoryEmpty();
        }

        ///////////////////////////////////////////////////////////////////////

        private void LoadSettings()
        {
            // Clear History button state
            UpdateClearHistoryState();

            // Update Checker settings
            try
            {
                // If reading the setting throws, the checkbox keeps its designer default
                // (unchecked).
                uxCheckForUpdates.Checked =
                    Properties.Settings.Default.UpdateCheckAutomatically;
            }
            catch (Exception ex)
            {
                // The message and then the indented full exception text go to debug output; the
                // dialog carries on.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.Indent();
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                System.Diagnostics.Debug.Unindent();
            }

            // Needed because CheckedChanged does not fire when the loaded value equals the
            // checkbox's current state.
            uxUpdateCheckFrequency.Enabled = uxCheckForUpdates.Checked;

            try
            {
                TimeSpan frequency =
                    Properties.Settings.Default.UpdateCheckFrequency;

                // Only exact matches of 1, 7 or 30 days select an item. Any other stored span,
                // such as 12 hours, falls through to the first item.
                if (frequency.Equals(new TimeSpan(1, 0, 0, 0)))             // Every Day
                {
                    uxUpdateCheckFrequency.SelectedIndex = 0;
                }
                else if (frequency.Equals(new TimeSpan(7, 0, 0, 0)))        // Every Week
                {
                    uxUpdateCheckFrequency.SelectedIndex = 1;
                }
                else if (frequency.Equals(new TimeSpan(30, 0, 0, 0)))       // Every Month
                {
                    uxUpdateCheckFrequency.SelectedIndex = 2;
                }
                else
                {
                    uxUpdateCheckFrequency.SelectedIndex = 0;               // Every Day
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.Indent();
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                System.Diagnostics.Debug.Unindent();

                // If the setting cannot be read, the dropdown still shows the first item rather
                // than none.
                uxUpdateCheckFrequency.SelectedIndex = 0;                   // Every Day
            }
        }

        /// <summary>
        /// Settings.Save runs even when the frequency block throws, so the update-check flag is
        /// still written.
        /// </summary>
        private void SaveSettings()
        {
            // Update Checker settings
            Properties.Settings.Default.UpdateCheckAutomatically =
                uxCheckForUpdates.Checked;

            try
            {
                TimeSpan frequency = default(TimeSpan);
                bool isValidFrequency = false;

                // Indices 0 to 2 must match the order of the items added in ApplyResources.
                if (uxUpdateCheckFrequency.SelectedIndex == 0)              // Every Day
                {
                    frequency = new TimeSpan(1, 0, 0, 0);
                    isValidFrequency = true;
                }
                else if (uxUpdateCheckFrequency.SelectedIndex == 1)         // Every Week
                {
                    frequency = new TimeSpan(7, 0, 0, 0);
                    isValidFrequency = true;
                }
                else if (uxUpdateCheckFrequency.SelectedIndex == 2)         // Every Month
                {
                    frequency = new TimeSpan(30, 0, 0, 0);
                    isValidFrequency = true;
                }

                // With no item selected, the dropdown's text is parsed as a TimeSpan; if parsing
                // fails, the stored frequency is left unchanged.
                if (!isValidFrequency)
                {
                    // Parse manual value
                    isValidFrequency = TimeSpan.TryParse(
                        uxUpdateCheckFrequency.Text, out frequency);
                }

                if (isValidFrequency)
                {
                    // Minimum frequency
                    if (frequency < new TimeSpan(12, 0, 0))
                    {
                        // Raises any span below the floor: a parsed "06:00:00" is stored as 12
                        // hours.
                        frequency = new TimeSpan(12, 0, 0);
                    }

                    Properties.Settings.Default.UpdateCheckFrequency = frequency;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.Indent();
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                System.Diagnostics.Debug.Unindent();
            }

            // Save updated settings to disk
            Properties.Settings.Default.Save();
        }

        ///////////////////////////////////////////////////////////////////////

        private void ApplyResources()
        {
            // Form caption
            Text = string.Format(
                StringResources.GetString("2146"),
                AppInfo.ProductName());

            // Privacy
            uxPrivacyGroup.Text =
                StringResources.GetString("2147");
            // Designer text is replaced by localized strings; the caption above inserts the
            // product name into a format string.
            uxClearHistory.Text =
                StringResources.GetString("2148");

            // Update Checker
            uxUpdateCheckerGroup.Text =
                StringResources.GetString("2149");
            uxCheckForUpdates.Text =
                StringResources.GetString("2150");

            // Update Check Frequency dropdown
            uxUpdateCheckFrequency.Items.Clear();
            // Adds the items in the order Every Day, Every Week, Every Month, which is what
            // LoadSettings and SaveSettings assume for indices 0 to 2.
            uxUpdateCheckFrequency.Items.Add(StringResources.GetString("2151"));
            uxUpdateCheckFrequency.Items.Add(StringResources.GetString("2152"));
            uxUpdateCheckFrequency.Items.Add(StringResources.GetString("2153"));

            // Buttons
            uxOK.Text = StringResources.GetString("201");
            // The OK and Cancel captions come from the same resource table as the rest of the
            // dialog.
            uxCancel.Text = StringResources.GetString("202");
        }
    }
}
