using System;
using System.Linq.Expressions;
using System.Reflection;

namespace SolvaRo.Tools
{
	internal class BinderHelper
	{
		/// <summary>
		/// Takes a lambda such as m =&gt; m.Name and returns the matching property of TModel; a
		/// body that is not a plain member access throws NullReferenceException. A value-type
		/// property arrives wrapped in a conversion to object, which is unwrapped first.
		/// </summary>
		public static PropertyInfo GetProperty<TModel>(Expression<Func<TModel, object>> oExpression)
		{
			string sPropertyName = "";

			if (oExpression == null)
			{
				throw new ArgumentException();
			}

			if (oExpression is LambdaExpression)
			{
				LambdaExpression oLambda = oExpression;
				MemberExpression oMemberExpression = ((oLambda.Body as UnaryExpression)?.Operand ?? oLambda.Body) as MemberExpression;

				sPropertyName = oMemberExpression.Member.Name;
			}
			else
			{
				throw new ArgumentException();
			}
			// Returns null if TModel has no public property of that name.
			return typeof(TModel).GetProperty(sPropertyName);
		}
	}
}
