/*
 * Gives Sovereign its own quantum counter with the same four methods as Federation. Federation's
 * versions are non-virtual, so these hide them, and a Federation-typed reference reaches a
 * separate counter.
 */
namespace OBNERIX {
    public class Sovereign : Federation {
        private int g_Quantums = 0;
    
        public void AddQuantums(int quantums) {
            g_Quantums += quantums;
        }
        public int GetQuantums() {
            return g_Quantums;
        }
        public void SetQuantums(int quantums) {
            g_Quantums = quantums;
        }
        public void SubtractQuantums(int quantums) {
            g_Quantums -= quantums;
            if (g_Quantums < 0) {
                g_Quantums = 0;
            }
        }
    }
}
