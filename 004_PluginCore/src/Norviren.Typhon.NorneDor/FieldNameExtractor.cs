using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Norviren.Typhon.NorneDor
{
  /// <summary>
  /// All expression calls are resolved as 
  /// property names, which might not work for all cases (for example method 
  /// calls such as .First().X etc). The purpose of this is simply that we need
  /// to refactor with the compiler helping us instead of passing around string 
  /// representations everywhere.
  /// </summary>
  public partial class FieldNameExtractor<T>
  {
    private readonly string separator;

    /// <summary>
    /// The default instantiator.
    /// </summary>
    public FieldNameExtractor(): this("."){}

    /// <summary>
    /// The secondary constructor for a FieldNameExtractor.
    /// </summary>
    /// <param name="separator">The separator specified.</param>
    public FieldNameExtractor(string separator)
    {
      this.separator = separator;
    }

    /// <summary>
    /// Retrieves a property name list for the specified expression.
    /// </summary>
    /// <param name="selectionExpression">The selection expression of the property values to return.</param>
    public List<string> GetPropertyNames<TPropertySelection>(Expression<Func<T, TPropertySelection>> selectionExpression)
    {
      return this.GetPropertiesInternal(selectionExpression.Body);
    }

    /// <summary>
    /// Retrieves a property name for the specified expression.
    /// </summary>
    /// <param name="selectionExpression">The selection expression of the property value to return.</param>
    /// <typeparam name="TFieldSelection">The type of expression to return.</typeparam>
    public string GetPropertyName<TFieldSelection>(Expression<Func<T, TFieldSelection>> selectionExpression)
    {
      var returnValues = this.GetPropertiesInternal(selectionExpression.Body);
      return string.Join(this.separator, returnValues);
    }


    private FieldReadingResult ReadSubFieldFromExpression(Expression expression)
    {
      switch (expression)
      {
        case MemberExpression _:
          return this.ReadSubFieldFromMemberExpression(expression);
        case UnaryExpression _:
          return this.ReadSubFieldFromUnaryExpression(expression);
        case ParameterExpression _:
          return this.ReadSubFieldFromParameterExpression(expression);
        case MethodCallExpression _:
          return this.ReadSubFieldFromMethodCallExpression(expression);
        case NewExpression _:
          return this.ReadSubFieldFromNewExpression(expression);
        case MemberInitExpression _:
          return this.ReadSubFieldFromMemberInitExpression(expression);
        default:
          throw new NotSupportedException(string.Format("Expression '{0}' is not supported.", expression));
      }
    }

    private FieldReadingResult ReadSubFieldFromUnaryExpression(Expression expression)
    {
      var unaryExpression = expression as UnaryExpression;
      return this.ReadSubFieldFromExpression(unaryExpression.Operand);
    }

    private FieldReadingResult ReadSubFieldFromParameterExpression(Expression expression)
    {
      var parameterExpression = expression as ParameterExpression;
      return new FieldReadingResult(parameterExpression, string.Empty);
    }

    private FieldReadingResult ReadSubFieldFromMemberExpression(Expression expression)
    {
      var body = expression as MemberExpression;

      var subExpression = body.Expression;
      return new FieldReadingResult(subExpression, body.Member.Name);
    }


    private FieldReadingResult ReadSubFieldFromMethodCallExpression(Expression arg)
    {
      var methodCallExpression = arg as MethodCallExpression;
      var firstArgument = methodCallExpression.Arguments.First();

      return new FieldReadingResult(firstArgument, methodCallExpression.Method.Name);
    }

    private FieldReadingResult ReadSubFieldFromNewExpression(Expression expression)
    {
      var newExpression = expression as NewExpression;

      var subExpression = newExpression.Arguments[0];
      return new FieldReadingResult(subExpression, string.Empty);
    }

    private FieldReadingResult ReadSubFieldFromMemberInitExpression(Expression expression)
    {
      var memberInitExpression = expression as MemberInitExpression;

      var subExpression = memberInitExpression.NewExpression.Arguments[0];
      return new FieldReadingResult(subExpression, string.Empty);
    }

    internal class FieldReadingResult
    {
      public FieldReadingResult(Expression subExpression, string fieldName)
      {
        this.FieldName = fieldName;
        this.SubExpression = subExpression;
        this.FieldNames = new List<string>();
      }

      public string FieldName { get; private set; }

      public Expression SubExpression { get; private set; }

      public List<string> FieldNames { get; set; }
    }


    private List<string> GetPropertiesInternal(Expression expression)
    {
      var returnValues = this.ReadSubFieldFromExpression(expression);

      if (!(returnValues.SubExpression is ParameterExpression))
      {
        returnValues.FieldNames = this.GetPropertiesInternal(returnValues.SubExpression);
      }

      if (!string.IsNullOrEmpty(returnValues.FieldName))
      {
        returnValues.FieldNames.Add(returnValues.FieldName);
      }

      return returnValues.FieldNames;
    }
  }
}
