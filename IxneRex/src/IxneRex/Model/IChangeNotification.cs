/*
 * Lets a model announce a changed property by name through its Changed event.
 */
using System;

namespace IxneRex.Model
{
    public interface IChangeNotification
    {
        void ChangeMade(String strPropertyName);
        
        event EventHandler Changed;
    }
}
