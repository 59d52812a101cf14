using System.Windows.Forms;

namespace BELRINIX.Forms {
    /// <summary>
    /// Aim control (skeleton, to be completed).
    /// </summary>
    public class Coordinates : UserControl {
        public void showAim(bool show) { }
        public void setValues() { }
        public void setVal(int minLight, int maxLight, int r2) { }
        public void progVal(int light, double r2) { }
        public void enableLaser(bool enable) { }
        public void turnOffLaser() { }
        public void autoAimCheck() { }
        public void deleteOld() { }
        public void pauseCBoxControl() { }
    }
}
