// A plain stand-in for the Unity engine: sprites, materials and the orthographic camera.
namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Material material;
    }

    public class Camera : Component
    {
        public float orthographicSize;
        public int pixelWidth;
        public int pixelHeight;

        //MainCameraのタグが付いた最初の有効なカメラ
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.scene)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (go.activeSelf && camera != null && camera.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        //1ピクセルあたりのワールドの幅
        internal float unitsPerPixel { get { return 2 * orthographicSize / pixelHeight; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Ray ray = new Ray();
            ray.origin = new Vector3(transform.position.x + (position.x - pixelWidth / 2f) * unitsPerPixel,
                transform.position.y + (position.y - pixelHeight / 2f) * unitsPerPixel, transform.position.z);
            // The ray always points along +z, ignoring the camera's rotation, which Unity applies.
            ray.direction = new Vector3(0, 0, 1);
            return ray;
        }
    }
}
