using UnityEngine;

public static partial class Scenes
{
    static GameObject MainMotorAttachScreen(GameplayController gc, GameObject root) => root;
}
