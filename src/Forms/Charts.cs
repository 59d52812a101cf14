using BELRINIX.Misc;

namespace BELRINIX.Forms {
    /// <summary>
    /// Charts window (skeleton, to be completed).
    /// </summary>
    public class Charts : AnalyseParent {
        public void loadPaths() { }
    }
}
