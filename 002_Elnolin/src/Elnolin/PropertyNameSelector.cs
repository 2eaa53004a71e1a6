/*
 * Turns a lambda over TModel into dotted property paths. The constructor registers one reader per
 * supported expression node type. GetPropertiesInternal walks from the lambda body down towards
 * the parameter, asking the matching reader at each step for a name segment and the next node to
 * visit. Readers for object creation and for the bare parameter instead return a finished list of
 * names. Each name comes from a DataMemberAttribute when one is found, and from the member name
 * otherwise. GetPropertyName is the single-path form of GetPropertyNames and requires exactly one
 * resulting path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Elnolin.Extension;

namespace Elnolin
{
    public class PropertyNameSelector<TModel>
    {
        /// <summary>
        /// Joins path segments; the parameterless constructor uses ".", so i =&gt; i.One.Two yields
        /// "One.Two".
        /// </summary>
        private readonly string _separator;

        public PropertyNameSelector() : this(".")
        {
        }

        public PropertyNameSelector(string separator)
        {
            _separator = separator;
            // Keyed by the public expression node types. None of the six derives from another, so
            // at most one entry matches any node, and registration order does not matter.
            _readFieldActions = new Dictionary<TypeInfo, Func<Expression, ExpressionReadResult>>();
            _readFieldActions[typeof (MemberExpression).GetTypeInfo()] = ReadSubFieldFromMemberExpression;
            _readFieldActions[typeof (UnaryExpression).GetTypeInfo()] = ReadSubFieldFromUnaryExpression;
            _readFieldActions[typeof (ParameterExpression).GetTypeInfo()] = ReadSubFieldFromParameterExpression;
            _readFieldActions[typeof (MethodCallExpression).GetTypeInfo()] = ReadSubFieldFromMethodCallExpression;
            _readFieldActions[typeof (MemberInitExpression).GetTypeInfo()] = ReadSubFieldFromMemberInitExpression;
            _readFieldActions[typeof (NewExpression).GetTypeInfo()] = ReadSubFieldFromNewExpression;
        }

        /// <summary>
        ///     Reads property names from an expression (e.g. (i) => new { i.One, i.Two.Three }).
        /// </summary>
        /// <typeparam name="TPropertySelection">
        ///     The type that is returned by the selector
        ///     expression.
        /// </typeparam>
        /// <param name="selectionExpression"> The properties selector expression. </param>
        /// <returns> A list of properties with '.' seperate for each subproperty. </returns>
        public List<string> GetPropertyNames<TPropertySelection>(Expression<Func<TModel, TPropertySelection>> selectionExpression)
        {
            return GetPropertiesInternal(selectionExpression.Body);
        }

        /// <summary>
        ///     Reads property name from an expression (e.g. (i) => i.One.Two)
        /// </summary>
        /// <typeparam name="TFieldSelection"></typeparam>
        /// <param name="selectionExpression"></param>
        /// <returns></returns>
        public string GetPropertyName<TFieldSelection>(Expression<Func<TModel, TFieldSelection>> selectionExpression)
        {
            var result = GetPropertiesInternal(selectionExpression.Body);

            if (result.Count == 0)
            {
                throw new InvalidOperationException("Unable to find name");
            }

            // A selector such as i => new { i.One, i.Two } gives two paths and ends up here.
            if (result.Count > 1)
            {
                throw new InvalidOperationException(
                    $"Found {result.Count} names but expected only one. Names: {string.Join(", ", result)}");
            }

            return result[0];
        }

        private ExpressionReadResult ReadSubFieldFromUnaryExpression(Expression expression)
        {
            var unaryExpression = (UnaryExpression) expression;

            // A conversion such as (object)i.One adds no segment and continues with i.One; the
            // empty name is skipped by the caller.
            return new ExpressionReadResult(unaryExpression.Operand, string.Empty);
        }

        private ExpressionReadResult ReadSubFieldFromParameterExpression(Expression expression)
        {
            var parameterExpression = (ParameterExpression) expression;
            // Reached only when the lambda body is the parameter itself (i => i), because the walk
            // stops before visiting a parameter node in any other case.
            if (parameterExpression.Type != typeof (TModel))
            {
                throw new Exception();
            }

            /*
             * This means the parameter expression is refering the parameter it self.
             * (i) => i
             */

            var result = new ExpressionReadResult(null, null)
            {
                FieldNames = new List<string>()
            };
            // Lists every property declared directly on TModel; inherited properties are not
            // included. If there are none, the list is empty, and the walk returns a single empty
            // path.
            foreach (var property in typeof (TModel).GetTypeInfo().DeclaredProperties)
            {
                var member = property.GetCustomAttributeMayFromInterface<DataMemberAttribute>();
                result.FieldNames.Add(member == null ? property.Name : member.Name);
            }

            return result;
        }

        private ExpressionReadResult ReadSubFieldFromMemberExpression(Expression expression)
        {
            var memberExpression = expression as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("This should be a member expression.", "expression");
            }

            // A DataMemberAttribute name takes precedence, so a property renamed for serialization
            // is reported under its serialized name.
            var member = memberExpression.Member.GetCustomAttributeMayFromInterface<DataMemberAttribute>();

            var name = member == null ? memberExpression.Member.Name : member.Name;

            return new ExpressionReadResult(memberExpression.Expression, name);
        }

        private ExpressionReadResult ReadSubFieldFromMethodCallExpression(Expression arg)
        {
            var methodCallExpression = (MethodCallExpression) arg;
            // The method name is dropped and the walk continues on the instance, so
            // i.One.ToString() yields "One". A static call has no instance, which ends the walk.
            return new ExpressionReadResult(methodCallExpression.Object, string.Empty);
        }

        private ExpressionReadResult ReadSubFieldFromNewExpression(Expression expression)
        {
            var newExpression = (NewExpression) expression;
            ReadOnlyCollection<Expression> constructors = newExpression.Arguments;
            
            var result = new ExpressionReadResult(null, null)
            {
                FieldNames = new List<string>()
            };
            // Each constructor argument is resolved independently: new { i.One, i.Two.Three }
            // yields ["One", "Two.Three"].
            foreach (var constructor in constructors)
            {
                var subFields = GetPropertiesInternal(constructor);
                result.FieldNames.AddRange(subFields);
            }

            return result;
        }

        private ExpressionReadResult ReadSubFieldFromMemberInitExpression(Expression expression)
        {
            var memberInitExpression = (MemberInitExpression) expression;
            ReadOnlyCollection<MemberBinding> bindings = memberInitExpression.Bindings;
            var result = new ExpressionReadResult(null, null)
            {
                FieldNames = new List<string>()
            };
            foreach (var binding in bindings)
            {
                // Only plain assignments contribute names; nested member or list bindings are
                // ignored.
                var assignment = binding as MemberAssignment;
                if (assignment != null)
                {
                    var subFields = GetPropertiesInternal(assignment.Expression);
                    result.FieldNames.AddRange(subFields);
                }
            }
            return result;
        }

        private readonly Dictionary<TypeInfo, Func<Expression, ExpressionReadResult>> _readFieldActions;

        /// <summary>
        /// Builds the path right to left, inserting each segment at the front. Trace for i =&gt;
        /// i.One.Two: "Two" is read and the walk moves to i.One, then "One" is read and the walk
        /// moves to i. The next node is a parameter, so the walk stops and returns ["One.Two"].
        /// </summary>
        private List<string> GetPropertiesInternal(Expression expression)
        {
            var subFields = new List<string>();
            while (expression != null)
            {
                var expressionTypeInfo = expression.GetType().GetTypeInfo();
                // Nodes at run time can be subclasses of the public node types, hence the subclass
                // test alongside exact equality. Any other node, such as a constant, fails with
                // InvalidOperationException.
                var possibleFieldDiscoverers = _readFieldActions.Where(
                    x => expressionTypeInfo.Equals(x.Key) || expressionTypeInfo.IsSubclassOf(x.Key.AsType()));

                Func<Expression, ExpressionReadResult> fieldDiscoverer =
                    possibleFieldDiscoverers.Select(x => x.Value).FirstOrDefault();
                if (fieldDiscoverer == null)
                {
                    throw new InvalidOperationException("Expression of type: " + expression.GetType().Name +
                                                        " is not supported: " + expression);
                }

                var getFieldResult = fieldDiscoverer(expression);

                if (getFieldResult == null)
                {
                    break;
                }

                // A list result ends the walk. Segments collected above it become a prefix, so if
                // a list node sits beneath a member access, "A" and "B" under segment "X" give
                // "X.A" and "X.B".
                if (getFieldResult.FieldNames != null && getFieldResult.FieldNames.Count > 0)
                {
                    // We have reached a point in the expression tree that means we should stop.
                    return getFieldResult.FieldNames.Select(
                        x => subFields.Count == 0 ? x : string.Join(_separator, subFields) + _separator + x)
                        .ToList();
                }

                if (!string.IsNullOrEmpty(getFieldResult.FieldName))
                {
                    subFields.Insert(0, getFieldResult.FieldName);
                }
                expression = getFieldResult.SubExpression;
                // Stopping here keeps the parameter reader from running, since that reader would
                // expand the parameter into all of TModel's properties.
                if (expression is ParameterExpression)
                {
                    break;
                }
            }
            // When no segment was collected, for example with a static method call, this returns a
            // list holding one empty string.
            return new List<string>(new[] {string.Join(_separator, subFields)});
        }

        /// <summary>
        /// Carries one step of the walk: the next node to visit, the segment it contributed, and,
        /// when set and non-empty, a finished list of names that ends the walk.
        /// </summary>
        internal class ExpressionReadResult
        {
            public ExpressionReadResult(Expression subExpression, string fieldName)
            {
                SubExpression = subExpression;
                FieldName = fieldName;
            }

            public string FieldName { get; private set; }
            public Expression SubExpression { get; private set; }
            public List<string> FieldNames { get; set; }
        }
    }
}
