/*
 * Base for binders that link one Windows Forms control to one property of a model, reached by
 * reflection. Subclasses read and write the property through ModelValue; a write logs a debug
 * line, sets the property, then calls changeMade, which runs the onModelChanged hook and, when the
 * model implements IChangeNotification, reports the property name. When the model raises Changed,
 * an optional Enabler decides whether the control is enabled.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using IxneRex.Model;
using EvsaliaModel.Tools;

namespace SolvaRo.Tools
{
	internal class BinderBase<TControl, TModel> where TControl : Control
	{
		private PropertyInfo m_oModelProperty;
		private TModel m_oModel;
		private Func<object, bool> m_oEnabler;
		private TControl m_oControl;
		public BinderBase(TControl oControl, TModel oModel, PropertyInfo oModelProperty)
		{
			m_oModel = oModel;
			m_oModelProperty = oModelProperty;
			m_oControl = oControl;
			init();
		}

		/// <summary>
		/// Resolves the property from a lambda such as m =&gt; m.Name through BinderHelper, then
		/// defers to the PropertyInfo constructor.
		/// </summary>
		public BinderBase(TControl oControl, TModel oModel, System.Linq.Expressions.Expression<Func<TModel, object>> oExpression)
			: this(oControl, oModel, BinderHelper.GetProperty(oExpression))
		{

		}

		public Func<object, bool> Enabler
		{
			set
			{
				m_oEnabler = value;
				// Runs the check at once so Enabled matches the model without waiting for the next
				// Changed event.
				model_Changed(null, null);
			}
		}

		protected TControl Control
		{
			get
			{
				return m_oControl;
			}
		}

		protected object ModelValue
		{
			get
			{
				return m_oModelProperty.GetValue(m_oModel);
			}
			set
			{
				Notifier.Instance?.LogDebug($"{GetType().Name}.ModelValue for control '{Control.Name}': setting value '{value}' for property '{ModelProperty.Name}'.");

				m_oModelProperty.SetValue(m_oModel, value);
				changeMade();
			}
		}

		protected PropertyInfo ModelProperty
		{
			get
			{
				return m_oModelProperty;
			}
		}

		protected TModel Model
		{
			get
			{
				return m_oModel;
			}
		}

		protected void changeMade()
		{
			// The subclass hook runs before the model is notified.
			onModelChanged();
			if (m_oModel is IChangeNotification)
			{

				(m_oModel as IChangeNotification).ChangeMade(m_oModelProperty.Name);
			}
		}
		protected virtual void onModelChanged()
		{

		}
		private void init()
		{
			if (m_oModel is IChangeNotification)
			{
				(m_oModel as IChangeNotification).Changed += new EventHandler(model_Changed);
			}
		}

		/// <summary>
		/// Detaches the Enabler's handler from the model, for the subclasses' Unbind.
		/// </summary>
		protected void unbind()
		{
			// A new delegate for the same method and instance compares equal, so this removes the
			// handler attached in init.
			if (m_oModel is IChangeNotification)
			{
				(m_oModel as IChangeNotification).Changed -= new EventHandler(model_Changed);
			}
		}

		private void model_Changed(object sender, EventArgs e)
		{
			if (m_oEnabler != null)
			{
				m_oControl.Enabled = m_oEnabler.Invoke(m_oModel);
			}
		}
	}
}
