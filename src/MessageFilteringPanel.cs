/*
 * Keeps an application-wide HoverFocusFilter registered for the panel's lifetime. The filter is
 * created and added in the constructor and removed by Dispose(true) or by the finalizer, and
 * unregistering also clears the field.
 */
using System.Windows.Forms;

internal sealed class MessageFilteringPanel : FlowLayoutPanel, IClickFocusable
{
	private HoverFocusFilter messageFilter;
	
	public MessageFilteringPanel()
	{
		RegisterMessageFilter();
	}
	
	~MessageFilteringPanel()
	{
		UnregisterMessageFilter();
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && messageFilter != null)
		{
			UnregisterMessageFilter();
		}
		base.Dispose(disposing);
	}
	
	protected HoverFocusFilter GetMessageFilter()
	{
		return messageFilter;
	}
	
	protected void SetMessageFilter(HoverFocusFilter value)
	{
		messageFilter = value;
	}
	
	protected void RegisterMessageFilter()
	{
		messageFilter = new HoverFocusFilter(this);
		Application.AddMessageFilter(messageFilter);
	}
	
	protected void UnregisterMessageFilter()
	{
		Application.RemoveMessageFilter(messageFilter);
		messageFilter = null;
	}
}
