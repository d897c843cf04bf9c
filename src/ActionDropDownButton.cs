/*
 * A button that opens a context menu below itself and takes on the chosen menu item's text and
 * image as its own. Clicking it or pressing Down opens the menu and records the button as the
 * single static active button. When several buttons share one menu, only the button that opened it
 * takes the clicked item. Selection always goes through SetSelectedItem, which requires the item
 * to belong to the current menu. It raises SelectedItemChanged only when the item reference
 * changes, but raises SelectionUpdated on every call. Page Up, Page Down, Home and End step
 * through the menu items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



	[DefaultProperty("Text"), DefaultEvent("SelectedItemChanged")]
	internal sealed class ActionDropDownButton : Button
	{
	    /// <summary>
	    /// Shared by every instance; it holds the button that most recently called ShowMenu.
	    /// </summary>
	    private static ActionDropDownButton activeButton;

		private ContextMenuStrip menu;
		private ToolStripItem selectedItem;
		private bool rethrowExceptions;

		private EventHandler selectedItemChanged;
		private EventHandler selectionUpdated;

		public ActionDropDownButton()
		{

		}

		private static ActionDropDownButton GetActiveButton()
		{
			return activeButton;
		}

		private static void SetActiveButton(ActionDropDownButton button)
		{
			activeButton = button;
		}

		public ContextMenuStrip GetMenu()
		{
			return menu;
		}

		public void SetMenu(ContextMenuStrip value)
		{
			// Reference comparison, so setting the same menu again neither re-subscribes nor
			// clears the selection.
			if ((object) menu != (object) value)
			{
				if (menu != null)
				{
					menu.ItemClicked -= OnMenuItemClicked;
					// Clears the selection while the old menu is still assigned, raising both
					// events, because the old item cannot belong to the new menu.
					SetSelectedItem(null);
				}

				if (value != null)
				{
					value.ItemClicked += OnMenuItemClicked;
				}

				menu = value;
			}
		}

		public ToolStripItem GetSelectedItem()
		{
			return selectedItem;
		}

		public void SetSelectedItem(ToolStripItem value)
		{
			var oldItem = selectedItem;

			if (value != null)
			{
				// An item that is not in the current menu, or any item when no menu is set, is
				// rejected with an exception instead of being shown.
				if (GetMenu() != null && GetMenu().Items.Contains(value))
				{
					Text = value.Text;
					Image = value.Image;

					selectedItem = value;

					// The change event fires only for a new reference; re-selecting the current
					// item raises only SelectionUpdated below.
					if ((object) value != (object) oldItem)
					{
						RaiseSelectedItemChanged(this);
					}

					RaiseSelectionUpdated(this);
				}
				else
				{
					throw new Exception("SelectedItem property must be an item of the Menu property, or null.");
				}
			}
			else
			{
				// A null selection empties the button's text and image.
				Text = string.Empty;
				Image = null;

				selectedItem = value;

				if ((object) value != (object) oldItem)
				{
					RaiseSelectedItemChanged(this);
				}

				RaiseSelectionUpdated(this);
			}
		}

		protected bool GetRethrowExceptions()
		{
			return rethrowExceptions;
		}

		protected void SetRethrowExceptions(bool value)
		{
			rethrowExceptions = value;
		}

		private void OnMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Ignores clicks on a shared menu that another button opened.
			if ((object) GetActiveButton() == (object) this)
			{
				SetSelectedItem(e.ClickedItem);
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Runs when the control is first created, so it replaces any alignment or padding set
			// on the button before then.
			InitializeAppearance();
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);

			var clientRect = ClientRectangle;
			// A 14-pixel strip at the right edge; with a 100-pixel-wide client area it spans x 86
			// to 100.
			var ddbRect = new Rectangle(clientRect.Right - 14, 0, 14, clientRect.Height);

			if (GetMenu() != null)
			{
				DrawDropDownArrow(pevent.Graphics, ddbRect);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			ShowMenu();
		}

		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			base.OnKeyDown(kevent);

			if (kevent.KeyCode == Keys.Down)
			{
				ShowMenu();
			}
			else if (kevent.KeyCode == Keys.PageUp)
			{
				SelectPreviousItem();
			}
			else if (kevent.KeyCode == Keys.Next)
			{
				SelectNextItem();
			}
			else if (kevent.KeyCode == Keys.Home)
			{
				SelectFirstItem();
			}
			else if (kevent.KeyCode == Keys.End)
			{
				SelectLastItem();
			}
		}

		public void AddSelectedItemChanged(EventHandler handler)
		{
			EventHandler oldHandler = selectedItemChanged;
			EventHandler newHandler;
			do
			{
				newHandler = oldHandler;
				var combinedHandler = (EventHandler) Delegate.Combine(newHandler, handler);
				// Lock-free update: the swap succeeds only if the field still holds the delegate
				// read before combining; otherwise it retries with the newer value.
				oldHandler = System.Threading.Interlocked.CompareExchange(ref selectedItemChanged, combinedHandler, newHandler);
			}
			while ((object) oldHandler != (object) newHandler);
		}

		public void RemoveSelectedItemChanged(EventHandler handler)
		{
			EventHandler oldHandler = selectedItemChanged;
			EventHandler newHandler;
			do
			{
				newHandler = oldHandler;
				var combinedHandler = (EventHandler) Delegate.Remove(newHandler, handler);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref selectedItemChanged, combinedHandler, newHandler);
			}
			while ((object) oldHandler != (object) newHandler);
		}

		private void RaiseSelectedItemChanged(object sender)
		{
			if (selectedItemChanged == null)
			{
				return;
			}

			// Each handler is called separately so that the catch below can handle one handler's
			// exception before the rest are called.
			var list = selectedItemChanged.GetInvocationList();
			for (int i = 0; i < list.Length; i++)
			{
				var handler = (EventHandler) list[i];
				try
				{
					handler(this, EventArgs.Empty);
				}
				catch
				{
					if (!GetRethrowExceptions())
					{
						throw;
					}
				}
			}
		}

		public void AddSelectionUpdated(EventHandler handler)
		{
			EventHandler oldHandler = selectionUpdated;
			EventHandler newHandler;
			do
			{
				newHandler = oldHandler;
				var combinedHandler = (EventHandler) Delegate.Combine(newHandler, handler);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref selectionUpdated, combinedHandler, newHandler);
			}
			while ((object) oldHandler != (object) newHandler);
		}

		public void RemoveSelectionUpdated(EventHandler handler)
		{
			EventHandler oldHandler = selectionUpdated;
			EventHandler newHandler;
			do
			{
				newHandler = oldHandler;
				var combinedHandler = (EventHandler) Delegate.Remove(newHandler, handler);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref selectionUpdated, combinedHandler, newHandler);
			}
			while ((object) oldHandler != (object) newHandler);
		}

		private void RaiseSelectionUpdated(object sender)
		{
			if (selectionUpdated == null)
			{
				return;
			}

			var list = selectionUpdated.GetInvocationList();
			for (int i = 0; i < list.Length; i++)
			{
				var handler = (EventHandler) list[i];
				try
				{
					handler(this, EventArgs.Empty);
				}
				catch
				{
					if (!GetRethrowExceptions())
					{
						throw;
					}
				}
			}
		}

		protected void InitializeAppearance()
		{
			ImageAlign = ContentAlignment.MiddleLeft;
			TextAlign = ContentAlignment.MiddleLeft;
			TextImageRelation = TextImageRelation.ImageBeforeText;

			Padding = new Padding(3);
		}

		protected void ShowMenu()
		{
			// Set even when no menu is assigned, so this button becomes active either way.
			SetActiveButton(this);

			if (GetMenu() != null)
			{
				// Opens at (0, Height), which is the button's bottom-left corner.
				GetMenu().Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
			}
		}

		protected void SelectPreviousItem()
		{
			if (GetMenu() != null)
			{
				if (GetSelectedItem() == null)
				{
					// With nothing selected, both previous and next start at the first item.
					if (GetMenu().Items.Count > 0)
					{
						SetSelectedItem(GetMenu().Items[0]);
					}
				}
				else
				{
					// A selected item that is no longer in the menu leaves the selection
					// unchanged.
					if (GetMenu().Items.Contains(GetSelectedItem()))
					{
						int index = GetMenu().Items.IndexOf(GetSelectedItem());
						// At index 0 the selection stays put; there is no wrap-around.
						if (index - 1 >= 0)
						{
							SetSelectedItem(GetMenu().Items[index - 1]);
						}
					}
				}
			}
		}

		protected void SelectNextItem()
		{
			if (GetMenu() != null)
			{
				if (GetSelectedItem() == null)
				{
					if (GetMenu().Items.Count > 0)
					{
						SetSelectedItem(GetMenu().Items[0]);
					}
				}
				else
				{
					if (GetMenu().Items.Contains(GetSelectedItem()))
					{
						int index = GetMenu().Items.IndexOf(GetSelectedItem());
						// At the last item the selection stays put.
						if (GetMenu().Items.Count > index + 1)
						{
							SetSelectedItem(GetMenu().Items[index + 1]);
						}
					}
				}
			}
		}

		protected void SelectFirstItem()
		{
			if (GetMenu() != null && GetMenu().Items.Count > 0)
			{
				SetSelectedItem(GetMenu().Items[0]);
			}
		}

		protected void SelectLastItem()
		{
			if (GetMenu() != null && GetMenu().Items.Count > 0)
			{
				SetSelectedItem(GetMenu().Items[GetMenu().Items.Count - 1]);
			}
		}

		private void DrawDropDownArrow(Graphics graphics, Rectangle bounds)
		{
			// With the 14-pixel strip at left 86 and a height of 23, the centre is (93, 11),
			// because 14 % 2 adds nothing to X.
			Point p = new Point(Convert.ToInt32(bounds.Left + bounds.Width / 2),
			                    Convert.ToInt32(bounds.Top + bounds.Height / 2));
			p.X += bounds.Width % 2;

			// For centre (93, 11) this gives a downward triangle (91,10), (96,10), (93,13).
			Point[] arrow = new Point[]
			                	{
			                		new Point(p.X - 2, p.Y - 1),
			                		new Point(p.X + 3, p.Y - 1),
			                		new Point(p.X, p.Y + 2)
			                	};

			if (Enabled)
			{
				graphics.FillPolygon(SystemBrushes.ControlText, arrow);
			}
			else
			{
				graphics.FillPolygon(SystemBrushes.ButtonShadow, arrow);
			}
		}
	}
