namespace BELRINIX.Misc {
    /// <summary>
    /// Keeps, per axis, the last direction of travel and position reported by the head. Pan
    /// directions are 'R' and 'L', tilt directions 'U' and 'D', so the direction names the axis.
    /// </summary>
    public class GearSlackInfo {
        private char panDirection = 'R';
        private int panPosition;
        private char tiltDirection = 'D';
        private int tiltPosition;

        public void gearSlackTracking(char direction, int position) {
            if (direction == 'R' || direction == 'L') {
                panDirection = direction;
                panPosition = position;
            }
            else {
                tiltDirection = direction;
                tiltPosition = position;
            }
        }

        /// <summary>
        /// The position to command on one axis so the gear slack is taken up: when the move
        /// reverses the axis' last direction and arrives from the path's side, the slack is added
        /// in the direction of travel.
        /// </summary>
        public double slackTarget(double target, double slack, char side, bool pan) {
            double from = pan ? panPosition : tiltPosition;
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
