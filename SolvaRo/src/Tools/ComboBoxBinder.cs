using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using IxneRex.View;

namespace SolvaRo.Tools
{
    /// <summary>
    /// Fills a drop-down list from a fixed list, preselects the item whose key is stored and writes
    /// the chosen item's key back to the model property.
    /// </summary>
    internal class ComboBoxBinder<TModel> : BinderBase<ComboBox, TModel>, IBeldevexBinder
    {
        public ComboBoxBinder(ComboBox oControl, IEnumerable<ListBoxElement> colItems, TModel oModel,
            Expression<Func<TModel, object>> oExpression)
            : base(oControl, oModel, oExpression)
        {
            Control.DropDownStyle = ComboBoxStyle.DropDownList;
            Control.Items.AddRange(colItems.ToArray());
            // Selection is set before the handler is attached, so preselecting never writes back.
            Control.SelectedItem = colItems.FirstOrDefault(oItem => oItem.Key == ModelValue as string);
            Control.SelectedValueChanged += new EventHandler(control_SelectedValueChanged);
        }

        public void Unbind()
        {
            Control.SelectedValueChanged -= control_SelectedValueChanged;
            unbind();
        }

        private void control_SelectedValueChanged(object sender, EventArgs e)
        {
            ModelValue = (Control.SelectedItem as ListBoxElement)?.Key;
        }
    }
}
