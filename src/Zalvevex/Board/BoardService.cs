using UnityEngine;

namespace Zalvevex.Board
{
    /// <summary>
    /// Tiles are one unit apart.
    /// </summary>
    public class BoardService
    {
        public Vector3 GetAdjentTilePosition(Vector3 position, Vector3 direction) => position + direction;
    }
}
