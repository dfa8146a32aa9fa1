/*
 * Holds one grid cell: its coordinates, whether it blocks, an optional link to another node with
 * the link's kind, and the costs and parent pointer set while searching a path.
 */
namespace TelriLin.UnityComponents
{
    public class LIBNavNode
    {
        public int x { get; set; }
        public int y { get; set; }
        public bool isWall { get; set; }
        public LIBNavNode teleportLink { get; set; }
        public TeleportLinkType teleportLinkType { get; set; }

        public LIBNavNode parent { get; set; }
        public int gCost { get; set; }
        public int hCost { get; set; }
        /// <summary>
        /// Recomputed on every read: gCost 14 and hCost 20 give 34.
        /// </summary>
        public int fCost { get { return gCost + hCost; } }

        public enum TeleportLinkType
        {
            Teleport,
            Ladder,
            Stair,
        }
    }
}
