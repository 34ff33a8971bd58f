/*
 * Fills a ComboBox with a dictionary fetched by code from the dictionary service and keeps one
 * model property in step with the selection. The constructor picks the key to preselect. init then
 * loads the entries as ListBoxElement items, selects the match and subscribes, so each later
 * selection writes its Key back to the model. Unbind removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using IxneRex.Services;
using IxneRex.View;
using EvsaliaModel.Tools;

namespace SolvaRo.Tools
{
    class DictionaryListBinder<TModel> : BinderBase<ComboBox, TModel>, IBeldevexBinder
    {
        private string m_strDefaultValue;
        private string m_strDictonaryKod;
        private ICentralDictonaryService m_oDicService;

        public DictionaryListBinder(ComboBox oControl, List<String> oList, TModel oModel,
          Expression<Func<TModel, object>> oExpression, string strDictonaryKod, string strDefaultValue, ICentralDictonaryService oDicService)
            : base(oControl, oModel, oExpression)
        {
            if (oModel == null)
                throw new ArgumentException();
            m_strDictonaryKod = strDictonaryKod;
            m_oDicService = oDicService;

            object oValue = ModelValue;

            // A non-empty current model value takes priority over strDefaultValue; for example, a
            // model holding "B" with default "A" preselects key "B".
            if(oValue != null && !string.IsNullOrEmpty(oValue.ToString()))
                m_strDefaultValue = oValue.ToString();
            else
            m_strDefaultValue = strDefaultValue;


            // Must run last, because init reads the dictionary code, the service and the chosen
            // default set above.
            this.init();
        }


        #region IBeldevexBinder Members

        /// <summary>
        /// Detaches the change handlers; the loaded items remain in the list.
        /// </summary>
        public void Unbind()
        {
            Control.SelectedValueChanged -= control_SelectedValueChanged;
            unbind();
        }

        #endregion

        private void init()
        {
			 Notifier.Instance?.LogDebug($"DictionaryListBinder.init for control '{Control.Name}' property: '{ModelProperty.Name}' called.");
            ListBoxElement oSelected = null;
			var dictionary = m_oDicService.GetDictonary(m_strDictonaryKod);
            foreach (KeyValuePair<string, string> oData in dictionary)
            {
                ListBoxElement oTheData = new ListBoxElement(oData.Value, oData.Key);
                Control.Items.Add(oTheData);
                // Exact string comparison; if several keys match, the last one wins, and with no
                // match nothing is selected.
                if (m_strDefaultValue == oData.Key)
                {
                    oSelected = oTheData;
                }
            }
            Notifier.Instance?.LogDebug($"Loaded '{Control.Items.Count}' entries for kod '{m_strDictonaryKod}' from dictionary. Default value '{m_strDefaultValue}'.");
            // The selection is set before the handler is attached, so this preselection does not
            // write back to the model.
            this.Control.SelectedItem = oSelected;
            Control.SelectedValueChanged += new EventHandler(control_SelectedValueChanged);
        }

        private void control_SelectedValueChanged(object sender, EventArgs e)
        {
            ListBoxElement oItem = Control.SelectedItem as ListBoxElement;
            // An empty selection writes null to the model.
            ModelValue = oItem?.Key;
        }
    }
}
