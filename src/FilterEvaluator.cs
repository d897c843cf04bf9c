/*
 * Decides whether a node of the bookmark tree passes a list of filter expressions. Matches skips
 * expressions whose scope does not fit the node's kind. For each remaining one it fetches the
 * named property through the shared evaluator registry and hands it to EvaluateValue, which picks
 * a comparison routine by the expression's right-value kind. Every applicable expression must
 * succeed, and the first failure rejects the node. The routines coerce both sides from native
 * values or parsed text, and a null or unparsable operand gives a non-match. Unsupported operators
 * throw, except in EvaluateText, which returns false; EvaluateTextLength recasts its expression as
 * a numeric comparison of the text's length.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PrileDex.Transmute.Bookmarks.Filtering;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class FilterEvaluator
{
    /// <summary>
    /// Returns true for a null or empty list, and also when no expression applies to the node's
    /// kind. A node is rejected only by an expression that both applies and evaluates to false. For
    /// example, given one Folder expression and one Bookmark expression, a Bookmark item is judged
    /// by the second alone.
    /// </summary>
    public static bool Matches(IBookmarkNode item, IList<Expression> expressions)
    {
        if (expressions != null && expressions.Count > 0)
        {
            foreach (Expression expression in expressions)
            {
                // All covers every node kind. An expression scoped to another kind goes to the
                // continue branch without its property ever being looked up.
                if ((expression.Scope == Expression.ItemKind.Folder && item is Folder) ||
                     (expression.Scope == Expression.ItemKind.Bookmark && item is Bookmark) ||
                     (expression.Scope == Expression.ItemKind.Separator && item is Separator) ||
                     expression.Scope == Expression.ItemKind.All)
                {
                    // The registry is keyed by LeftValue, so LeftValue names a property rather
                    // than holding a value. An unknown name throws in the else branch instead of
                    // being skipped.
                    if (PropertyEvaluatorRegistry.GetInstance().GetEvaluators().ContainsKey(expression.LeftValue) == true)
                    {
                        // The evaluator's declared value type, not the runtime type of the value,
                        // picks the generic instantiation below. A type other than string,
                        // nullable DateTime or bool leaves itemMatched true, so that expression
                        // never rejects the item.
                        Type type = PropertyEvaluatorRegistry.GetInstance().GetEvaluators()[expression.LeftValue].GetValueType();
                        object value = (object)PropertyEvaluatorRegistry.GetInstance().GetEvaluators()[expression.LeftValue].GetValue(item);
                        bool itemMatched = true;

                        // A DateTime? property without a value boxes to null, and every comparison
                        // routine turns a null property into false.
                        if (type == typeof(string))
                            itemMatched = EvaluateValue<string>((string)value, expression);
                        else if (type == typeof(DateTime?))
                            itemMatched = EvaluateValue<DateTime?>((DateTime?)value, expression);
                        else if (type == typeof(bool))
                            itemMatched = EvaluateValue<bool>((bool)value, expression);

                        // Expressions are joined with AND. The first failing one returns at once,
                        // so later expressions are never checked, including any whose evaluator is
                        // missing.
                        if (itemMatched == false)
                            return false;
                    }
                    else
                    {
                        throw new Exception("Could not find property evaluator '" + expression.LeftValue + "'");
                    }
                }
                else
                    continue;
            }
            // Reached when every applicable expression matched or none applied.
            return true;
        }
        return true;
    }

    /// <summary>
    /// Dispatches on RightValueKind, the kind of comparison requested, not on T; T only serves to
    /// box the value. A string property can therefore be compared as a number or a date when the
    /// expression asks for it. Any kind outside the listed ones falls back to text comparison.
    /// </summary>
    private static bool EvaluateValue<T>(T propertyValue, Expression expression)
    {
        if (expression.RightValueKind == Expression.ValueKind.Boolean)
            return EvaluateBoolean((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.Date)
            return EvaluateDate((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.DateAndTime)
            return EvaluateDateAndTime((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.Time)
            return EvaluateTime((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.Number)
            return EvaluateNumber((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.Text)
            return EvaluateText((object)propertyValue, expression);
        else if (expression.RightValueKind == Expression.ValueKind.TextLength)
            return EvaluateTextLength((object)propertyValue, expression);
        else
            return EvaluateText((object)propertyValue, expression);
    }

    /// <summary>
    /// Both sides are reduced to bool, either directly or through bool.TryParse on their text. A
    /// null, or text that does not parse, makes the expression fail rather than throw. Only Equal
    /// and NotEqual are supported; any other operator throws.
    /// </summary>
    private static bool EvaluateBoolean(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;
        if (generalizedValue == null)
            return false;

        bool booleanValue = false;

        if (generalizedValue is bool)
            booleanValue = (bool)generalizedValue;
        else if (generalizedValue is string)
        {
            String boolText = (string)generalizedValue;
            if (bool.TryParse(boolText, out booleanValue) == false)
                return false;
        }
        else
        {
            if (bool.TryParse(generalizedValue.ToString(), out booleanValue) == false)
                return false;
        }

        // The right side gets the same coercion as the property. Stored text "false" therefore
        // compares equal to a native false, since bool.TryParse ignores letter case.
        object generalizedRightEvaluator1 = expression.RightValue1;
        if (generalizedRightEvaluator1 == null)
            return false;
        bool booleanValue1 = false;
        if (generalizedRightEvaluator1 is bool)
            booleanValue1 = (bool)generalizedRightEvaluator1;
        else if (generalizedRightEvaluator1 is string)
        {
            String boolText = (string)generalizedRightEvaluator1;
            if (bool.TryParse(boolText, out booleanValue1) == false)
                return false;
        }
        else
        {
            if (bool.TryParse(generalizedRightEvaluator1.ToString(), out booleanValue1) == false)
                return false;
        }

        if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return booleanValue == booleanValue1;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return !(booleanValue == booleanValue1);
        else
            throw new Exception();
    }

    /// <summary>
    /// Compares calendar days only: the property value and each bound are cut to midnight before
    /// comparing, each keeping its own Kind. For example, a property at 14:30 tested Equal against
    /// a right value at 09:00 of the same day matches, because both become 00:00 of that day.
    /// </summary>
    private static bool EvaluateDate(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;
        if (generalizedValue == null)
            return false;

        DateTime currentTime;
        if (generalizedValue is DateTime)
            currentTime = (DateTime)generalizedValue;
        else if (generalizedValue is string)
        {
            String cd = (string)generalizedValue;
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        else
        {
            String cd = generalizedValue.ToString();
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        // The rebuilt value keeps Year, Month, Day and Kind and sets every finer part, down to
        // milliseconds, to zero. Ticks below a millisecond go as well, because this constructor
        // takes none.
        currentTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 0, 0, currentTime.Kind);

        object generalizedValue1 = expression.RightValue1;
        if (generalizedValue1 == null)
            return false;

        IComparable startTime = null;

        // RightValue1 may arrive as a DateTime, as text, or as any other object whose ToString
        // output is then parsed. All three paths end in the same midnight truncation.
        if (generalizedValue1 is System.DateTime)
        {
            System.DateTime rightValue1Time = (System.DateTime)generalizedValue1;
            rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
            startTime = (IComparable)rightValue1Time;
        }
        else if (generalizedValue1 is System.String)
        {
            String rightValue1Text = null;
            if (generalizedValue1 is string)
                rightValue1Text = (string)generalizedValue1;

            System.DateTime rightValue1Time;
            // DateTime.TryParse without a format provider follows the current culture, so the
            // accepted text layout depends on the machine's settings. Text that does not parse
            // fails the expression instead of throwing.
            if (DateTime.TryParse(rightValue1Text, out rightValue1Time) == false)
                return false;

            rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
            startTime = (IComparable)rightValue1Time;
        }
        else
        {
            String text = generalizedValue1.ToString();
            System.DateTime rightValue1Time;
            if (DateTime.TryParse(text, out rightValue1Time) == false)
                return false;

            rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
            startTime = (IComparable)rightValue1Time;
        }

        if (startTime == null)
            return false;

        // The single-bound operators return here and never read RightValue2.
        if (expression.ComparisonOperator == ComparisonOperator.Less)
            return currentTime.CompareTo(startTime) < 0;
        else if (expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
            return currentTime.CompareTo(startTime) <= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return currentTime.CompareTo(startTime) == 0;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return currentTime.CompareTo(startTime) != 0;
        else if (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
            return currentTime.CompareTo(startTime) >= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Greater)
            return currentTime.CompareTo(startTime) > 0;
        else if (expression.ComparisonOperator == ComparisonOperator.BetweenInc ||
                expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            // Only the two Between operators need RightValue2. It gets the same three-way coercion
            // and truncation as RightValue1, and a missing or unparsable second bound fails the
            // expression.
            object generalizedValue2 = expression.RightValue2;
            if (generalizedValue2 == null)
                return false;
            IComparable endTime = null;

            if (generalizedValue2 is System.DateTime)
            {
                System.DateTime rightValue1Time = (System.DateTime)generalizedValue2;
                rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
                endTime = (IComparable)rightValue1Time;
            }
            else if (generalizedValue2 is System.String)
            {
                String rightValue1Text = null;
                if (generalizedValue2 is string)
                    rightValue1Text = (string)generalizedValue2;

                System.DateTime rightValue1Time;
                if (DateTime.TryParse(rightValue1Text, out rightValue1Time) == false)
                    return false;

                rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
                endTime = (IComparable)rightValue1Time;
            }
            else
            {
                String text = generalizedValue2.ToString();
                System.DateTime rightValue1Time;
                if (DateTime.TryParse(text, out rightValue1Time) == false)
                    return false;

                rightValue1Time = new DateTime(rightValue1Time.Year, rightValue1Time.Month, rightValue1Time.Day, 0, 0, 0, 0, rightValue1Time.Kind);
                endTime = (IComparable)rightValue1Time;
            }

            if (endTime == null)
                return false;

            // The bounds may come in either order. The first clause covers start <= value <= end.
            // The second covers end <= value <= start, written as value >= end and not value >
            // start. A value equal to either bound matches.
            if (expression.ComparisonOperator == ComparisonOperator.BetweenInc)
            {
                if ((currentTime.CompareTo(startTime) >= 0 && currentTime.CompareTo(endTime) <= 0) ||
                    (currentTime.CompareTo(endTime) >= 0 && !(currentTime.CompareTo(startTime) > 0)))
                    return true;
            }
            else
            {
                // Exclusive form: the value must lie strictly between the bounds, in either order.
                // A value equal to a bound never matches, and neither does any value when both
                // bounds are equal.
                if ((currentTime.CompareTo(startTime) > 0 && currentTime.CompareTo(endTime) < 0) ||
                    (currentTime.CompareTo(endTime) > 0 && currentTime.CompareTo(startTime) < 0))
                    return true;
            }
        }
        else
            throw new Exception();

        // Reached only from the Between branches when the value falls outside the range.
        return false;
    }

    /// <summary>
    /// Same coercion and operators as EvaluateDate, but nothing is truncated, so the full date and
    /// time take part. Two values on the same day at different times are not Equal here.
    /// </summary>
    private static bool EvaluateDateAndTime(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;
        if (generalizedValue == null)
            return false;

        DateTime currentTime;
        if (generalizedValue is DateTime)
            currentTime = (DateTime)generalizedValue;
        else if (generalizedValue is string)
        {
            String cd = (string)generalizedValue;
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        else
        {
            String cd = generalizedValue.ToString();
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        // Unlike EvaluateDate, the parsed right values are compared as they are, down to the tick.
        object generalizedValue1 = expression.RightValue1;
        if (generalizedValue1 == null)
            return false;

        IComparable startTime = null;

        if (generalizedValue1 is System.DateTime)
        {
            System.DateTime rightValue1Time = (System.DateTime)generalizedValue1;
            startTime = (IComparable)rightValue1Time;
        }
        else if (generalizedValue1 is System.String)
        {
            String rightValue1Text = null;
            if (generalizedValue1 is string)
                rightValue1Text = (string)generalizedValue1;

            System.DateTime rightValue1Time;
            if (DateTime.TryParse(rightValue1Text, out rightValue1Time) == false)
                return false;

            startTime = (IComparable)rightValue1Time;
        }
        else
        {
            String text = generalizedValue1.ToString();
            System.DateTime rightValue1Time;
            if (DateTime.TryParse(text, out rightValue1Time) == false)
                return false;
            startTime = (IComparable)rightValue1Time;
        }

        if (startTime == null)
            return false;

        if (expression.ComparisonOperator == ComparisonOperator.Less)
            return currentTime.CompareTo(startTime) < 0;
        else if (expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
            return currentTime.CompareTo(startTime) <= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return currentTime.CompareTo(startTime) == 0;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return currentTime.CompareTo(startTime) != 0;
        else if (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
            return currentTime.CompareTo(startTime) >= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Greater)
            return currentTime.CompareTo(startTime) > 0;
        else if (expression.ComparisonOperator == ComparisonOperator.BetweenInc ||
                expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            object generalizedValue2 = expression.RightValue2;
            if (generalizedValue2 == null)
                return false;
            IComparable endTime = null;

            if (generalizedValue2 is System.DateTime)
            {
                System.DateTime rightValue1Time = (System.DateTime)generalizedValue2;
                endTime = (IComparable)rightValue1Time;
            }
            else if (generalizedValue2 is System.String)
            {
                String rightValue1Text = null;
                if (generalizedValue2 is string)
                    rightValue1Text = (string)generalizedValue2;

                System.DateTime rightValue1Time;
                if (DateTime.TryParse(rightValue1Text, out rightValue1Time) == false)
                    return false;

                endTime = (IComparable)rightValue1Time;
            }
            else
            {
                String text = generalizedValue2.ToString();
                System.DateTime rightValue1Time;
                if (DateTime.TryParse(text, out rightValue1Time) == false)
                    return false;
                endTime = (IComparable)rightValue1Time;
            }

            if (endTime == null)
                return false;

            // As in EvaluateDate, the bounds may come in either order, and the inclusive form also
            // accepts values equal to either bound.
            if (expression.ComparisonOperator == ComparisonOperator.BetweenInc)
            {
                if ((currentTime.CompareTo(startTime) >= 0 && currentTime.CompareTo(endTime) <= 0) ||
                    (currentTime.CompareTo(endTime) >= 0 && !(currentTime.CompareTo(startTime) > 0)))
                    return true;
            }
            else
            {
                if ((currentTime.CompareTo(startTime) > 0 && currentTime.CompareTo(endTime) < 0) ||
                    (currentTime.CompareTo(endTime) > 0 && currentTime.CompareTo(startTime) < 0))
                    return true;
            }
        }
        else
            throw new Exception();

        return false;
    }

    /// <summary>
    /// Compares time of day only and ignores the date. The property is reduced to its TimeOfDay.
    /// Each right value is read as a DateTime's TimeOfDay or, if that fails, as a TimeSpan.
    /// </summary>
    private static bool EvaluateTime(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;
        if (generalizedValue == null)
            return false;

        DateTime currentTime;
        if (generalizedValue is DateTime)
            currentTime = (DateTime)generalizedValue;
        else if (generalizedValue is string)
        {
            String cd = (string)generalizedValue;
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        else
        {
            String cd = generalizedValue.ToString();
            if (DateTime.TryParse(cd, out currentTime) == false)
                return false;
        }
        // TimeOfDay always lies below 24 hours. A right-side TimeSpan of a day or longer is
        // therefore greater than every property value.
        TimeSpan currentDateTime = (TimeSpan)currentTime.TimeOfDay;

        object generalizedValue1 = expression.RightValue1;
        if (generalizedValue1 == null)
            return false;

        TimeSpan timeValue1 = new System.TimeSpan();
        object generalizedTimeValue1 = expression.RightValue1;

        if (generalizedTimeValue1 is DateTime)
        {
            DateTime date1 = (DateTime)generalizedTimeValue1;
            timeValue1 = (TimeSpan)date1.TimeOfDay;
        }
        else if (generalizedTimeValue1 is String)
        {
            DateTime date1;
            // Text is tried as a DateTime first; "09:30", for instance, yields the TimeOfDay 09:30
            // of the parsed result. Only text that DateTime.TryParse rejects is handed to
            // TimeSpan.TryParse, and if both fail the expression fails.
            if (DateTime.TryParse((string)generalizedTimeValue1, out date1) == false)
            {
                if (TimeSpan.TryParse((string)generalizedTimeValue1, out timeValue1) == false)
                    return false;
            }
            else
                timeValue1 = date1.TimeOfDay;
        }
        else
        {
            String time1String = generalizedTimeValue1.ToString();
            DateTime date1;
            if (DateTime.TryParse(time1String, out date1) == false)
            {
                if (TimeSpan.TryParse(time1String, out timeValue1) == false)
                    return false;
            }
            else
                timeValue1 = date1.TimeOfDay;
        }

        // The single-bound operators compare TimeSpan values directly. For example, a property at
        // 14:30 with Less and "17:00" yields true.
        if (expression.ComparisonOperator == ComparisonOperator.Less)
            return currentDateTime.CompareTo(timeValue1) < 0;
        else if (expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
            return currentDateTime.CompareTo(timeValue1) <= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return currentDateTime.CompareTo(timeValue1) == 0;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return currentDateTime.CompareTo(timeValue1) != 0;
        else if (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
            return currentDateTime.CompareTo(timeValue1) >= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Greater)
            return currentDateTime.CompareTo(timeValue1) > 0;
        else if (expression.ComparisonOperator == ComparisonOperator.BetweenInc ||
                expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            object generalizedValue2 = expression.RightValue2;
            if (generalizedValue2 == null)
                return false;
            TimeSpan timeValue2 = new TimeSpan();

            object generalizedTimeValue2 = expression.RightValue2;

            if (generalizedTimeValue2 is DateTime)
            {
                DateTime date2 = (DateTime)generalizedTimeValue2;
                timeValue2 = (TimeSpan)date2.TimeOfDay;
            }
            else if (generalizedTimeValue2 is string)
            {
                DateTime date2;
                if (DateTime.TryParse((string)generalizedTimeValue2, out date2) == false)
                {
                    if (TimeSpan.TryParse((string)generalizedTimeValue2, out timeValue2) == false)
                        return false;
                }
                else
                    timeValue2 = date2.TimeOfDay;
            }
            else
            {
                String time2String = generalizedTimeValue2.ToString();
                DateTime date2;
                if (DateTime.TryParse(time2String, out date2) == false)
                {
                    if (TimeSpan.TryParse(time2String, out timeValue2) == false)
                        return false;
                }
                else
                    timeValue2 = date2.TimeOfDay;
            }

            // The bounds may come in either order, and the range never wraps past midnight. With
            // RightValue1 22:00 and RightValue2 06:00, BetweenInc matches 06:00 through 22:00: a
            // property at 12:00 passes through the second clause, while one at 23:00 fails both
            // clauses.
            if (expression.ComparisonOperator == ComparisonOperator.BetweenInc)
            {
                if ((currentDateTime.CompareTo(timeValue1) >= 0 && currentDateTime.CompareTo(timeValue2) <= 0) ||
                    (currentDateTime.CompareTo(timeValue2) >= 0 && !(currentDateTime.CompareTo(timeValue1) > 0)))
                    return true;
            }
            else
            {
                // Strict form: a property exactly at either bound does not match.
                if ((currentDateTime.CompareTo(timeValue1) > 0 && currentDateTime.CompareTo(timeValue2) < 0) ||
                    (currentDateTime.CompareTo(timeValue2) > 0 && currentDateTime.CompareTo(timeValue1) < 0))
                    return true;
            }
        }
        else
            throw new Exception();

        return false;
    }

    /// <summary>
    /// Both sides become doubles by parsing their text. Values that are already numeric go through
    /// ToString first. Parsing follows the current culture, so decimal and group separators depend
    /// on the machine's settings. A bool, whose text is True or False, or any non-numeric text
    /// makes the expression fail.
    /// </summary>
    private static bool EvaluateNumber(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;
        if (generalizedValue == null)
            return false;

        double currentValue = 0;
        if (generalizedValue is String)
        {
            if (Double.TryParse((string)generalizedValue, out currentValue) == false)
                return false;
        }
        else
        {
            if (Double.TryParse(generalizedValue.ToString(), out currentValue) == false)
                return false;
        }

        object generalizedValue1 = expression.RightValue1;
        if (generalizedValue1 == null)
            return false;

        double numberValue1 = 0;
        if (generalizedValue1 is string)
        {
            if (Double.TryParse((string)generalizedValue1, out numberValue1) == false)
                return false;
        }
        else
        {
            if (Double.TryParse(generalizedValue1.ToString(), out numberValue1) == false)
                return false;
        }

        // Values are compared as parsed numbers, not as text. For example, property 12 with Equal
        // and text "012" gives true, because both parse to 12.
        if (expression.ComparisonOperator == ComparisonOperator.Less)
            return currentValue.CompareTo(numberValue1) < 0;
        else if (expression.ComparisonOperator == ComparisonOperator.LessOrEqual)
            return currentValue.CompareTo(numberValue1) <= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return currentValue.CompareTo(numberValue1) == 0;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return currentValue.CompareTo(numberValue1) != 0;
        else if (expression.ComparisonOperator == ComparisonOperator.GreaterOrEqual)
            return currentValue.CompareTo(numberValue1) >= 0;
        else if (expression.ComparisonOperator == ComparisonOperator.Greater)
            return currentValue.CompareTo(numberValue1) > 0;
        else if (expression.ComparisonOperator == ComparisonOperator.BetweenInc ||
                expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            // Between operators parse RightValue2 the same way. A missing or unparsable second
            // bound fails the expression.
            object generalizedValue2 = expression.RightValue2;
            if (generalizedValue2 == null)
                return false;
            double numberValue2 = 0;
            if (generalizedValue2 is string)
            {
                if (Double.TryParse((string)generalizedValue2, out numberValue2) == false)
                    return false;
            }
            else
            {
                if (Double.TryParse(generalizedValue2.ToString(), out numberValue2) == false)
                    return false;
            }

            // The bounds may come in either order. With 10 and 1 as the bounds, 5 matches through
            // the second clause, since 5 >= 1 and 5 is not > 10. Because the range is inclusive, 1
            // and 10 match as well.
            if (expression.ComparisonOperator == ComparisonOperator.BetweenInc)
            {
                if ((currentValue.CompareTo(numberValue1) >= 0 && currentValue.CompareTo(numberValue2) <= 0) ||
                    (currentValue.CompareTo(numberValue2) >= 0 && !(currentValue.CompareTo(numberValue1) > 0)))
                    return true;
            }
            else
            {
                // Exclusive form: with bounds 1 and 10 in either order, 5 matches but 1 and 10 do
                // not.
                if ((currentValue.CompareTo(numberValue1) > 0 && currentValue.CompareTo(numberValue2) < 0) ||
                    (currentValue.CompareTo(numberValue2) > 0 && currentValue.CompareTo(numberValue1) < 0))
                    return true;
            }
        }
        else
            throw new Exception();

        return false;
    }

    /// <summary>
    /// Only string operands are compared: as turns any non-string property or RightValue1 into null
    /// instead of converting it. Case sensitivity comes from the expression and is passed to both
    /// the wildcard matcher and Regex as IgnoreCase, together with Singleline. Equal and NotEqual
    /// go through string.Compare, which treats two nulls as equal. Two non-string operands
    /// therefore count as Equal, and a non-string against a string counts as NotEqual.
    /// </summary>
    private static bool EvaluateText(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;

        String valueString = null;
        // A null property fails every text operator, including the negated ones.
        if (generalizedValue == null)
            return false;

        valueString = generalizedValue as String;

        String valueString1 = null;
        object generalizedValueString1 = expression.RightValue1;
        if (generalizedValueString1 == null)
            return false;
        valueString1 = generalizedValueString1 as String;

        // Contains, BeginsWith and EndsWith become wildcard patterns by adding * around, after or
        // before RightValue1. For example, BeginsWith "news" becomes the pattern news*.
        if (expression.ComparisonOperator == ComparisonOperator.Contains)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, "*" + valueString1 + "*", (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None)));
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.NotContains)
        {
            // A negated operator inverts the match only when both operands are strings. If either
            // one is not, the negated operator returns false just like its positive form, so such
            // a value satisfies neither.
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, "*" + valueString1 + "*", (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None))) == false;
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.Equal)
            return string.Compare(valueString, valueString1, !expression.CaseSensitive) == 0;
        else if (expression.ComparisonOperator == ComparisonOperator.NotEqual)
            return string.Compare(valueString, valueString1, !expression.CaseSensitive) != 0;
        else if (expression.ComparisonOperator == ComparisonOperator.MatchesWildcard)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None)));
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.NotMatchesWildcard)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None))) == false;
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.MatchesRegEx)
        {
            // RightValue1 is used as a regular expression searched anywhere in the value, not
            // anchored to its ends. A pattern that Regex cannot parse makes IsMatch throw instead
            // of returning false.
            if (valueString != null && valueString1 != null)
                return Regex.IsMatch(valueString, valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None)));
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.NotMatchesRegEx)
        {
            if (valueString != null && valueString1 != null)
                return Regex.IsMatch(valueString, valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None))) == false;
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.BeginsWith)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, valueString1 + "*", (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None)));
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.NotBeginsWith)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, valueString1 + "*", (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None))) == false;
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.EndsWith)
        {
            // EndsWith places * in front, so EndsWith "pdf" becomes the pattern *pdf.
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, "*" + valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None)));
            return false;
        }
        else if (expression.ComparisonOperator == ComparisonOperator.NotEndsWith)
        {
            if (valueString != null && valueString1 != null)
                return WildcardMatcher.IsWildcardMatchWithOptions(valueString, "*" + valueString1, (RegexOptions.Singleline | (expression.CaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None))) == false;
            return false;
        }
        else
            return false;
    }

    /// <summary>
    /// Judges the length of the property's text numerically. A fresh Expression gets the length as
    /// its LeftValue and the operator and both bounds as strings, and is then handed to
    /// EvaluateNumber. For example, the text "Home" with Greater and "3" becomes the comparison 4
    /// &gt; 3, which matches.
    /// </summary>
    private static bool EvaluateTextLength(object propertyValue, Expression expression)
    {
        object generalizedValue = (object)propertyValue;

        if (generalizedValue == null)
            return false;
        String value = null;
        // A non-string value is measured by its ToString text, so a bool true counts as 4
        // characters.
        if (generalizedValue is string)
            value = (string)generalizedValue;
        else
            value = generalizedValue.ToString();

        if (value == null)
            return false;

        object generalizedValueString1 = expression.RightValue1;
        if (generalizedValueString1 == null)
            return false;

        String leftValue = null;
        if (generalizedValueString1 is string)
            leftValue = (string)generalizedValueString1;
        else
            leftValue = generalizedValueString1.ToString();

        if (leftValue == null)
            return false;

        // RightValue2 stays empty for single-bound operators, because EvaluateNumber reads it only
        // for the Between operators.
        String rightValue = String.Empty;
        if (expression.ComparisonOperator == ComparisonOperator.BetweenInc || expression.ComparisonOperator == ComparisonOperator.BetweenNonInc)
        {
            object generalizedValueString2 = expression.RightValue2;
            if (generalizedValueString2 == null)
                return false;
            if (generalizedValueString2 is string)
                rightValue = (string)generalizedValueString2;
            else
                rightValue = generalizedValueString2.ToString();

            if (rightValue == null)
                return false;
        }

        Expression textLengthExpression = new Expression();
        textLengthExpression.CaseSensitive = expression.CaseSensitive;
        textLengthExpression.ComparisonOperator = expression.ComparisonOperator;
        // The length goes in as text because EvaluateNumber parses its property side from text in
        // any case.
        textLengthExpression.LeftValue = Convert.ToString(value.Length);
        textLengthExpression.RightValue1 = leftValue.ToString();
        textLengthExpression.RightValue2 = rightValue.ToString();
        textLengthExpression.RightValueKind = expression.RightValueKind;

        // LeftValue is passed as the property value. RightValueKind is copied over, but
        // EvaluateNumber does not read it.
        return EvaluateNumber(textLengthExpression.LeftValue, textLengthExpression);
    }
}
