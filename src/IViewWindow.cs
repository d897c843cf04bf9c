/// <summary>
/// Marks a view that shows a whole bookmark collection in its own window area.
/// </summary>
internal interface IViewWindow
{
}
