/*
 * Creates a request object for a given URL.
 */
using System;
using System.Windows.Forms;

namespace IxneRex.ConnectionLayer
{
    public interface IConnectionLayer
    {
        IRequest CreateRequest(String strUrl);
    }
}
