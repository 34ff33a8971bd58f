/*
 * A disposable response that exposes its body as a stream.
 */
using System;
using System.IO;

namespace IxneRex.ConnectionLayer
{
    public interface IResponce : IDisposable
    {
        Stream GetResponseStream();
    }
}
