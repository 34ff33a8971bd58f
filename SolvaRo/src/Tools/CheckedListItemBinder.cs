/*
 * Keeps a CheckedListBox and a collection of WartoscListy values in step: an item is checked when
 * the collection holds a value whose Wartosc equals the item's ListBoxElement Key. init sets the
 * initial check marks and only then subscribes to ItemCheck, because SetItemChecked raises
 * ItemCheck and would otherwise add values during setup. Each later check adds a value and each
 * uncheck removes the first match; items that are not ListBoxElement are ignored.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using IxneRex.Model;
using IxneRex.Models.Interview.Helpers;

namespace SolvaRo.Tools
{
	internal class CheckedListItemBinder : IxneRex.View.IBeldevexBinder
	{
		private ICollection<WartoscListy> m_oListValues;
		private CheckedListBox m_oControl;
		private Func<object, bool> m_oEnabler;

		public CheckedListItemBinder(CheckedListBox oControl, List<WartoscListy> oModel)
		{
			m_oControl = oControl;
			m_oListValues = oModel;

			init();
		}

		public void Unbind()
		{
			m_oControl.ItemCheck -= new ItemCheckEventHandler(control_ItemCheck);
		}

		private void init()
		{
			for (int i = 0; i < m_oControl.Items.Count; i++)
			{
				ListBoxElement oItem = m_oControl.Items[i] as ListBoxElement;
				if (oItem == null)
				{
					continue;
				}
				// Example: an item with Key "02" is checked when any value has Wartosc equal to
				// "02", otherwise it is cleared.
				WartoscListy oListValue = m_oListValues.Where(oValue => oValue.Wartosc.Equals(oItem.Key)).FirstOrDefault();

				m_oControl.SetItemChecked(i, oListValue != null);
			}
			m_oControl.ItemCheck += new ItemCheckEventHandler(control_ItemCheck);

			if (m_oListValues is IChangeNotification)
			{
				(m_oListValues as IChangeNotification).Changed += new EventHandler(model_Changed);
			}

		}

		public Func<object, bool> Enabler
		{
			set
			{
				m_oEnabler = value;
				model_Changed(null, null);
			}
		}

		private void model_Changed(object sender, EventArgs e)
		{
			if (m_oEnabler != null)
			{
				// The Enabler receives the whole collection, not a single model object.
				m_oControl.Enabled = m_oEnabler.Invoke(m_oListValues);
			}
		}

		private void control_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the item's state changes, so the new state is read from
			// e.NewValue.
			ListBoxElement oItem = m_oControl.Items[e.Index] as ListBoxElement;
			if (oItem == null)
			{
				return;
			}
			if (e.NewValue == CheckState.Checked)
			{
				m_oListValues.Add(new WartoscListy(oItem.Key));
			}
			else
			{
				WartoscListy oListValue = m_oListValues.Where(oValue => oValue.Wartosc.Equals(oItem.Key)).FirstOrDefault();
				// Unchecking an item with no matching value returns before the change notification
				// and the refresh.
				if (oListValue == null)
				{
					return;
				}
				m_oListValues.Remove(oListValue);
			}
			// The collection reports the change with "?" as the name, since no single property is
			// involved.
			if (m_oListValues is IChangeNotification)
			{
				(m_oListValues as IChangeNotification).ChangeMade("?");
			}
			m_oControl.Refresh();
		}

		private string getPropertyName(Expression oExpression)
		{
			if (oExpression == null)
			{
				throw new ArgumentException();
			}

			if (oExpression is MemberExpression)
			{
				var oMemberExpression = oExpression as MemberExpression;
				return oMemberExpression.Member.Name;
			}

			throw new ArgumentException();
		}
	}
}
