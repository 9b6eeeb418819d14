// Stand-in for the native pipe-network engine, which can't be had here: its objects live in unmanaged
// memory and hold the values and lists that the wrappers set and read.
using System;
using System.Runtime.InteropServices;

namespace Pipe
{
    public enum PipeType { Circle = 0, Rectangle = 1 }

    public enum SystemType { Rainwater = 0, Sewage = 1 }

    public enum JointMode { PipeTop = 0, WaterSurface = 1, PipeBottom = 2 }
}

public unsafe struct PointerList
{
    public int Count;
    int capacity;
    void** items;

    public void* At(int index) => index < 0 || index >= Count ? null : items[index];

    // A definition owns what it holds, so it refuses a pointer it already holds.
    public bool Insert(int index, void* item)
    {
        if (index < 0 || index > Count) return false;
        for (int i = 0; i < Count; i++) if (items[i] == item) return false;
        if (Count == capacity) items = (void**)NativeMemory.Realloc(items, (nuint)((capacity = capacity * 2 + 4) * sizeof(void*)));
        for (int i = Count++; i > index; i--) items[i] = items[i - 1];
        items[index] = item;
        return true;
    }

    public void RemoveAt(int index)
    {
        if (index < 0 || index >= Count) return;
        for (int i = index + 1; i < Count; i++) items[i - 1] = items[i];
        Count--;
    }

    public void Clear() => Count = 0;
}

public struct CLayerKeyDefinition {}

public struct CCivilDbSystemDef { public PointerList LayerKeys; }

public struct CCivilDbPipeSystemDef
{
    public CCivilDbSystemDef Base;
    public Pipe.SystemType SystemType;
    public double MinCover;
    public PointerList PipeCategories;
}

public struct CCivilDbPipeCategory { public Pipe.PipeType PipeType; }

public struct CCivilDbVarsPipeBase { public Pipe.JointMode RainwaterPipeJointMode, SewagePipeJointMode; }

public static unsafe class Module1
{
    public static Pipe.SystemType axe(CCivilDbPipeSystemDef* p) => p->SystemType;
    public static void axd(CCivilDbPipeSystemDef* p, Pipe.SystemType value) => p->SystemType = value;
    public static double awy(CCivilDbPipeSystemDef* p) => p->MinCover;
    public static void awx(CCivilDbPipeSystemDef* p, double value) => p->MinCover = value;
    public static int aww(CCivilDbPipeSystemDef* p) => p->PipeCategories.Count;
    public static void axv(CCivilDbPipeSystemDef* p, int index) => p->PipeCategories.RemoveAt(index);
    public static void axu(CCivilDbPipeSystemDef* p) => p->PipeCategories.Clear();

    public static int axo(CCivilDbSystemDef* p) => p->LayerKeys.Count;
    public static bool ayh(CCivilDbSystemDef* p, CLayerKeyDefinition* layerKey) => p->LayerKeys.Insert(p->LayerKeys.Count, layerKey);
    public static bool ayg(CCivilDbSystemDef* p, int index, CLayerKeyDefinition* layerKey) => p->LayerKeys.Insert(index, layerKey);
    public static CLayerKeyDefinition* ayf(CCivilDbSystemDef* p, int index) => (CLayerKeyDefinition*)p->LayerKeys.At(index);
    public static void ayd(CCivilDbSystemDef* p, int index) => p->LayerKeys.RemoveAt(index);
}

public static unsafe class DrariNia
{
    public static Pipe.PipeType APIPE_CCivilDbPipeCategory_pipeType_get(CCivilDbPipeCategory* p) => p->PipeType;
    public static void APIPE_CCivilDbPipeCategory_pipeType_set(CCivilDbPipeCategory* p, Pipe.PipeType value) => p->PipeType = value;
    public static Pipe.JointMode APIPE_CCivilDbVarsPipeBase_rainwaterPipeJointMode_get(CCivilDbVarsPipeBase* p) => p->RainwaterPipeJointMode;
    public static void APIPE_CCivilDbVarsPipeBase_rainwaterPipeJointMode_set(CCivilDbVarsPipeBase* p, Pipe.JointMode value) => p->RainwaterPipeJointMode = value;
    public static Pipe.JointMode APIPE_CCivilDbVarsPipeBase_sewagePipeJointMode_get(CCivilDbVarsPipeBase* p) => p->SewagePipeJointMode;
    public static void APIPE_CCivilDbVarsPipeBase_sewagePipeJointMode_set(CCivilDbVarsPipeBase* p, Pipe.JointMode value) => p->SewagePipeJointMode = value;
}

// The host's part: it makes native objects and fills a system's pipe categories, which the wrappers only count and remove.
public static unsafe class PipeEngine
{
    public static IntPtr New<T>() where T : unmanaged => (IntPtr)NativeMemory.AllocZeroed((nuint)sizeof(T));

    public static void AppendPipeCategory(IntPtr pipeSystemDef, IntPtr pipeCategory)
    {
        var p = (CCivilDbPipeSystemDef*)pipeSystemDef;
        p->PipeCategories.Insert(p->PipeCategories.Count, (void*)pipeCategory);
    }
}
