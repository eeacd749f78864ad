namespace BobsBuddy.Simulation
{
    /// <summary>
    /// What every hook interface extends: a hook belongs to an entity of one side.
    /// </summary>
    public interface IEntity
    {
    }
}
