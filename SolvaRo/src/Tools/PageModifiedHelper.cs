/*
 * Walks the control tree depth first and attaches one change handler to each input control, so a
 * page learns of any edit through one call.
 */
using System;
using System.Windows.Forms;

namespace SolvaRo.Tools
{
    /// <summary>
    /// Subscribes one handler to the edit events of every input control below a root control.
    /// </summary>
    public static class PageModifiedHelper
    {
        public static void Hook(Control oRoot, EventHandler oHandler)
        {
            foreach (Control oControl in oRoot.Controls)
            {
                switch (oControl)
                {
                    case TextBox oTextBox: oTextBox.TextChanged += oHandler; break;
                    case DateTimePicker oPicker: oPicker.ValueChanged += oHandler; break;
                    case ComboBox oComboBox: oComboBox.SelectedIndexChanged += oHandler; break;
                    // ItemCheck uses its own delegate type, so a lambda adapts it; it fires before
                    // the item's check state changes.
                    case CheckedListBox oListBox: oListBox.ItemCheck += (sender, e) => oHandler(sender, e); break;
                    case RadioButton oRadioButton: oRadioButton.CheckedChanged += oHandler; break;
                    case CheckBox oCheckBox: oCheckBox.CheckedChanged += oHandler; break;
                    // Labels, panels and any other unlisted control are searched for children;
                    // matched input controls are not.
                    default: Hook(oControl, oHandler); break;
                }
            }
        }
    }
}
