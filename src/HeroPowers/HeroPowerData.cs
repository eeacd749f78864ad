namespace BobsBuddy.HeroPowers
{
    /// <summary>
    /// What the caller hands in with a hero power beside its card id. No hero power here reads
    /// anything of it yet.
    /// </summary>
    public class HeroPowerData
    {
    }
}
