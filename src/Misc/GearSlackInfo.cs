namespace BELRINIX.Misc {
    /// <summary>
    /// Keeps, per axis, the last direction of travel, reported by the head or sent to it. Pan
    /// directions are 'R' and 'L', tilt directions 'U' and 'D', so the direction names the axis.
    /// A move counts from BELRINIXStatic.AimPan and AimTilt, so the position is not kept.
    /// </summary>
    public class GearSlackInfo {
        private char panDirection = 'R';
        private char tiltDirection = 'D';

        public void gearSlackTracking(char direction, int position) {
            if (direction == 'R' || direction == 'L') {
                panDirection = direction;
            }
            else {
                tiltDirection = direction;
            }
        }

        /// <summary>
        /// The position to command on one axis so the gear slack is taken up: when the move
        /// reverses the axis' last direction and arrives from the path's side, the slack is added
        /// in the direction of travel.
        /// </summary>
        public double slackTarget(double target, double slack, char side, bool pan) {
            double from = pan ? BELRINIXStatic.AimPan : BELRINIXStatic.AimTilt;
            char last = pan ? panDirection : tiltDirection;
            if (target == from) {
                return target;
            }
            char moving = pan ? (target > from ? 'R' : 'L') : (target > from ? 'U' : 'D');
            if (moving != last && moving == side) {
                return target + (target > from ? slack : -slack);
            }
            return target;
        }
    }
}
