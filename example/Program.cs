/*
 * Sets up a sewage pipe system definition, its layer keys, its pipe categories and a set of
 * joint-mode variables through their wrappers, printing each value after it is set or changed.
 * Each wrapper is built over a new native object from PipeEngine.New with false as its second
 * argument. Pipe categories are attached with PipeEngine.AppendPipeCategory on the raw pointers,
 * and the system wrapper is then used only to count and remove them.
 */
using System;
using Welvivio.AutoCAD.DatabaseServices;
using Welvivio.Pipe;
using Welvivio.Pipe.DatabaseServices;

var system = new CivilDbPipeSystemDef(PipeEngine.New<CCivilDbPipeSystemDef>(), false);
system.SystemType = SystemType.Sewage;
system.MinCover = 0.7;
Console.WriteLine($"system type: {system.SystemType}, minimum cover: {system.MinCover}");

system.AddLayerKey(new LayerKeyDefinition(PipeEngine.New<CLayerKeyDefinition>(), false));
system.AddLayerKey(new LayerKeyDefinition(PipeEngine.New<CLayerKeyDefinition>(), false));
// Inserting at 0 puts this third key in front, so the keys read back as this one and then the two
// added keys, as the tests also check.
system.InsertLayerKeyAt(0, new LayerKeyDefinition(PipeEngine.New<CLayerKeyDefinition>(), false));
Console.WriteLine($"layer keys: {system.NumOfLayerKey}");
// Each key prints as its native address in hex, so the printout shows the order of the three
// distinct objects.
for (int i = 0; i < system.NumOfLayerKey; i++) Console.WriteLine($"  key {i}: 0x{system.GetLayerKeyAt(i).UnmanagedObject:x}");
// Index 1 is the first key that was added, so two keys are left.
system.DeleteLayerKeyAt(1);
Console.WriteLine($"layer keys after deleting key 1: {system.NumOfLayerKey}");

var circle = new CivilDbPipeCategory(PipeEngine.New<CCivilDbPipeCategory>(), false) { PipeType = PipeType.Circle };
var rectangle = new CivilDbPipeCategory(PipeEngine.New<CCivilDbPipeCategory>(), false) { PipeType = PipeType.Rectangle };
Console.WriteLine($"pipe types: {circle.PipeType}, {rectangle.PipeType}");
PipeEngine.AppendPipeCategory(system.UnmanagedObject, circle.UnmanagedObject);
PipeEngine.AppendPipeCategory(system.UnmanagedObject, rectangle.UnmanagedObject);
Console.WriteLine($"pipe categories: {system.NumPipeCategories}");
system.RemovePipeCategoryAt(0);
Console.WriteLine($"pipe categories after removing one: {system.NumPipeCategories}");
// Only one category is left, so index 5 is out of range and the wrapper throws
// IndexOutOfRangeException instead of removing anything.
try { system.RemovePipeCategoryAt(5); }
catch (IndexOutOfRangeException) { Console.WriteLine("removing pipe category 5 was refused: no such index"); }
system.RemoveAllPipeCategory();
Console.WriteLine($"pipe categories after removing all: {system.NumPipeCategories}");

var vars = new CivilDbVarsPipeBase(PipeEngine.New<CCivilDbVarsPipeBase>(), false);
vars.RainwaterPipeJointMode = JointMode.WaterSurface;
vars.SewagePipeJointMode = JointMode.PipeBottom;
Console.WriteLine($"joint modes: rainwater {vars.RainwaterPipeJointMode}, sewage {vars.SewagePipeJointMode}");
