/*
 * Runs the game's UI scripts, gameplay data and tasks once each and prints the state they leave:
 * the progress bar's material values and visibility, the sling-shot icon, a material cell filled
 * and then cleared, a craft role greyed and timed, a gather config's first harvest, a plant
 * lookup, the platform lights and a plant task. The UI objects, lights and plant come from Scene,
 * which does the engine's part of building them. The gather config, database and task are built
 * directly.
 */
using System;
using System.Collections.Generic;
using Undying;
using Undying.Plants;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Both bars start on this one material, and reading a renderer's material gives that
        // renderer its own copy. The printout can then show 0.4 on bar's copy while the other bar
        // and shared still read 0.
        var shared = new Material();
        var bar = Scene.ProgressBar(shared);
        var other = Scene.ProgressBar(shared);
        // Read once up front: later reads of the same renderer return this same instance, so this
        // reference sees whatever the bar writes to its material.
        var material = bar.GetComponent<SpriteRenderer>().material;
        bar.SetProgress(0.4f);
        Console.WriteLine($"ProgressBar 0.4: active {bar.gameObject.activeSelf}, _Progress {material.GetFloat("_Progress")}, other bar {other.GetComponent<SpriteRenderer>().material.GetFloat("_Progress")}, shared {shared.GetFloat("_Progress")}");
        // A negative value is the case the tests expect to hide the bar, and the next printout
        // reports activeSelf after it.
        bar.SetProgress(-1f);
        bar.SetUseSecondTexture(true);
        // The keyword state is kept between the two toggles so one line can report both.
        var keyword = material.IsKeywordEnabled("_USESECONDTEXTURE");
        bar.SetUseSecondTexture(false);
        bar.SetIconVisible(false);
        bar.IconSprite = new Sprite { name = "Seed" };
        // Find looks only at direct children by name, so "Icon" reaches the child that
        // Scene.ProgressBar parented to the bar.
        Console.WriteLine($"ProgressBar -1: active {bar.gameObject.activeSelf}; second texture on {keyword}, off {material.IsKeywordEnabled("_USESECONDTEXTURE")}; icon shown {bar.transform.Find("Icon").gameObject.activeSelf}, sprite {bar.IconSprite.name}");

        var slingShot = Scene.Add<SlingShotProgressBar>("SlingShot");
        // 2 and 0 fall on either side of the rule the tests check, where only positive values show
        // the icon.
        slingShot.SetSlingShotIconActive(2f);
        var shown = slingShot.gameObject.activeSelf;
        slingShot.SetSlingShotIconActive(0f);
        Console.WriteLine($"SlingShot icon: 2 gives {shown}, 0 gives {slingShot.gameObject.activeSelf}");

        var cell = Scene.MaterialCell();
        cell.UpdateContent(new MaterialCellData { name = "Item_Weapon_Trap_Mine_T01", desc = "A mine", count = "3", isGray = true }, true);
        Console.WriteLine($"MaterialCell: {cell.nameText.text}, {cell.descText.text}, count {cell.countText.text}, icon {cell.icon.color}, endurance {cell.enduranceSlider.activeSelf}");
        cell.UpdateContent(new MaterialCellData { name = "Item_Wood", count = "5" }, false, false);
        Console.WriteLine($"MaterialCell wood, no count: count shown {cell.countText.gameObject.activeSelf}, icon {cell.icon.color}, endurance {cell.enduranceSlider.activeSelf}");
        // A null data object is the case the tests expect to hide the icon, name, text background
        // and endurance slider.
        cell.UpdateContent(null);
        // SetGray acts on cellBg, the Image on the cell's own object, not on the icon.
        cell.SetGray(true);
        Console.WriteLine($"MaterialCell null: icon {cell.icon.gameObject.activeSelf}, name {cell.nameText.gameObject.activeSelf}, text background {cell.textBg.activeSelf}; gray background {cell.cellBg.color}");

        // true also builds role2, so both fades can be read.
        var role = Scene.CraftRole(true);
        // Looked up once, so the same GameObject is reported after CannotCraft and after CanCraft.
        var says = role.transform.Find("Says").gameObject;
        role.CannotCraft();
        Console.WriteLine($"CraftRole cannot: fade {role.role1.material.GetFloat("_GrayScale_Fade_1")}, {role.role2.material.GetFloat("_GrayScale_Fade_1")}, speech {says.activeSelf}");
        role.CanCraft();
        role.SetTime(12);
        // The time text is kept before SetTimeEmpty so both values can be printed.
        var time = role.timeText.text;
        role.SetTimeEmpty();
        Console.WriteLine($"CraftRole can: fade {role.role1.material.GetFloat("_GrayScale_Fade_1")}, {role.role2.material.GetFloat("_GrayScale_Fade_1")}, speech {says.activeSelf}; time \"{time}\", empty \"{role.timeText.text}\"");

        var gather = new GatherConfig { states = new List<GatherConfig.ProgressState> { new GatherConfig.ProgressState { harvestItemId = "Item_Wood", harvestItemCount = 3 } } };
        // ItemMaterial is a struct, so item keeps Item_Wood x3 after the states are cleared.
        var item = gather.GatherItem;
        gather.states.Clear();
        // default(ItemMaterial) has a null itemId and count 0, and struct Equals compares these
        // field by field.
        Console.WriteLine($"GatherItem: {item.itemId} x{item.count}; no states gives default {gather.GatherItem.Equals(default(ItemMaterial))}");

        // The initializer adds to the list the database already creates. Find gives null when no
        // entry's id matches, as with Plant_Rice.
        var database = new PlantDatabase { entries = { new PlantData { 作物Id = "Plant_Tomato" }, new PlantData { 作物Id = "Plant_Corn", 种子 = "Item_Seed_Corn" } } };
        Console.WriteLine($"PlantDatabase: Plant_Corn has seed {database.Find("Plant_Corn").种子}; Plant_Rice found {database.Find("Plant_Rice") != null}");

        // Both lights are made once and reused in both passes, so the second pass starts from the
        // material values the first pass wrote.
        var powerLight = Scene.Light("PowerLight");
        var runningLight = Scene.Light("RunningLight");
        foreach (var (hasPower, running) in new[] { (true, true), (false, true) })
        {
            var status = Scene.PlatformLight(powerLight, runningLight, hasPower, running).OnUpdate();
            var light = runningLight.GetComponent<MeshRenderer>().material;
            Console.WriteLine($"PlatformLight power {hasPower}, running {running}: {status}, power light {powerLight.GetComponent<MeshRenderer>().material.GetFloat("_HasPower")}, running light {light.GetFloat("_HasPower")} flickering {light.GetFloat("_IsAFlickering")}");
        }
        // An empty power slot and a running-light object with no MeshRenderer; the line prints the
        // status OnUpdate returns for them.
        Console.WriteLine($"PlatformLight empty slot, bare object: {Scene.PlatformLight(null, new GameObject("Bare"), true, true).OnUpdate()}");

        var plant = Scene.Add<Plant>("Plant");
        plant.GrowProgress = 0.25f;
        // The arguments are plant id, start time and seed count, as the tests read them back.
        var task = new PlantTask("Plant_Tomato", 1000, 4);
        Console.WriteLine($"Plant: grow {plant.GrowProgress}; task {task.PlantId}, start {task.StartTime}, seeds {task.seedCount}");
        // The tests expect a reset task to equal a fresh PlantTask whose PlantId is the empty
        // string.
        task.Reset();
        Console.WriteLine($"PlantTask reset: id \"{task.PlantId}\", start {task.StartTime}, seeds {task.seedCount}");
    }
}
