/*
 * A request that offers a body stream and a way to get its response.
 */
using System.IO;

namespace IxneRex.ConnectionLayer
{
    public interface IRequest
    {
        Stream GetRequestStream();

        IResponce GetResponse();
    }
}
