// A plain stand-in for the Unity engine: input, the application and the log.
namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        internal static KeyCode keyDown;
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDown;
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 is tracked, so other buttons always give false, where Unity also
            // reports the right and middle buttons.
            return button == 0 && mouseDown;
        }
    }

    public static class Application
    {
        static string path;

        //Quitが呼ばれたか
        public static bool quitCalled;

        //設定がなければプログラムを実行しているフォルダ
        public static string dataPath
        {
            get { return path ?? System.IO.Directory.GetCurrentDirectory(); }
            set { path = value; }
        }

        public static void Quit()
        {
            quitCalled = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
