// A plain stand-in for the Unity engine: a 2D box collider and the 2D ray cast.
namespace UnityEngine
{
    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public struct RaycastHit2D
    {
        public BoxCollider2D collider;

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics2D
    {
        //ゲームは画面の奥へRayを飛ばすので2Dでは向きがゼロになり、始点を含む有効なコライダーに当たる
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            // Distance is ignored and the first match in scene order wins, while Unity limits the
            // cast by distance.
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject go in Engine.scene)
            {
                BoxCollider2D box = go.GetComponent<BoxCollider2D>();
                if (go.activeSelf && box != null && direction == new Vector2(0, 0)
                    && System.Math.Abs(origin.x - go.transform.position.x) <= box.size.x / 2
                    && System.Math.Abs(origin.y - go.transform.position.y) <= box.size.y / 2)
                {
                    hit.collider = box;
                    return hit;
                }
            }
            return hit;
        }
    }
}
