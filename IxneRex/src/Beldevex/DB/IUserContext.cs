/*
 * Exposes the logged-in user and whether that user is an administrator.
 */
using System;
using IxneRex.Context;
using IxneRex.Model;
using TelvaRia.Interfaces;

namespace Beldevex.DB
{
    public interface IUserContext
    {
        IUser LoggedUser { get; }

        Boolean IsAdministrator { get; }

    }
}
