using System;

namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// One step of a sync profile: the actions that bring a source and a target place together.
  /// </summary>
  [Serializable]
  public class Activity : ICloneable
  {
    public BookmarksPlace Source { get; set; } = new BookmarksPlace();

    public BookmarksPlace Target { get; set; } = new BookmarksPlace();

    public ModificationActionSet Actions { get; set; }

    /// <summary>
    /// Takes over the other activity's places and actions.
    /// </summary>
    public void Copy (Activity activity)
    {
      Source = activity.Source;
      Target = activity.Target;
      Actions = activity.Actions;
    }

    /// <summary>
    /// The places are copied, so edits to the clone's places do not reach this activity.
    /// </summary>
    public object Clone ()
    {
      Activity activity = new Activity();
      activity.Source = Source != null ? Source.Clone() : null;
      activity.Target = Target != null ? Target.Clone() : null;
      activity.Actions = Actions;
      return activity;
    }
  }
}
