/*
 * Callback contract for a form hosting a list selection dialog: it supplies the strings and
 * current choice, then receives one or several selections.
 */
using System.Collections.Generic;

namespace IxneRex.View
{
    public interface IListSelectionDialogParentForm
    {

        List<string> ListOfStringsToDisplay { get; }

        string CurrentlyChosenString { get; }

        void SetValueFromListSelectionDialog(string selectedString);

        void SetValuesFromListMultiSelectionDialog(List<string> selectedString);
    }
}
