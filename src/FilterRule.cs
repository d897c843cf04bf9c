/*
 * Plain data holder for one filter rule. Each private field has a matching getter and setter, with
 * no checks. The three value constructors set the kind and then only the fields that kind uses:
 * name and value for String, name, value type and operand for Date, and name, value type and
 * tolerance for Numeric. The nullable fields stay null unless a constructor or setter assigns
 * them, and all boolean flags start false.
 */
using System;

public sealed class FilterRule {
    private FieldKind kind;

    /// <summary>
    /// Null unless SetOperator is called; no constructor assigns it.
    /// </summary>
    private Nullable<CombineMode> operatorMode;

    private string name;

    private Nullable<ComparisonOperator2> valueType;

    private string value;

    /// <summary>
    /// Used only by the Date constructor; it stays null for the other kinds.
    /// </summary>
    private TimestampSettings operand;

    private Nullable<float> tolerance;

    private bool isNegated;

    private bool isCaseSensitive;

    private bool isRequired;

    private bool isHidden;

    private bool isReadOnly;

    /// <summary>
    /// Leaves kind at default(FieldKind) and every other field unset, so callers must fill in the
    /// rule through the setters.
    /// </summary>
    public FilterRule() {}

    public FilterRule(string name, string value) {
        SetKind(FieldKind.String);
        this.name = name;
        this.value = value;
    }

    public FilterRule(string name, ComparisonOperator2 valueType, TimestampSettings operand) {
        SetKind(FieldKind.Date);
        this.name = name;
        this.valueType = valueType;
        this.operand = operand;
    }

    /// <summary>
    /// The float is wrapped as a non-null Nullable&lt;float&gt;, so GetTolerance returns a value
    /// only for rules built this way or set later.
    /// </summary>
    public FilterRule(string name, ComparisonOperator2 valueType, float tolerance) {
        SetKind(FieldKind.Numeric);
        this.name = name;
        this.valueType = valueType;
        this.tolerance = tolerance;
    }

    public FieldKind GetKind() {
        return kind;
    }

    /// <summary>
    /// Changing the kind does not clear fields used by the previous kind, so stale values stay
    /// readable.
    /// </summary>
    public void SetKind(FieldKind kind) {
        this.kind = kind;
    }

    public Nullable<CombineMode> GetOperator() {
        return operatorMode;
    }

    public void SetOperator(Nullable<CombineMode> operatorMode) {
        this.operatorMode = operatorMode;
    }

    public string GetName() {
        return name;
    }

    public void SetName(string name) {
        this.name = name;
    }

    public Nullable<ComparisonOperator2> GetValueType() {
        return valueType;
    }

    public void SetValueType(Nullable<ComparisonOperator2> valueType) {
        this.valueType = valueType;
    }

    public string GetValue() {
        return value;
    }

    public void SetValue(string value) {
        this.value = value;
    }

    public TimestampSettings GetOperand() {
        return operand;
    }

    public void SetOperand(TimestampSettings operand) {
        this.operand = operand;
    }

    public Nullable<float> GetTolerance() {
        return tolerance;
    }

    public void SetTolerance(Nullable<float> tolerance) {
        this.tolerance = tolerance;
    }

    public bool GetIsNegated() {
        return isNegated;
    }

    public void SetIsNegated(bool isNegated) {
        this.isNegated = isNegated;
    }

    public bool GetIsCaseSensitive() {
        return isCaseSensitive;
    }

    public void SetIsCaseSensitive(bool isCaseSensitive) {
        this.isCaseSensitive = isCaseSensitive;
    }

    public bool GetIsRequired() {
        return isRequired;
    }

    public void SetIsRequired(bool isRequired) {
        this.isRequired = isRequired;
    }

    public bool GetIsHidden() {
        return isHidden;
    }

    public void SetIsHidden(bool isHidden) {
        this.isHidden = isHidden;
    }

    public bool GetIsReadOnly() {
        return isReadOnly;
    }

    public void SetIsReadOnly(bool isReadOnly) {
        this.isReadOnly = isReadOnly;
    }
}
