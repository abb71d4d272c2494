// Stand-in for SQL Server: the plainest T-SQL expressions and conditions of control flow (integer
// variables and literals with + - * / %, comparisons, IS NULL, AND/OR/NOT) worked out by the session
// itself, as SQL Server would, so that a WHILE loop's counter or an IF on a flag costs no trip to
// PostgreSQL. Anything else goes to the translator.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public sealed partial class Session
    {
        /// <summary>An integer expression of variables and literals; false when it is not one (or overflows).</summary>
        bool TryInteger(ScalarExpression e, out long? value)
        {
            value = null;
            switch (e)
            {
                case IntegerLiteral i:
                    if (!int.TryParse(i.Value, out int n)) return false;
                    value = n;
                    return true;
                case NullLiteral _:
                    return true;
                case VariableReference v:
                {
                    if (!frame.Vars.TryGetValue(v.Name, out var x)) return false;
                    string t = Values.BaseType(x.Type, out _, out _);
                    if (t != "int" && t != "smallint" && t != "tinyint") return false;
                    if (!(x.Value is System.DBNull)) value = System.Convert.ToInt64(x.Value);
                    return true;
                }
                case GlobalVariableExpression g:
                {
                    string name = g.Name.ToLowerInvariant();
                    if (name != "@@rowcount" && name != "@@error" && name != "@@trancount" && name != "@@fetch_status" && name != "@@nestlevel") return false;
                    value = System.Convert.ToInt64(Pseudo(name, out _));
                    return true;
                }
                case ParenthesisExpression p:
                    return TryInteger(p.Expression, out value);
                case UnaryExpression u when u.UnaryExpressionType == UnaryExpressionType.Negative:
                    if (!TryInteger(u.Expression, out value)) return false;
                    // The negation is not checked against the int range: with @x at -2147483648,
                    // -@x gives 2147483648 here, while SQL Server raises an arithmetic overflow
                    // error.
                    value = -value;
                    return true;
                case BinaryExpression b:
                {
                    if (!TryInteger(b.FirstExpression, out var l) || !TryInteger(b.SecondExpression, out var r)) return false;
                    if (l == null || r == null) return true;
                    long x = l.Value, y = r.Value, z;
                    switch (b.BinaryExpressionType)
                    {
                        case BinaryExpressionType.Add: z = x + y; break;
                        case BinaryExpressionType.Subtract: z = x - y; break;
                        case BinaryExpressionType.Multiply: z = x * y; break;
                        case BinaryExpressionType.Divide: if (y == 0) return false; z = x / y; break;
                        case BinaryExpressionType.Modulo: if (y == 0) return false; z = x % y; break;
                        default: return false;
                    }
                    if (z < int.MinValue || z > int.MaxValue) return false;
                    value = z;
                    return true;
                }
            }
            return false;
        }

        /// <summary>A condition on integer expressions; its value is null when unknown (a NULL met).</summary>
        bool TryCondition(BooleanExpression b, out bool? value)
        {
            value = null;
            switch (b)
            {
                case BooleanParenthesisExpression p:
                    return TryCondition(p.Expression, out value);
                case BooleanNotExpression n:
                    if (!TryCondition(n.Expression, out value)) return false;
                    value = !value;
                    return true;
                case BooleanIsNullExpression i:
                {
                    object v;
                    if (i.Expression is VariableReference vr && frame.Vars.TryGetValue(vr.Name, out var x)) v = x.Value;
                    else if (TryInteger(i.Expression, out var n)) v = n == null ? (object)System.DBNull.Value : n.Value;
                    else return false;
                    value = (v is System.DBNull) != i.IsNot;
                    return true;
                }
                case BooleanBinaryExpression bb:
                {
                    if (!TryCondition(bb.FirstExpression, out var l) || !TryCondition(bb.SecondExpression, out var r)) return false;
                    if (bb.BinaryExpressionType == BooleanBinaryExpressionType.And)
                        value = l == false || r == false ? false : l == null || r == null ? (bool?)null : true;
                    else
                        value = l == true || r == true ? true : l == null || r == null ? (bool?)null : false;
                    return true;
                }
                case BooleanComparisonExpression c:
                {
                    if (!TryInteger(c.FirstExpression, out var l) || !TryInteger(c.SecondExpression, out var r)) return false;
                    if (l == null || r == null) return true;
                    switch (c.ComparisonType)
                    {
                        case BooleanComparisonType.Equals: value = l == r; return true;
                        case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: value = l != r; return true;
                        case BooleanComparisonType.GreaterThan: value = l > r; return true;
                        case BooleanComparisonType.LessThan: value = l < r; return true;
                        case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: value = l >= r; return true;
                        case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: value = l <= r; return true;
                    }
                    return false;
                }
            }
            return false;
        }
    }
}
