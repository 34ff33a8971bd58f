using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Forms;
using IxneRex.Model;
using IxneRex.View;

namespace SolvaRo.Tools
{
    /// <summary>
    /// Shows a String or Double model property in a TextBox and writes every edit back; a Double
    /// is parsed with the current culture, and an empty or unparsable text writes 0.
    /// </summary>
    internal class TextBoxBinder<TModel> : BinderBase<TextBox, TModel>, IBeldevexBinder
    {
        public TextBoxBinder(TextBox oControl, TModel oModel, Expression<Func<TModel, object>> oExpression)
            : base(oControl, oModel, oExpression)
        {
            // The text is set before the handler is attached, so loading never writes back.
            Control.Text = Convert.ToString(ModelValue);
            Control.TextChanged += new EventHandler(control_TextChanged);
            if (oModel is IChangeNotification)
            {
                (oModel as IChangeNotification).Changed += new EventHandler(model_Changed);
            }
        }

        private bool m_bEditing;

        public void Unbind()
        {
            Control.TextChanged -= control_TextChanged;
            if (Model is IChangeNotification)
            {
                (Model as IChangeNotification).Changed -= model_Changed;
            }
            unbind();
        }

        /// <summary>
        /// Shows a value the model took from elsewhere, such as the respondent's name copied to
        /// household member 0; the binder's own edits are left as typed.
        /// </summary>
        private void model_Changed(object sender, EventArgs e)
        {
            if (!m_bEditing && ModelProperty.Name.Equals(sender))
            {
                Control.Text = Convert.ToString(ModelValue);
            }
        }

        private void control_TextChanged(object sender, EventArgs e)
        {
            m_bEditing = true;
            if (ModelProperty.PropertyType == typeof(Double))
            {
                Double dValue;
                Double.TryParse(Control.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
                ModelValue = dValue;
            }
            else
            {
                ModelValue = Control.Text;
            }
            m_bEditing = false;
        }
    }
}
