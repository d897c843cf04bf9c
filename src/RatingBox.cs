using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Box for a bookmark's rating: the number, or ClearText when there is none.
/// </summary>
internal sealed class RatingBox : TextBox
{
	private string clearText = string.Empty;

	public string ClearText
	{
		get { return this.clearText; }
		set { this.clearText = value; }
	}

	/// <summary>
	/// Null when the text is not a number, as ClearText is not.
	/// </summary>
	public float? GetRating()
	{
		float rating;
		if (float.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out rating))
		{
			return rating;
		}
		return null;
	}

	public void SetRating(float? rating)
	{
		Text = rating.HasValue ? rating.Value.ToString("F1", CultureInfo.CurrentCulture) : this.clearText;
	}

	public void SetReadOnly(bool readOnly)
	{
		ReadOnly = readOnly;
	}
}
