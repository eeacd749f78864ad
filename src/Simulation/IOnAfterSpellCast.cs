/*
 * An entity implements this to return an action that runs after a spell is cast.
 */
using System;

namespace BobsBuddy.Simulation
{
    public interface IOnAfterSpellCast : IEntity
    {
        Action OnAfterSpellCast(Minion target, bool isBloodGem);
    }
}
