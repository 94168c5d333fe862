/*
 * Checks the UI scripts, gameplay data and tasks through the same Scene helpers the example uses,
 * with each fact building its own objects. UiTests covers the progress bar's material and
 * visibility, the sling-shot icon, the material cell and the craft role. GameplayTests covers
 * GatherConfig, PlantDatabase, the platform-light task and PlantTask.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Undying;
using Undying.Plants;
using UnityEngine;
using Xunit;

public class UiTests
{
    [Fact]
    public void ProgressBarWritesItsOwnMaterialHidesWhenNegativeAndTogglesKeyword()
    {
        var shared = new Material();
        var bar = Scene.ProgressBar(shared);
        // A second bar on the same material shows that values land in copies for each renderer:
        // 0.4 on bar, 0.9 on other, and 0 still on shared.
        var other = Scene.ProgressBar(shared);
        bar.SetProgress(0.4f);
        other.SetProgress(0.9f);
        Assert.Equal(0.4f, bar.GetComponent<SpriteRenderer>().material.GetFloat("_Progress"));
        Assert.Equal(0f, shared.GetFloat("_Progress"));
        bar.SetProgress(-1f);
        Assert.False(bar.gameObject.activeSelf);
        // After -1 hides the bar, 0 must show it again, so zero counts as visible progress.
        bar.SetProgress(0f);
        Assert.True(bar.gameObject.activeSelf);
        bar.SetUseSecondTexture(true);
        Assert.True(bar.GetComponent<SpriteRenderer>().material.IsKeywordEnabled("_USESECONDTEXTURE"));
        bar.SetUseSecondTexture(false);
        Assert.False(bar.GetComponent<SpriteRenderer>().material.IsKeywordEnabled("_USESECONDTEXTURE"));
    }

    [Fact]
    public void SlingShotIconShowsForPositiveOnly()
    {
        var slingShot = Scene.Add<SlingShotProgressBar>("SlingShot");
        // Zero is the boundary: it hides the icon, and any positive value such as 0.5 shows it.
        slingShot.SetSlingShotIconActive(0f);
        Assert.False(slingShot.gameObject.activeSelf);
        slingShot.SetSlingShotIconActive(0.5f);
        Assert.True(slingShot.gameObject.activeSelf);
    }

    [Fact]
    public void MaterialCellFillsThenHidesOnNull()
    {
        var cell = Scene.MaterialCell();
        // With the optional arguments left out, isGray gives Color.gray on the icon and the
        // endurance slider stays hidden.
        cell.UpdateContent(new MaterialCellData { name = "Item_Wood", desc = "Wood", count = "5", isGray = true });
        Assert.Equal(("Item_Wood", "Wood", "5"), (cell.nameText.text, cell.descText.text, cell.countText.text));
        Assert.Equal(Color.gray, cell.icon.color);
        Assert.False(cell.enduranceSlider.activeSelf);
        // With (true, false) the trap-mine count gains a + prefix, yet the count text is hidden
        // while the endurance slider shows.
        cell.UpdateContent(new MaterialCellData { name = "Item_Weapon_Trap_Mine_T01", count = "2" }, true, false);
        Assert.Equal("+2", cell.countText.text);
        Assert.False(cell.countText.gameObject.activeSelf);
        Assert.True(cell.enduranceSlider.activeSelf);
        cell.UpdateContent(null);
        // All four must be hidden; joining them with || reports a failure without saying which one
        // was still shown.
        Assert.False(cell.icon.gameObject.activeSelf || cell.nameText.gameObject.activeSelf || cell.textBg.activeSelf || cell.enduranceSlider.activeSelf);
    }

    [Fact]
    public void MaterialCellSetGrayFadesTheBackgroundAndBack()
    {
        var cell = Scene.MaterialCell();
        cell.SetGray(true);
        // Only the alpha is checked for the gray state: 0.2.
        Assert.Equal(0.2f, cell.cellBg.color.a);
        cell.SetGray(false);
        Assert.Equal(Color.white, cell.cellBg.color);
    }

    [Fact]
    public void CraftRoleGreysRolesTogglesSpeechAndSetsTime()
    {
        var role = Scene.CraftRole(true);
        var says = role.transform.Find("Says").gameObject;
        role.CannotCraft();
        // When role2 exists, its fade is the one read.
        Assert.Equal(1f, role.role2.material.GetFloat("_GrayScale_Fade_1"));
        Assert.True(says.activeSelf);
        role.CanCraft();
        Assert.Equal(0f, role.role2.material.GetFloat("_GrayScale_Fade_1"));
        Assert.False(says.activeSelf);
        role.SetTime(7);
        Assert.Equal("7", role.timeText.text);
        role.SetTimeEmpty();
        Assert.Equal(string.Empty, role.timeText.text);
    }

    [Fact]
    public void CraftRoleWithoutRole2GreysRole1()
    {
        // Without role2, role1 is the image that must be greyed and restored.
        var role = Scene.CraftRole(false);
        role.CannotCraft();
        Assert.Equal(1f, role.role1.material.GetFloat("_GrayScale_Fade_1"));
        role.CanCraft();
        Assert.Equal(0f, role.role1.material.GetFloat("_GrayScale_Fade_1"));
    }
}

public class GameplayTests
{
    [Fact]
    public void GatherItemTakesTheFirstStateOrDefault()
    {
        // An empty second state follows the first to show that only the first state counts.
        var config = new GatherConfig { states = new List<GatherConfig.ProgressState> { new GatherConfig.ProgressState { harvestItemId = "Item_Wood", harvestItemCount = 3 }, new GatherConfig.ProgressState() } };
        Assert.Equal(new ItemMaterial("Item_Wood", 3), config.GatherItem);
        config.states.Clear();
        // With no states, GatherItem gives default(ItemMaterial) rather than throwing.
        Assert.Equal(default, config.GatherItem);
    }

    [Fact]
    public void PlantDatabaseFindsByIdOrNone()
    {
        var corn = new PlantData { 作物Id = "Plant_Corn" };
        var database = new PlantDatabase { entries = { new PlantData { 作物Id = "Plant_Tomato" }, corn } };
        // Same checks that the stored instance itself comes back, not an equal copy.
        Assert.Same(corn, database.Find("Plant_Corn"));
        Assert.Null(database.Find("Plant_Rice"));
    }

    [Fact]
    public void PlatformRunningLightGlowsOnlyWhenPoweredButFlickersWhenRunning()
    {
        // Each pass gets fresh lights, so the second cannot see the first's values. Running stays
        // true: both lights' _HasPower follows hasPower, while _IsAFlickering is 1 either way.
        foreach (var (hasPower, glow) in new[] { (true, 1f), (false, 0f) })
        {
            var powerLight = Scene.Light("PowerLight");
            var runningLight = Scene.Light("RunningLight");
            Assert.Equal(TaskStatus.Success, Scene.PlatformLight(powerLight, runningLight, hasPower, true).OnUpdate());
            var material = runningLight.GetComponent<MeshRenderer>().material;
            Assert.Equal((glow, glow, 1f), (powerLight.GetComponent<MeshRenderer>().material.GetFloat("_HasPower"), material.GetFloat("_HasPower"), material.GetFloat("_IsAFlickering")));
        }
    }

    [Fact]
    public void PlatformLightSkipsEmptySlotAndBareObject()
    {
        // A power object with no MeshRenderer and an empty running slot must still give Success.
        Assert.Equal(TaskStatus.Success, Scene.PlatformLight(new GameObject("Bare"), null, true, true).OnUpdate());
    }

    [Fact]
    public void PlantGrowsAndItsTaskResets()
    {
        var plant = Scene.Add<Plant>("Plant");
        plant.GrowProgress = 0.25f;
        Assert.Equal(0.25f, plant.GrowProgress);
        // The initializer sets Progress, Planted and Finished after the constructor, so Reset has
        // state to clear.
        var task = new PlantTask("Plant_Tomato", 1000, 4) { Progress = 0.5f, Planted = true, Finished = true };
        // The u suffixes match unsigned times, and LastUpdateProgressTime starts equal to the
        // given start time.
        Assert.Equal(("Plant_Tomato", 1000u, 1000u, 4), (task.PlantId, task.StartTime, task.LastUpdateProgressTime, task.seedCount));
        task.Reset();
        Assert.Equal(new PlantTask { PlantId = string.Empty }, task);
    }
}
