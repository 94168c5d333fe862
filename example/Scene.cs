// Does the engine's part for the example and the tests: builds the objects as a scene would,
// sets their serialized fields (the private ones by reflection) and sends Awake.
using System.Reflection;
using BehaviorDesigner.Runtime;
using Undying;
using Undying.Plants;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Only private fields declared on the target's own type are found, not those of a base class.
    /// A misspelt name makes GetField return null, and the call then throws NullReferenceException.
    /// </summary>
    public static void Serialize(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// A parent puts the new object under that component's transform, so Transform.Find can reach
    /// it by name.
    /// </summary>
    public static T Add<T>(string name, Component parent = null) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        if (parent != null)
            gameObject.transform.SetParent(parent.transform);
        return gameObject.AddComponent<T>();
    }

    public static PlantProgressBar ProgressBar(Material sharedMaterial)
    {
        var bar = Add<PlantProgressBar>("ProgressBar");
        // The renderer goes on the bar's own object, so bar.GetComponent<SpriteRenderer>() finds
        // it.
        var spriteRenderer = bar.gameObject.AddComponent<SpriteRenderer>();
        spriteRenderer.sharedMaterial = sharedMaterial;
        var icon = Add<SpriteRenderer>("Icon", bar);
        // The icon gets a material of its own, so its values never mix with the bar's.
        icon.sharedMaterial = new Material();
        Serialize(bar, "spriteRenderer", spriteRenderer);
        Serialize(bar, "icon", icon);
        // Awake is sent only after both private fields are set, since AddComponent here does not
        // call it.
        bar.gameObject.SendMessage("Awake");
        return bar;
    }

    public static MaterialCell MaterialCell()
    {
        var cell = Add<MaterialCell>("MaterialCell");
        // MaterialCell gets no Awake: its references are public and are set straight.
        cell.cellBg = cell.gameObject.AddComponent<Image>();
        cell.nameText = Add<Text>("Name", cell);
        cell.countText = Add<Text>("Count", cell);
        cell.descText = Add<Text>("Desc", cell);
        cell.textBg = Add<Image>("TextBg", cell).gameObject;
        cell.enduranceSlider = Add<Image>("EnduranceSlider", cell).gameObject;
        cell.icon = Add<Image>("Icon", cell);
        return cell;
    }

    public static CraftRole CraftRole(bool withRole2)
    {
        var role = Add<CraftRole>("CraftRole");
        Add<Image>("Background", role);
        role.role1 = Add<Image>("Role1", role);
        role.role1.material = new Material();
        // Without role2 the field keeps its default, the case CraftRoleWithoutRole2GreysRole1
        // covers.
        if (withRole2)
        {
            role.role2 = Add<Image>("Role2", role);
            role.role2.material = new Material();
        }
        role.timeText = Add<Text>("Time", role);
        // roleSaysing is private, so it goes through Serialize, and Awake follows so it sees every
        // field.
        Serialize(role, "roleSaysing", Add<Text>("Says", role).gameObject);
        role.gameObject.SendMessage("Awake");
        return role;
    }

    public static GameObject Light(string name)
    {
        var renderer = Add<MeshRenderer>(name);
        renderer.sharedMaterial = new Material();
        return renderer.gameObject;
    }

    public static SetLabPlantPlatformLight PlatformLight(GameObject powerLight, GameObject runningLight, bool hasPower, bool running)
    {
        // The task is a plain object with no GameObject or Awake; its four shared variables are
        // filled by reflection.
        var task = new SetLabPlantPlatformLight();
        Serialize(task, "powerLightObj", new SharedGameObject { Value = powerLight });
        Serialize(task, "runningLightObj", new SharedGameObject { Value = runningLight });
        Serialize(task, "hasPower", new SharedBool { Value = hasPower });
        Serialize(task, "running", new SharedBool { Value = running });
        return task;
    }
}
