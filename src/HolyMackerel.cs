/*
 * When any other friendly minion loses div, the minion queues itself for an after-trigger that
 * sets its own div to true.
 */
namespace BobsBuddy
{
    public class HolyMackerel : Minion
    {
        public const string CardId = "BGS_068";
        public override void FriendlyMinionLostDiv(Minion lost)
        {
            base.FriendlyMinionLostDiv(lost);
            if (lost != this)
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
