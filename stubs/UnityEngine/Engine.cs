// A plain stand-in for the Unity engine: the scene, the frame loop and the screen, as the host drives them.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;

namespace UnityEngine
{
    public static class Engine
    {
        //シーンにあるゲームオブジェクト
        public static List<GameObject> scene = new List<GameObject>();

        //新しいシーンにする
        public static void Reset()
        {
            scene.Clear();
            Input.keyDown = KeyCode.None;
            Input.mouseDown = false;
            Application.quitCalled = false;
        }

        //次のフレームで画面上の点を左クリックする
        public static void Click(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.mouseDown = true;
        }

        //次のフレームでキーを押す
        public static void Press(KeyCode key)
        {
            Input.keyDown = key;
        }

        //有効なMonoBehaviourのStartを一度だけ呼び、そのあとUpdateを呼ぶ
        public static void Frame()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in scene.ToArray())
            {
                foreach (Component component in go.components)
                {
                    if (go.activeSelf && component is MonoBehaviour behaviour)
                    {
                        live.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                Call(behaviour, "Update");
            }
            Input.keyDown = KeyCode.None;
            Input.mouseDown = false;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        //カメラから見た画面を文字で描く。有効なスプライトをそのピクセルに一文字で、空きは'.'、そのあとテキスト
        public static List<string> Draw(Func<SpriteRenderer, char> glyph)
        {
            Camera camera = Camera.main;
            char[][] pixels = new char[camera.pixelHeight][];
            int a;
            for (a = 0; a < camera.pixelHeight; a++)
            {
                pixels[a] = new string('.', camera.pixelWidth).ToCharArray();
            }
            foreach (GameObject go in scene)
            {
                SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
                if (go.activeSelf && sprite != null)
                {
                    int x = (int)Math.Floor((go.transform.position.x - camera.transform.position.x) / camera.unitsPerPixel + camera.pixelWidth / 2f);
                    int y = (int)Math.Floor((go.transform.position.y - camera.transform.position.y) / camera.unitsPerPixel + camera.pixelHeight / 2f);
                    if (x >= 0 && x < camera.pixelWidth && y >= 0 && y < camera.pixelHeight)
                    {
                        pixels[camera.pixelHeight - 1 - y][x] = glyph(sprite);
                    }
                }
            }
            List<string> lines = new List<string>();
            foreach (char[] row in pixels)
            {
                lines.Add(new string(row));
            }
            foreach (GameObject go in scene)
            {
                TextMeshProUGUI text = go.GetComponent<TextMeshProUGUI>();
                if (go.activeSelf && text != null)
                {
                    lines.Add(text.text);
                }
            }
            return lines;
        }
    }
}
