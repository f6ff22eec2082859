// The host's part: the scene that the Unity editor would hold, built in code, and the typed input.
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Builds the game's scene in code, then turns one typed line into input and frames, and reads the
/// screen back as text. Build wires a GameContoller to its helper components, the two shared
/// materials and several template objects, and adds only the camera, controller, parent and text
/// objects to Engine.scene. Play turns a square name or "esc" into a click or key press and then
/// runs four frames. Screen asks Engine.Draw for the rows and marks each sprite by its tag and
/// material.
/// </summary>
public static class GameScene
{
    //マスの幅(ワールド)
    const float moving = 1.08f;

    //エディタのシーンと同じものを組み立て、GameContollerを返す
    public static GameContoller Build()
    {
        Engine.Reset();
        Material whitecolor = new Material { name = "whitecolor" };
        Material blackcolor = new Material { name = "blackcolor" };

        GameObject camera = SceneObject("Main Camera");
        // Camera.main returns only a camera on an active object tagged MainCamera.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        Camera view = camera.AddComponent<Camera>();
        // With a height of 8 pixels, unitsPerPixel is 2 * 4.32 / 8 = 1.08, so one screen pixel is
        // exactly one square wide.
        view.orthographicSize = 4 * moving;
        view.pixelWidth = 8;
        view.pixelHeight = 8;

        GameObject game = SceneObject("GameContoller");
        GameContoller controller = game.AddComponent<GameContoller>();
        // ban, tatami, the stones and the position template are made with plain new GameObject and
        // never added to Engine.scene, so Raycast and Camera.main skip them until Instantiate adds
        // a copy.
        controller.ban = new GameObject("ban");
        controller.tatami = new GameObject("tatami");
        controller.White = Stone("White", whitecolor);
        controller.Black = Stone("Black", blackcolor);
        controller.whitecolor = whitecolor;
        controller.blackcolor = blackcolor;
        controller.KomaParent = SceneObject("KomaParent");
        controller.Finish = SceneObject("Finish").AddComponent<TextMeshProUGUI>();

        controller.komacreate = game.AddComponent<KomaCreate>();
        controller.putkoma = game.AddComponent<PutKoma>();
        controller.materialchange = game.AddComponent<MateriaChange>();
        // These are the same Material instances given to the controller, and Screen tells white
        // from black by reference, so they must not be replaced with copies.
        controller.materialchange.White = whitecolor;
        controller.materialchange.Black = blackcolor;
        controller.setposition = game.AddComponent<SetPosition>();
        controller.setposition.PositionPrefab = new GameObject("position");
        // Instantiate copies the tag, so every cloned square keeps "position", which Screen draws
        // as '*'.
        controller.setposition.PositionPrefab.tag = "position";
        // The box is one square wide, so Raycast accepts points up to 0.54 from a clone's centre
        // on each axis.
        controller.setposition.PositionPrefab.AddComponent<BoxCollider2D>().size = new Vector2(moving, moving);
        controller.setposition.PositionPrefab.AddComponent<SpriteRenderer>();
        controller.setposition.PositionParent = SceneObject("PositionParent");
        controller.putcheck = game.AddComponent<PutCheck>();
        controller.positionactive = game.AddComponent<PositionActive>();
        controller.turnkoma = game.AddComponent<TurnKoma>();
        controller.writeposition = game.AddComponent<WritePosition>();
        controller.finishcheck = game.AddComponent<FinishCheck>();
        controller.scoredisplay = game.AddComponent<ScoreDisplay>();
        // The score display writes into the same Finish text component that the controller holds.
        controller.scoredisplay.finish = controller.Finish;
        controller.scoredisplay.whiteScore = SceneObject("whiteScore").AddComponent<TextMeshProUGUI>();
        controller.scoredisplay.blackScore = SceneObject("blackScore").AddComponent<TextMeshProUGUI>();
        return controller;
    }

    static GameObject SceneObject(string name)
    {
        GameObject go = new GameObject(name);
        Engine.scene.Add(go);
        return go;
    }

    static GameObject Stone(string name, Material color)
    {
        GameObject stone = new GameObject(name);
        stone.AddComponent<SpriteRenderer>().material = color;
        return stone;
    }

    //一行の入力を受けてフレームを進める。"d3"のようなマスはその中心の左クリック、"esc"はEscapeキー
    public static void Play(string line)
    {
        // For example, " D3 " becomes "d3".
        line = line.Trim().ToLowerInvariant();
        if (line == "esc")
        {
            Engine.Press(KeyCode.Escape);
        }
        else if (line.Length == 2 && line[0] >= 'a' && line[0] <= 'h' && line[1] >= '1' && line[1] <= '8')
        {
            // For "d3", x = 3 + 0.5 = 3.5 and y = 5 + 0.5 = 5.5; row 1 gets the largest y, 7.5,
            // and row 8 gets 0.5, each at the centre of its pixel.
            Engine.Click(new Vector3(line[0] - 'a' + 0.5f, '8' - line[1] + 0.5f, 0));
        }
        //パスには二フレームかかる
        int a;
        // A line that is neither "esc" nor a square still runs the four frames, with no input.
        for (a = 0; a < 4; a++)
        {
            Engine.Frame();
        }
    }

    //画面:白石W、黒石B、置けるマス*、空き.、そのあとテキスト
    public static List<string> Screen(GameContoller game)
    {
        // Any sprite that is not tagged position and whose material is not the very object in
        // game.whitecolor is drawn as 'B'.
        return Engine.Draw(sprite => sprite.CompareTag("position") ? '*' : sprite.material == game.whitecolor ? 'W' : 'B');
    }
}
