// The templates that GameController clones into its pools, as the editor would hold them: a root
// that carries MoveIt, and a child "<Kind>Collider" that carries the kind's script and a trigger
// collider. The templates are parked out of play, each kind in its own column.
using System;
using UnityEngine;

/// <summary>
/// Builds each kind's template at a fresh parking x and stores it in the matching GameController
/// clone field; every kind except the cow pie goes through Template.
/// </summary>
public static class Templates
{
    /// <summary>
    /// The next free parking column; Build resets it so repeated builds park the templates at the
    /// same x values.
    /// </summary>
    static int column;

    /// <summary>
    /// Example: Platform is column 0 at x = 60, Spring is at 64, and TRex, the thirteenth kind, is
    /// column 12 at x = 108; column is post-incremented so the next call moves on.
    /// </summary>
    static Transform Template<T>(string kind, Transform GC, Transform player, PlayerScript playerScript, Vector3 size, out T script) where T : MonoBehaviour
    {
        GameObject root = new GameObject(kind);
        root.transform.position = new Vector3(60 + 4 * column++, 0, 0);
        root.AddComponent<MoveIt>().myTransform = root.transform;
        // The script and the trigger live on the child, not the root; myTransform points the
        // script at the root, so moving the root carries the collider along.
        GameObject collider = new GameObject(kind + "Collider");
        collider.transform.SetParent(root.transform, false);
        BoxCollider box = collider.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
        script = collider.AddComponent<T>();
        // Every kind names these the same way.
        Type t = typeof(T);
        // Every kind's script must declare public myTransform, thePlayer and playerScript fields,
        // or GetField returns null and SetValue throws; GC alone is optional and is set only when
        // the kind declares it.
        t.GetField("myTransform").SetValue(script, root.transform);
        t.GetField("thePlayer").SetValue(script, player);
        t.GetField("playerScript").SetValue(script, playerScript);
        if (t.GetField("GC") != null) t.GetField("GC").SetValue(script, GC);
        return root.transform;
    }

    public static void Build(GameController gc, Transform GC, Transform player, PlayerScript playerScript)
    {
        column = 0;
        // Sizes in world units: platforms 1.1 by 0.5, pickups 0.6 square, hazards 0.9 square.
        Vector3 platform = new Vector3(1.1f, 0.5f, 1), item = new Vector3(0.6f, 0.6f, 1), hazard = new Vector3(0.9f, 0.9f, 1);

        PlatformScript platformScript;
        gc.PlatformTransformClone = Template("Platform", GC, player, playerScript, platform, out platformScript);
        // Only PlatformScript is given the root's MoveIt. The script sits on the child, so the
        // MoveIt is looked up on the returned root.
        platformScript.MoveItScript = gc.PlatformTransformClone.GetComponent<MoveIt>();

        SpringScript spring; gc.SpringTransformClone = Template("Spring", GC, player, playerScript, item, out spring);
        PogoStickScript pogo; gc.PogoStickTransformClone = Template("PogoStick", GC, player, playerScript, item, out pogo);
        WingsScript wings; gc.WingsTransformClone = Template("Wings", GC, player, playerScript, item, out wings);
        HelicopterScript heli; gc.HelicopterTransformClone = Template("Helicopter", GC, player, playerScript, item, out heli);
        HaystackScript haystack; gc.HaystackTransformClone = Template("Haystack", GC, player, playerScript, item, out haystack);
        HorseCostumeScript horse; gc.HorseCostumeTransformClone = Template("HorseCostume", GC, player, playerScript, item, out horse);
        GrinderScript grinder; gc.GrinderTransformClone = Template("Grinder", GC, player, playerScript, hazard, out grinder);
        TornadoScript tornado; gc.TornadoTransformClone = Template("Tornado", GC, player, playerScript, hazard, out tornado);
        ElectricFenceScript fence; gc.ElectricFenceTransformClone = Template("ElectricFence", GC, player, playerScript, hazard, out fence);
        GrillScript grill; gc.GrillTransformClone = Template("Grill", GC, player, playerScript, hazard, out grill);
        ButcherScript butcher; gc.ButcherTransformClone = Template("Butcher", GC, player, playerScript, hazard, out butcher);
        TRexScript trex; gc.TRexTransformClone = Template("TRex", GC, player, playerScript, hazard, out trex);

        // Springs, wings and tornadoes have no image field: their art is on the prefab itself.
        foreach (Transform plain in new[] { gc.SpringTransformClone, gc.WingsTransformClone, gc.TornadoTransformClone }) Placeholders.Art(plain.name + "Image", plain);

        MeatFactoryScript factory;
        // Built as column 13, at x = 112.
        gc.MeatFactoryTransformClone = Template("MeatFactory", GC, player, playerScript, new Vector3(1.2f, 1.2f, 1), out factory);
        GameObject carcass = new GameObject("Carcass");
        // The carcass is a child of the factory root, 0.5 above it, with a MoveIt of its own
        // separate from the factory's; the factory script gets both MoveIts.
        carcass.transform.SetParent(gc.MeatFactoryTransformClone, false);
        carcass.transform.localPosition = new Vector3(0, 0.5f, 0);
        carcass.AddComponent<MoveIt>().myTransform = carcass.transform;
        factory.CarcassTransform = carcass.transform;
        factory.MoveItScriptCarcass = carcass.GetComponent<MoveIt>();
        factory.MoveItScriptFactory = gc.MeatFactoryTransformClone.GetComponent<MoveIt>();
        GameObject carcassImage = new GameObject("CarcassImage");
        carcassImage.transform.SetParent(carcass.transform, false);
        // The carcass image gets a bare Renderer here rather than placeholder art.
        carcassImage.AddComponent<Renderer>();
        factory.CarcassImage = carcassImage.transform;

        // The cow pie: its clones are named "CowPieMissile(Clone)", which the hazards look for.
        GameObject shot = new GameObject("CowPieMissile");
        shot.transform.position = new Vector3(60 + 4 * column++, 0, 0);
        ShotScript shotScript = shot.AddComponent<ShotScript>();
        shotScript.myTransform = shot.transform;
        shotScript.shotObject = shot;
        Rigidbody shotBody = shot.AddComponent<Rigidbody>();
        // The kinematic body lets the shot's trigger raise events with the hazards' trigger
        // colliders, which have no rigidbody of their own, while physics never moves the shot.
        shotBody.isKinematic = true;
        BoxCollider shotBox = shot.AddComponent<BoxCollider>();
        shotBox.isTrigger = true;
        shotBox.size = new Vector3(0.3f, 0.3f, 1);
        gc.CowPieShot = shot.transform;
    }
}
