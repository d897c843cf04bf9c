using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Porting;

internal sealed class ActivityContainer
{
	private List<Activity> activities = new List<Activity>();

	private ActivityScope scope;

	public ActivityContainer()
	{
	}

	public ActivityContainer(List<Activity> activities)
	{
		this.activities = activities;
	}

	public ActivityContainer(List<Activity> activities, ActivityScope scope)
	{
		this.activities = activities;
		this.scope = scope;
	}

	public List<Activity> GetActivities()
	{
		return this.activities;
	}

	public void SetActivities(List<Activity> activities)
	{
		this.activities = activities;
	}

	public ActivityScope GetScope()
	{
		return this.scope;
	}

	public void SetScope(ActivityScope scope)
	{
		this.scope = scope;
	}
}
