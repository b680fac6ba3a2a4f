using System.Collections; using System.Collections.Generic; using UnityEngine; public enum GhostTypes { BLUE, ORANGE, PINK, RED }
