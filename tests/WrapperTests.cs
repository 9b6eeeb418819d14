/*
 * xUnit tests that build wrappers over new native objects from PipeEngine.New, then either set a
 * value and read it back or change the layer-key and pipe-category lists and check their counts,
 * order and refused input. NewSystem, NewKey and SystemWithCategories are the shared setup. Pipe
 * categories are filled only through PipeEngine.AppendPipeCategory, and the system wrapper only
 * counts and removes them.
 */
using System;
using Welvivio.AutoCAD.DatabaseServices;
using Welvivio.Pipe;
using Welvivio.Pipe.DatabaseServices;
using Xunit;

public class WrapperTests
{
    static CivilDbPipeSystemDef NewSystem() => new CivilDbPipeSystemDef(PipeEngine.New<CCivilDbPipeSystemDef>(), false);
    static LayerKeyDefinition NewKey() => new LayerKeyDefinition(PipeEngine.New<CLayerKeyDefinition>(), false);

    static CivilDbPipeSystemDef SystemWithCategories(int count)
    {
        var system = NewSystem();
        // Each pass appends a separately allocated category, so SystemWithCategories(3) starts
        // with a count of 3.
        for (int i = 0; i < count; i++) PipeEngine.AppendPipeCategory(system.UnmanagedObject, PipeEngine.New<CCivilDbPipeCategory>());
        return system;
    }

    [Fact]
    public void PipeCategoryKeepsItsPipeType()
    {
        var category = new CivilDbPipeCategory(PipeEngine.New<CCivilDbPipeCategory>(), false);
        category.PipeType = PipeType.Rectangle;
        Assert.Equal(PipeType.Rectangle, category.PipeType);
    }

    [Fact]
    public void SystemKeepsItsSystemType()
    {
        var system = NewSystem();
        system.SystemType = SystemType.Sewage;
        Assert.Equal(SystemType.Sewage, system.SystemType);
    }

    [Fact]
    public void SystemKeepsItsMinCover()
    {
        var system = NewSystem();
        system.MinCover = 0.7;
        // The value must come back exactly as set, so 0.7 is compared with no tolerance.
        Assert.Equal(0.7, system.MinCover);
    }

    [Fact]
    public void LayerKeysAreAddedInsertedReadAndDeletedInOrder()
    {
        var system = NewSystem();
        LayerKeyDefinition a = NewKey(), b = NewKey(), c = NewKey();
        Assert.True(system.AddLayerKey(a));
        Assert.True(system.AddLayerKey(b));
        // After a and b the list is [a, b], and inserting c at 0 shifts them up to give [c, a, b],
        // as the next three asserts check.
        Assert.True(system.InsertLayerKeyAt(0, c));
        Assert.Equal(3, system.NumOfLayerKey);
        Assert.Equal(c.UnmanagedObject, system.GetLayerKeyAt(0).UnmanagedObject);
        Assert.Equal(a.UnmanagedObject, system.GetLayerKeyAt(1).UnmanagedObject);
        Assert.Equal(b.UnmanagedObject, system.GetLayerKeyAt(2).UnmanagedObject);

        // Removing index 1 drops a, and b moves down into its place, leaving [c, b].
        system.DeleteLayerKeyAt(1);
        Assert.Equal(2, system.NumOfLayerKey);
        Assert.Equal(c.UnmanagedObject, system.GetLayerKeyAt(0).UnmanagedObject);
        Assert.Equal(b.UnmanagedObject, system.GetLayerKeyAt(1).UnmanagedObject);
    }

    [Fact]
    public void PipeCategoriesAreCountedAndRemoved()
    {
        var system = SystemWithCategories(3);
        Assert.Equal(3, system.NumPipeCategories);
        system.RemovePipeCategoryAt(1);
        Assert.Equal(2, system.NumPipeCategories);
        system.RemoveAllPipeCategory();
        Assert.Equal(0, system.NumPipeCategories);
    }

    [Fact]
    public void JointModesAreKeptApart()
    {
        var vars = new CivilDbVarsPipeBase(PipeEngine.New<CCivilDbVarsPipeBase>(), false);
        // The two fields get different modes, so a mix-up between them would fail one of the
        // asserts.
        vars.RainwaterPipeJointMode = JointMode.WaterSurface;
        vars.SewagePipeJointMode = JointMode.PipeBottom;
        Assert.Equal(JointMode.WaterSurface, vars.RainwaterPipeJointMode);
        Assert.Equal(JointMode.PipeBottom, vars.SewagePipeJointMode);
    }

    [Fact]
    public void PipeCategoryIndexOutsideTheListIsRefused()
    {
        var system = SystemWithCategories(2);
        // With two categories, -1 and 2 are both outside the valid 0..1 range, and the count check
        // afterwards shows the refused calls left the list unchanged.
        Assert.Throws<IndexOutOfRangeException>(() => system.RemovePipeCategoryAt(-1));
        Assert.Throws<IndexOutOfRangeException>(() => system.RemovePipeCategoryAt(2));
        Assert.Equal(2, system.NumPipeCategories);
    }

    [Fact]
    public void LayerKeyMistakesAreRefused()
    {
        var system = NewSystem();
        var key = NewKey();
        system.AddLayerKey(key);
        // With one key, only index 0 is valid; reads and deletes at 1 or -1 throw, unlike the add
        // and insert mistakes below, which return false.
        Assert.Throws<IndexOutOfRangeException>(() => system.GetLayerKeyAt(1));
        Assert.Throws<IndexOutOfRangeException>(() => system.DeleteLayerKeyAt(1));
        Assert.Throws<IndexOutOfRangeException>(() => system.GetLayerKeyAt(-1));
        Assert.Throws<IndexOutOfRangeException>(() => system.DeleteLayerKeyAt(-1));
        // A key that is already in the list is refused with false rather than added a second time.
        Assert.False(system.AddLayerKey(key));
        // With one key, the valid insert positions are 0 and 1, so 2 is refused, and the count
        // check confirms that neither refusal changed the list.
        Assert.False(system.InsertLayerKeyAt(2, NewKey()));
        Assert.Equal(1, system.NumOfLayerKey);
        Assert.Throws<NullReferenceException>(() => system.AddLayerKey(null));
    }
}
