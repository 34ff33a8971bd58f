/*
 * SendInterviews takes the models plus a mutable List an implementation can add to, and returns a
 * bool; ReciveInterviews returns an int.
 */
using System.Collections.Generic;
using TelvaRia.Interfaces;

namespace IxneRex.Services
{
    public interface IEmpatiaWebservice
    {
        bool SendInterviews(IEnumerable<IWywiadMainModel> listModels, List<IWywiadMainModel> sendWithSuccess);
        int ReciveInterviews();
    }
}
