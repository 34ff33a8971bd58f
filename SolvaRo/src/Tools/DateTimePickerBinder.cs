/*
 * Binds a DateTimePicker to a DateTime or DateTime? property of a model, chosen by a lambda whose
 * body must be a plain member access. The nullable constructor shows the picker's check box and
 * maps an unchecked box to null; the other hides the box and writes the picker's Value. init loads
 * the model value into the control before subscribing to ValueChanged, and each change writes back
 * by reflection and then calls ChangeMade with the property name. When the model raises Changed,
 * an optional Enabler sets Enabled.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using IxneRex.Model;

namespace SolvaRo.Tools
{
	internal class DateTimePickerBinder<TModel> : IxneRex.View.IBeldevexBinder
	{
		private System.Reflection.PropertyInfo m_oModelProperty;
		private TModel m_oModel;
		private DateTimePicker m_oControl;
		private Func<object, bool> m_oEnabler;
		private bool m_bNullable = false;

		public DateTimePickerBinder(DateTimePicker oControl, TModel oModel, System.Linq.Expressions.Expression<Func<TModel, DateTime?>> oExpression)
		{
			if (oModel == null)
			{
				throw new ArgumentException();
			}

			string sPropertyName = "";

			if (oExpression == null)
			{
				throw new ArgumentException();
			}

			if (oExpression is LambdaExpression)
			{
				LambdaExpression oLambda = oExpression;
				// No conversion is unwrapped here; a body that is not a member access leaves this
				// null and the next line throws NullReferenceException.
				MemberExpression oMemberExpression = oLambda.Body as MemberExpression;

				sPropertyName = oMemberExpression.Member.Name;
			}
			else
			{
				throw new ArgumentException();
			}

			// The property is looked up on the model's runtime type, which can be a subtype of
			// TModel.
			m_oModelProperty = oModel.GetType().GetProperty(sPropertyName);

			m_oModel = oModel;
			m_oControl = oControl;
			m_bNullable = true;
			init();
		}
		public Func<object, bool> Enabler
		{
			set
			{
				m_oEnabler = value;
				// Applies the Enabler immediately so the control state matches the current model.
				model_Changed(null, null);
			}
		}
		public DateTimePickerBinder(DateTimePicker oControl, TModel oModel, System.Linq.Expressions.Expression<Func<TModel, DateTime>> oExpression)
		{
			if (oModel == null)
			{
				throw new ArgumentException();
			}

			string sPropertyName = "";

			if (oExpression == null)
			{
				throw new ArgumentException();
			}

			if (oExpression is LambdaExpression)
			{
				LambdaExpression oLambda = oExpression;
				MemberExpression oMemberExpression = oLambda.Body as MemberExpression;

				sPropertyName = oMemberExpression.Member.Name;
			}
			else
			{
				throw new ArgumentException();
			}

			m_oModelProperty = oModel.GetType().GetProperty(sPropertyName);

			m_oModel = oModel;
			m_oControl = oControl;
			m_bNullable = false;
			init();
		}

		public void Unbind()
		{
			m_oControl.ValueChanged -= new EventHandler(control_ValueChanged);
			if (m_oModel is IChangeNotification)
			{
				(m_oModel as IChangeNotification).Changed -= new EventHandler(model_Changed);
			}
		}
		private void init()
		{
			if (m_bNullable)
			{
				m_oControl.ShowCheckBox = true;
				// A null DateTime? boxes to null, so dValue is empty and the check box starts
				// cleared; the picker then keeps its own current Value.
				DateTime? dValue = m_oModelProperty.GetValue(m_oModel) as DateTime?;
				m_oControl.Checked = dValue.HasValue;
				if (dValue.HasValue)
				{
					m_oControl.Value = dValue.Value;
				}
			}
			else
			{
				m_oControl.ShowCheckBox = false;
				m_oControl.Checked = true;
				// The cast expects a non-nullable DateTime; a null here would throw.
				m_oControl.Value = (DateTime)m_oModelProperty.GetValue(m_oModel);
			}
			// Subscribing only now keeps the Value and Checked assignments above from writing
			// straight back into the model.
			m_oControl.ValueChanged += new EventHandler(control_ValueChanged);
			if (m_oModel is IChangeNotification)
			{
				(m_oModel as IChangeNotification).Changed += new EventHandler(model_Changed);
			}
		}

		private void model_Changed(object sender, EventArgs e)
		{
			if (m_oEnabler != null)
			{
				m_oControl.Enabled = m_oEnabler.Invoke(m_oModel);
			}

		}
		private void control_ValueChanged(object sender, EventArgs e)
		{
			if (m_bNullable)
			{
				// Example: with the box cleared the property becomes null even though the picker
				// still shows a date.
				if (!m_oControl.Checked)
				{
					m_oModelProperty.SetValue(m_oModel, null);
				}
				else
				{
					m_oModelProperty.SetValue(m_oModel, m_oControl.Value);
				}
			}
			else
			{
				m_oModelProperty.SetValue(m_oModel, m_oControl.Value);
			}

			if (m_oModel is IChangeNotification)
			{

				(m_oModel as IChangeNotification).ChangeMade(m_oModelProperty.Name);
			}
		}
	}
}
