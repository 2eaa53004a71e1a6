/*
 * Builds predicate expression trees step by step. Begin yields a lambda whose body is a constant,
 * and And/Or join two lambdas into one with an AndAlso or OrElse body. Each lambda has its own
 * parameter node, so SubstituteParameterVisitor rewrites the right body to use the left lambda's
 * parameter, giving a single-parameter result.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Elnolin.Extension
{
    public static class PredicateExtensions
    {
        public static Expression<Func<T, bool>> Begin<T>(bool value = false)
        {
            ParameterExpression parameter = Expression.Parameter(typeof(T), "x");
            if (value)
            {
                return Expression.Lambda<Func<T, bool>>(Expression.Constant(true, typeof(bool)), parameter);
            }
            else
            {
                return Expression.Lambda<Func<T, bool>>(Expression.Constant(false, typeof(bool)),
                    parameter);
            }
        }


        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left,
            Expression<Func<T, bool>> right)
        {
            return CombineLambdas(left, right, ExpressionType.AndAlso);
        }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left,
            Expression<Func<T, bool>> right)
        {
            return CombineLambdas(left, right, ExpressionType.OrElse);
        }


        private static Expression<Func<T, bool>> CombineLambdas<T>(this Expression<Func<T, bool>> left,
            Expression<Func<T, bool>> right, ExpressionType expressionType)
        {
            // A constant left body, such as Begin's, is dropped and right is returned as is for
            // both And and Or. Trace: Begin<T>().And(a) returns a, then a.Or(b) returns a OrElse b
            // on a's parameter. Only the left side is checked; a constant right body stays in the
            // result.
            if (IsExpressionBodyConstant(left))
            {
                return right;
            }

            ParameterExpression parameter = left.Parameters[0];
            var substituteParameterVisitor = new SubstituteParameterVisitor();
            // Keyed by right's own parameter node, so only that exact node is swapped for the left
            // parameter.
            substituteParameterVisitor.SubExpressions[right.Parameters[0]] = parameter;
            // AndAlso and OrElse keep short-circuit evaluation, so the right operand is skipped
            // when the left decides the result.
            Expression body = Expression.MakeBinary(expressionType, left.Body,
                substituteParameterVisitor.Visit(right.Body));

            return Expression.Lambda<Func<T, bool>>(body, parameter);
        }

        private static bool IsExpressionBodyConstant<T>(Expression<Func<T, bool>> left)
            => left.Body.NodeType == ExpressionType.Constant;


        internal class SubstituteParameterVisitor : ExpressionVisitor
        {
            public SubstituteParameterVisitor()
            {
                SubExpressions = new Dictionary<Expression, Expression>();
            }
            public Dictionary<Expression, Expression> SubExpressions { get; set; }

            /// <summary>
            /// Parameter nodes not in the map are returned unchanged, for example those of lambdas
            /// nested inside the right body.
            /// </summary>
            protected override Expression VisitParameter(ParameterExpression node)
            {
                Expression newValue;
                if (!this.SubExpressions.TryGetValue(node, out newValue))
                {
                    return node;
                }
                return newValue;
            }
        }
    }
}
