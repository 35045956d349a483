/*
 * Checks UI scripts: the debug message singleton, logging of a localized string, the rayshield
 * hint that depends on the main inventory, inventory checks that write to the console, and menu
 * selection driven by the vertical axis. Results are read from the log that SceneTest captures,
 * from Text contents and from active flags. The menu tests share the fields marker, positions and
 * clicked, and xUnit creates a new instance of the class for each test.
 */
using MoreMountains.InventoryEngine;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.UI;
using Xunit;

public class UiTests : SceneTest
{
    [Fact]
    public void DebugMessageManagerKeepsOneInstanceAndShowsMessages()
    {
        var first = new GameObject("Debug");
        var text = first.AddComponent<Text>();
        Engine.Add<DebugMessageManager>(first, "debugTextUI", text);
        var second = new GameObject("Debug copy");
        Engine.Add<DebugMessageManager>(second);

        DebugMessageManager.instance.PresentMessage("Hello");

        // Unity's bool conversion is false for a destroyed object, so the second manager has been
        // removed and the first one kept.
        Assert.False(second);
        Assert.Equal("Hello", text.text);
        Object.Destroy(first);
        // Once the first manager is destroyed, reading instance gives a manager on a new object
        // with this name.
        Assert.Equal("DebugMessageManager : Singleton", DebugMessageManager.instance.gameObject.name);
    }

    [Fact]
    public void LocalizedStringUserLogsTheEntryFromItsTable()
    {
        Engine.Add<LocalizedStringUser>(new GameObject("Localized"), "_localizedStringTable", new LocalizedStringTable { TableReference = "Dialogues" });

        // Two frames pass before the log is read, which gives the string time to load from the
        // Dialogues table.
        Frames(2);

        Assert.Contains("Scene 1, dialogue 1, line 1", log.ToString());
    }

    /// <summary>
    /// The inventory is tagged MainInventory and holds the given item IDs, and the rayshield tests
    /// build their inventory with it.
    /// </summary>
    static Inventory MainInventory(params string[] items) =>
        Engine.Add<Inventory>(new GameObject("MainInventory") { tag = "MainInventory" }, "ItemIDs", items);

    /// <summary>
    /// A null message is passed in the last rayshield test to reach the missing-message log.
    /// </summary>
    static GameObject RayshieldZone(GameObject message)
    {
        var zone = new GameObject("RayshieldZone");
        Engine.Add<RayshieldMessage>(zone, "rayshieldMessage", message);
        return zone;
    }

    [Fact]
    public void RayshieldHintShowsForAPlayerWithoutTheKeyUntilItLeaves()
    {
        var message = new GameObject("Message");
        message.SetActive(false);
        // Only a Chicken is held, so the player lacks the key and the hint should appear.
        MainInventory("Chicken");
        var zone = RayshieldZone(message);
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider2D>();

        zone.SendMessage("OnTriggerEnter2D", player);
        Assert.True(message.activeSelf);
        // Leaving the zone hides the hint again.
        zone.SendMessage("OnTriggerExit2D", player);
        Assert.False(message.activeSelf);
    }

    [Fact]
    public void RayshieldHintStaysHiddenWithTheKeyAndLogsAMissingMessage()
    {
        var message = new GameObject("Message");
        message.SetActive(false);
        var inventory = MainInventory("RayshieldNanoKey");
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider2D>();

        RayshieldZone(message).SendMessage("OnTriggerEnter2D", player);
        Assert.False(message.activeSelf);
        // Emptying the items removes the key, so the second zone goes on to need its message,
        // which is null.
        inventory.ItemIDs = new string[0];
        RayshieldZone(null).SendMessage("OnTriggerEnter2D", player);

        Assert.Contains("You have to set the Rayshield Message", log.ToString());
    }

    [Fact]
    public void InventoryManagementLogsTheChickenOrTheMissingInventory()
    {
        var main = new GameObject("Main");
        Engine.Add<Inventory>(main, "ItemIDs", new[] { "Sword", "Chicken" });
        Engine.Add<W_InventoryManagement>(new GameObject("Checker"), "main", main);
        // This checker points at an object with no Inventory and must log that the inventory is
        // missing instead of failing.
        Engine.Add<W_InventoryManagement>(new GameObject("Checker without inventory"), "main", new GameObject("Empty"));

        Engine.Frame(0.5f);

        Assert.Contains("There is an item Chicken", log.ToString());
        Assert.Contains("There are not inventory main", log.ToString());
        // The one inventory does hold a Chicken, so the message for a missing chicken must not
        // show up.
        Assert.DoesNotContain("No chicken", log.ToString());
    }

    GameObject marker;
    Transform[] positions;
    readonly System.Collections.Generic.List<int> clicked = new System.Collections.Generic.List<int>();

    void Menu()
    {
        var buttons = new Button[3];
        positions = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // The index is copied because a for-loop variable is shared across iterations.
            // Capturing i directly would make every listener record 3.
            int index = i;
            buttons[i] = new GameObject("Button " + i).AddComponent<Button>();
            buttons[i].onClick.AddListener(() => clicked.Add(index));
            // Positions lie at y 0, -1 and -2, so each selected button gives a distinct marker
            // position.
            positions[i] = new GameObject("Position " + i) { transform = { position = new Vector3(0, -i, 0) } }.transform;
        }
        marker = new GameObject("Marker");
        Engine.Add<SelectedButtonController>(new GameObject("Menu"), "buttonsArrayInOrder", buttons, "selectButtonPositions", positions, "buttonAnimated", marker);
    }

    /// <summary>
    /// The axis is held for one frame and then released for one, which makes a single push and
    /// release.
    /// </summary>
    static void Push(float vertical)
    {
        Input.axes["Player1_Vertical"] = vertical;
        Engine.Frame(0.5f);
        Input.axes["Player1_Vertical"] = 0;
        Engine.Frame(0.5f);
    }

    [Fact]
    public void MenuSelectionMovesDownAndClicksTheSelectedButton()
    {
        Menu();
        Engine.Frame(0.5f);
        // Before any input, the first frame puts the marker on button 0.
        Assert.Equal(positions[0].position, marker.transform.position);

        Push(-1);
        Assert.Equal(positions[1].position, marker.transform.position);
        // Shoot and Jump each click the selected button once, which gives two clicks on index 1.
        Input.down.Add("Player1_Shoot");
        Engine.Frame(0.5f);
        Input.down.Add("Player1_Jump");
        Engine.Frame(0.5f);

        Assert.Equal(new[] { 1, 1 }, clicked);
    }

    [Fact]
    public void MenuSelectionMovesOncePerPushAndStopsAtBothEnds()
    {
        Menu();
        Push(1);
        // Pushing up while on the top button leaves the marker where it is.
        Assert.Equal(positions[0].position, marker.transform.position);
        Input.axes["Player1_Vertical"] = -1;
        // Holding down for four frames moves the marker only one step. Another step needs a
        // release first.
        Frames(4);
        Assert.Equal(positions[1].position, marker.transform.position);
        Input.axes["Player1_Vertical"] = 0;
        Engine.Frame(0.5f);
        Push(-1);
        // The second push down starts from index 2, the last button, so the marker stays there.
        Push(-1);
        Assert.Equal(positions[2].position, marker.transform.position);

        Push(1);
        Assert.Equal(positions[1].position, marker.transform.position);
    }
}
