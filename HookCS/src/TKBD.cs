using System.Drawing;
using System.Collections.Generic;
using HookSys;

namespace HookCS {
    public class TKBD {
        /// <summary>
        /// Starts as an empty list, so points can be added without a null check.
        /// </summary>
        public List<Point> JumpPoint = new List<Point>();
    }
}
