/// <summary>
/// Picks the key of an item, e.g. for grouping.
/// </summary>
delegate TKey KeySelector<TItem, TKey> (TItem item);
