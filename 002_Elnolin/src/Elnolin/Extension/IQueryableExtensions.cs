/*
 * Filters a query to rows whose selected member equals any of the given values, building the
 * predicate as an expression tree that the query provider translates. Lists of up to 100 values
 * become a chain of equality tests joined with Or. Each test reads its value through a captured
 * variable. Larger lists become a single Contains call on the materialised list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Elnolin.Extension
{
    public static class IQueryableExtensions
    {
        public static IQueryable<TEntity> WhereIn<TEntity, TValue>(this IQueryable<TEntity> query, Expression<Func<TEntity, TValue>> fieldSelector, IEnumerable<TValue> values)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }

            if (fieldSelector == null)
            {
                throw new ArgumentNullException("fieldSelector");
            }

            // Only a member access such as x => x.Id or the parameter itself is accepted, so a
            // selector wrapped in a conversion such as x => (object)x.Id is rejected here.
            if (!(fieldSelector.Body is MemberExpression) && !(fieldSelector.Body is ParameterExpression))
            {
                throw new ArgumentException("Property expression must be of the form 'x => x.PropertyName'", "fieldSelector");
            }

            if (values == null)
            {
                // Null gets the same message as an empty sequence, not an ArgumentNullException.
                throw new InvalidOperationException("\"values\" cannot be empty");
            }

            // The values are enumerated only once, so the count and the values used below come
            // from the same snapshot.
            IList<TValue> valueList = values.ToList();
            if (valueList.Count == 0)
            {
                throw new InvalidOperationException("\"values\" cannot be empty");
            }

            Expression<Func<TEntity, bool>> condition;
            if (valueList.Count <= 100)
            {
                condition = PredicateExtensions.Begin<TEntity>(true);

                for (int i = 0; i < valueList.Count; i++)
                {
                    var value = valueList[i];
                    // CreateEquals exression
                    Expression<Func<TValue>> closure = () => value;
                    Expression right = closure.Body;
                    // The selector's own body and parameter are reused, so every equality refers
                    // to the same entity parameter as the final lambda.
                    Expression<Func<TEntity, bool>> expression = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(fieldSelector.Body, right), new[]
                    {
                        fieldSelector.Parameters[0]
                    });

                    condition = condition.Or(expression);
                }
            }
            else
            {
                // Create Contains expression on the value list
                var keysExpression = Expression.Constant(valueList, valueList.GetType());
                // ToList produced a List<TValue>, so this looks up that type's own Contains
                // method.
                var method = valueList.GetType().GetTypeInfo().GetDeclaredMethod("Contains");
                var containsMethodExp = Expression.Call(keysExpression, method, fieldSelector.Body);

                // With 150 ids, for example, this yields x => list.Contains(x.Id), with the list
                // embedded as a constant.
                condition = Expression.Lambda<Func<TEntity, bool>>(containsMethodExp, fieldSelector.Parameters[0]);
            }

            return query.Where(condition);
        }
    }
}
