/// <summary>
/// Marks a menu entry added at run time, which the menu removes before it is filled again.
/// </summary>
internal interface IRemovableMenuItem
{
}
