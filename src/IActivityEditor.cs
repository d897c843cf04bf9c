using PrileDex.Transmute.Bookmarks.Porting;

/// <summary>
/// An editor of one sync activity, as EditActivityDialog hosts it in express or advanced mode.
/// </summary>
internal interface IActivityEditor
{
    /// <summary>
    /// The activity as the controls show it; applySimpleOptions also resets what the editor does
    /// not show.
    /// </summary>
    Activity GetActivity(bool applySimpleOptions);

    /// <summary>
    /// Shows the activity; null shows the defaults.
    /// </summary>
    void SetActivity(Activity activity);
}
