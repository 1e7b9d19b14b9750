// The Tools scene: the two tool components that no game screen uses, a cleaning tool over two dirt
// spots and an unscrewing tool over two screws.
using UnityEngine;
using static Build;

public static partial class Scenes
{
    static void Tools()
    {
        Build.Camera();
        var clean = Obj("cleanTool", null, -4f, -3f).Sprite().Box3D(1, 1);
        clean.Slide(0, -5);
        var cd = clean.Add<CleanToolBackDrag>();
        cd.toolButton = Obj("cleanToolButton", clean);
        cd.toolCollider = Obj("cleanToolHead", clean, 0, 0, false).Box3D(0.4f, 0.4f, true);
        cd.toolCollider.Add<CleaningDirtInfo>().dirtType = 1;
        cd.toolCollider.Add<CleanToolBackCollide>().toolDrag = clean;
        cd.tic = Label("tick", null, "done").gameObject;
        cd.tic.SetActive(false);
        cd.dirts = new GameObject[2];
        cd.dirtArrows = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            var dirt = Obj("dirt" + (i + 1), null, -6f + 3f * i, 1f).Box3D(1, 1, true);
            dirt.Add<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            var info = dirt.Add<CleaningDirtInfo>();
            info.dirtType = 1;
            info.dust = 0;
            info.arrow = cd.dirtArrows[i] = Hint("dirt" + (i + 1) + "Arrow", dirt);
            cd.dirts[i] = dirt;
        }
        cd.progressBar = ProgressBar("cleanProgress", null, -4f, 4.5f);
        cd.particalStars = Stars("cleanStars", null);

        var unscrew = Obj("unscrewTool", null, 5f, -3f).Sprite().Box3D(1, 1);
        var sd = unscrew.Add<ScrewBackToolDrag>();
        sd.toolButton = Obj("unscrewToolButton", unscrew);
        sd.toolCollider = Obj("unscrewToolHead", unscrew, 0, 0, false).Box3D(0.4f, 0.4f, true);
        sd.toolCollider.Add<ScrewBackToolCollide>().toolDrag = unscrew;
        sd.screws = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            var screw = Obj("screw" + (i + 1), null, 3.5f + 3f * i, 1f).Sprite().Box3D(0.8f, 0.8f, true);
            screw.tag = "screw";
            screw.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 150));
            screw.Add<ScrewInfo>();
            sd.screws[i] = screw;
        }
        sd.particalStars = Stars("unscrewStars", null);
    }
}
