/*
 * Plain holder for win, tie and loss rates, average damage and a simulation count.
 */
namespace BobsBuddy.Simulation
{
    public class Result
    {
        public double winRate;
        public double tieRate;
        public double lossRate;
        public double avDamage;
        public int simCount;

        /// <summary>
        /// Parameters run s, w, t, l, a: the count comes first, then the rates, then damage.
        /// </summary>
        public Result(int s, double w, double t, double l, double a)
        {
            simCount = s;
            winRate = w;
            tieRate = t;
            lossRate = l;
            avDamage = a;
        }
        public Result() { }
    }
}
