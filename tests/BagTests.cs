/*
 * Checks the bag's order without the title or episode. A one-scene game holding only an
 * EventsController and a wired Inventory is opened, ids go in and out through
 * EventsController.current, and the test reads the Bag array and the slot texts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests in the assembly run one at a time because Engine and EventsController.current are static.
/// </summary>
public class BagTests
{
    /// <summary>The bag's rules, run through EventsController as the engine starts the scripts.</summary>
    [Fact]
    public void ItemsComeFirstTheSixthIsLostAndRemovalShiftsUp()
    {
        Inventory inventory = null;
        Engine.Reset();
        Engine.AddScene(0, "Bag", () =>
        {
            new GameObject("Events").AddComponent<EventsController>();
            inventory = new GameObject("Inventory").AddComponent<Inventory>();
            inventory.ItemsNames = new[] { "Key", "Note", "Doll", "Candle" };
            inventory.ItemIcon = inventory.gameObject.AddComponent<Image>();
            inventory.Desription = inventory.gameObject.AddComponent<Text>();
            (inventory.Slot1, inventory.Slot2, inventory.Slot3, inventory.Slot4, inventory.Slot5, inventory.Slot6) =
                (new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>(),
                 new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>());
        });
        Engine.Open(0);

        // Each id goes in front and pushes the rest back. On the seventh add, the first 0, by then
        // in the sixth slot, drops out, which leaves 2, 1, 0, 3, 2, 1.
        foreach (int id in new[] { 0, 1, 2, 3, 0, 1, 2 }) EventsController.current.InvAdd(id);
        Assert.Equal(new[] { 2, 1, 0, 3, 2, 1 }, inventory.Bag);
        // Removing id 0 moves the later ids up and leaves the sixth slot Empty.
        EventsController.current.InvRemove(0);
        inventory.InventoryUpdate();
        Assert.Equal(new[] { "Doll", "Note", "Candle", "Doll", "Note", "Empty" },
            new[] { inventory.Slot1, inventory.Slot2, inventory.Slot3, inventory.Slot4, inventory.Slot5, inventory.Slot6 }.Select(t => t.text));
    }
}
