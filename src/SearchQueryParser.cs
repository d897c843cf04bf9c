using System;
using System.Collections.Generic;

public sealed class SearchQueryParser
    {
        private List<SearchField> fields;
        private bool ignoreCase;

        public SearchQueryParser()
        {
            this.fields = new List<SearchField>();
        }

        public SearchQueryParser(List<SearchField> fields)
        {
            this.fields = fields;
        }

        public List<SearchField> GetFields()
        {
            return this.fields;
        }

        public void SetFields(List<SearchField> fields)
        {
            this.fields = fields;
        }

        public bool GetIgnoreCase()
        {
            return this.ignoreCase;
        }

        public void SetIgnoreCase(bool ignoreCase)
        {
            this.ignoreCase = ignoreCase;
        }

        public List<FilterRule> ParseQuery(string query)
        {
            string text = query.Trim();
            List<FilterRule> list = new List<FilterRule>();
            if (string.IsNullOrEmpty(text))
            {
                return list;
            }
            CombineMode? pendingMode = null;
            while (!string.IsNullOrEmpty(text))
            {
                FilterRule item = null;
                string fieldName = string.Empty;
                bool isFieldSelector = false;
                bool hasField = false;
                bool isNegated = false;
                bool hasTilde = false;
                bool hasAt = false;
                bool hasPrefix = false;
                string term = string.Empty;
                bool isDoubleQuoted = false;
                bool isSingleQuoted = false;
                bool hasTerm = false;
                CombineMode? combineMode = null;
                if (pendingMode != null)
                {
                    combineMode = pendingMode;
                    pendingMode = null;
                }
                if (!(hasField = this.TryParseFieldSelector(ref text, out fieldName, out isFieldSelector)) || isFieldSelector)
                {
                    hasPrefix = this.ParsePrefixes(ref text, out isNegated, out hasTilde, out hasAt);
                    hasTerm = this.ParseTerm(ref text, out term, out isDoubleQuoted, out isSingleQuoted);
                }
                if (!hasField && hasTerm)
                {
                    if (this.IsCombineKeyword(term))
                    {
                        CombineMode? mode;
                        if (this.TryParseCombineMode(term, out mode))
                        {
                            pendingMode = mode.Value;
                        }
                    }
                    else
                    {
                        item = new FilterRule(null, term);
                    }
                }
                else if (hasField && this.IsTextField(fieldName))
                {
                    item = new FilterRule(fieldName, term);
                }
                else if (hasField && this.IsNumberField(fieldName))
                {
                    ComparisonOperator2? numberOperator;
                    float? number;
                    if (this.TryParseNumberComparison(term, out numberOperator, out number))
                    {
                        item = new FilterRule(fieldName, numberOperator.Value, number.Value);
                    }
                }
                else
                {
                    ComparisonOperator2? dateOperator;
                    TimestampSettings timestamp;
                    if (hasField && this.IsDateField(fieldName) && this.TryParseDateComparison(term, out dateOperator, out timestamp))
                    {
                        item = new FilterRule(fieldName, dateOperator.Value, timestamp);
                    }
                }
                if (item != null)
                {
                    item.SetOperator(combineMode);
                    if (hasPrefix)
                    {
                        item.SetIsNegated(isNegated);
                        item.SetIsReadOnly(hasTilde);
                        item.SetIsHidden(hasAt);
                    }
                    if (hasTerm)
                    {
                        item.SetValue(term);
                        item.SetIsRequired(isDoubleQuoted);
                        item.SetIsCaseSensitive(isSingleQuoted);
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        private bool TryParseFieldSelector(ref string text, out string fieldName, out bool hasValue)
        {
            fieldName = null;
            hasValue = false;
            if (text.StartsWith("/"))
            {
                int num = text.IndexOfAny(new char[]
                {
                    ':',
                    ' '
                });
                string separator = string.Empty;
                if (num < 0)
                {
                    num = text.Length;
                }
                else
                {
                    separator = text.Substring(num, 1);
                }
                string candidate = text.Substring(1, num - 1);
                if (string.IsNullOrEmpty(candidate))
                {
                    text = text.Substring(num + separator.Length);
                    fieldName = null;
                    hasValue = false;
                    return false;
                }
                if (separator == ":")
                {
                    hasValue = true;
                }
                else
                {
                    hasValue = false;
                }
                text = text.Substring(num + separator.Length);
                fieldName = candidate;
                return true;
            }
            else
            {
                int colonIndex = text.IndexOf(':');
                if (colonIndex <= 0)
                {
                    fieldName = null;
                    hasValue = false;
                    return false;
                }
                string candidate = text.Substring(0, colonIndex);
                if (!string.IsNullOrEmpty(candidate) && this.IsField(candidate))
                {
                    text = text.Substring(colonIndex + 1).Trim();
                    fieldName = candidate;
                    hasValue = true;
                    return true;
                }
                fieldName = null;
                hasValue = false;
                return false;
            }
        }

        private bool ParsePrefixes(ref string text, out bool isNegated, out bool hasTilde, out bool hasAt)
        {
            bool result = false;
            isNegated = false;
            hasTilde = false;
            hasAt = false;
            while (!string.IsNullOrEmpty(text))
            {
                string prefix = text.Substring(0, 1);
                if (string.Compare(prefix, "+", true) == 0)
                {
                    isNegated = false;
                    result = true;
                }
                else if (string.Compare(prefix, "-", true) == 0)
                {
                    isNegated = true;
                    result = true;
                }
                else if (string.Compare(prefix, "~", true) == 0)
                {
                    hasTilde = true;
                    result = true;
                }
                else
                {
                    if (string.Compare(prefix, "@", true) != 0)
                    {
                        break;
                    }
                    hasAt = true;
                    result = true;
                }
                text = text.Substring(1).Trim();
            }
            return result;
        }

        private bool ParseTerm(ref string text, out string term, out bool isDoubleQuoted, out bool isSingleQuoted)
        {
            term = null;
            isDoubleQuoted = false;
            isSingleQuoted = false;
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            string first = text.Substring(0, 1);
            char[] anyOf;
            if (string.Compare(first, "\"", true) == 0)
            {
                anyOf = new char[]
                {
                    '"'
                };
                isDoubleQuoted = true;
                text = text.Substring(1).Trim();
            }
            else if (string.Compare(first, "'", true) == 0)
            {
                anyOf = new char[]
                {
                    '\''
                };
                isSingleQuoted = true;
                text = text.Substring(1).Trim();
            }
            else
            {
                anyOf = new char[]
                {
                    '"',
                    ' '
                };
            }
            int num = text.IndexOfAny(anyOf);
            int length;
            if (num < 0)
            {
                length = text.Length;
                term = text.Substring(0, length);
                text = string.Empty;
            }
            else
            {
                length = num;
                term = text.Substring(0, length);
                if (isDoubleQuoted || isSingleQuoted)
                {
                    text = text.Substring(length + 1).Trim();
                }
                else
                {
                    text = text.Substring(length).Trim();
                }
            }
            return !string.IsNullOrEmpty(term);
        }

        private bool IsField(string name)
        {
            foreach (SearchField field in this.fields)
            {
                if (string.Compare(field.GetName(), name, this.ignoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsTextField(string name)
        {
            foreach (SearchField field in this.fields)
            {
                if (string.Compare(field.GetName(), name, this.ignoreCase) == 0)
                {
                    return field.GetKind() == FieldKind.String;
                }
            }
            return false;
        }

        private bool IsNumberField(string name)
        {
            foreach (SearchField field in this.fields)
            {
                if (string.Compare(field.GetName(), name, this.ignoreCase) == 0)
                {
                    return field.GetKind() == FieldKind.Numeric;
                }
            }
            return false;
        }

        private bool IsDateField(string name)
        {
            foreach (SearchField field in this.fields)
            {
                if (string.Compare(field.GetName(), name, this.ignoreCase) == 0)
                {
                    return field.GetKind() == FieldKind.Date;
                }
            }
            return false;
        }

        private bool IsCombineKeyword(string word)
        {
            return string.Compare(word, "and", true) == 0 || string.Compare(word, "or", true) == 0 || string.Compare(word, "xor", true) == 0;
        }

        private bool TryParseDateComparison(string text, out ComparisonOperator2? comparison, out TimestampSettings timestamp)
        {
            comparison = null;
            timestamp = null;
            DateTime value;
            if (DateTime.TryParse(text, out value))
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Is);
                timestamp = new TimestampSettings();
                timestamp.SetTimestamp(new DateTime?(value));
                return true;
            }
            string[] array = text.Split(new string[]
            {
                " "
            }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length != 2)
            {
                return false;
            }
            if (string.Compare(array[0], "<", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.LessThan);
            }
            else if (string.Compare(array[0], "<=", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.LessThanOrEqual);
            }
            else if (string.Compare(array[0], "==", true) == 0 || string.Compare(array[0], "=", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Is);
            }
            else if (string.Compare(array[0], "!=", true) == 0 || string.Compare(array[0], "<>", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Not);
            }
            else if (string.Compare(array[0], ">", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.GreaterThan);
            }
            else
            {
                if (string.Compare(array[0], ">=", true) != 0)
                {
                    return false;
                }
                comparison = new ComparisonOperator2?(ComparisonOperator2.GreaterThanOrEqual);
            }
            if (!DateTime.TryParse(array[1], out value))
            {
                return false;
            }
            timestamp = new TimestampSettings();
            timestamp.SetTimestamp(new DateTime?(value));
            return true;
        }

        private bool TryParseNumberComparison(string text, out ComparisonOperator2? comparison, out float? number)
        {
            comparison = null;
            number = null;
            float value;
            if (float.TryParse(text, out value))
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Is);
                number = new float?(value);
                return true;
            }
            string[] array = text.Split(new string[]
            {
                " "
            }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length != 2)
            {
                return false;
            }
            if (string.Compare(array[0], "<", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.LessThan);
            }
            else if (string.Compare(array[0], "<=", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.LessThanOrEqual);
            }
            else if (string.Compare(array[0], "==", true) == 0 || string.Compare(array[0], "=", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Is);
            }
            else if (string.Compare(array[0], "!=", true) == 0 || string.Compare(array[0], "<>", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.Not);
            }
            else if (string.Compare(array[0], ">", true) == 0)
            {
                comparison = new ComparisonOperator2?(ComparisonOperator2.GreaterThan);
            }
            else
            {
                if (string.Compare(array[0], ">=", true) != 0)
                {
                    return false;
                }
                comparison = new ComparisonOperator2?(ComparisonOperator2.GreaterThanOrEqual);
            }
            if (!float.TryParse(array[1], out value))
            {
                return false;
            }
            number = new float?(value);
            return true;
        }

        private bool TryParseCombineMode(string word, out CombineMode? mode)
        {
            mode = null;
            if (string.Compare(word, "and", true) == 0)
            {
                mode = new CombineMode?(CombineMode.And);
                return true;
            }
            if (string.Compare(word, "or", true) == 0)
            {
                mode = new CombineMode?(CombineMode.Or);
                return true;
            }
            if (string.Compare(word, "xor", true) == 0)
            {
                mode = new CombineMode?(CombineMode.Xor);
                return true;
            }
            return false;
        }
    }
