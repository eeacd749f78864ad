/*
 * Queues an after-trigger when another friendly Mech is summoned, and that trigger sets div to
 * true.
 */
namespace BobsBuddy
{
    public class CobaltGuardian : Minion
    {
        public const string CardId = "GVG_062";

        public override void FriendlyMinionSummoned(Minion summoned)
        {
            // Its own summon is ignored, so it never queues itself.
            if (summoned == this) { return; }
            if (summoned.IsMech())
            {
                simulator.AddToAfterTriggerList(this);
            }
        }

        public override void AfterTriggers()
        {
            base.AfterTriggers();
            div = true;
        }
    }
}
