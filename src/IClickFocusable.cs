/// <summary>
/// Marks a control that HoverFocusFilter hands the mouse wheel to while the pointer is over it.
/// </summary>
internal interface IClickFocusable
{
}
