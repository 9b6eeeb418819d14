/*
 * Exposes a pipe category held in a native object as a managed object, reading and writing its
 * pipe type through DrariNia calls on that object's native pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

using Welvivio.Utility;
using Welvivio.AutoCAD.Geometry;
using Welvivio.AutoCAD.Runtime;
using Welvivio.AutoCAD.DatabaseServices;
using Welvivio.AutoCAD.GraphicsInterface;

namespace Welvivio.Pipe.DatabaseServices {
	[Wrapper("CCivilDbPipeCategory")]
	public class CivilDbPipeCategory : Welvivio.AutoCAD.DatabaseServices.DbObject {
public CivilDbPipeCategory(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
/// <summary>
/// Reinterprets the wrapped pointer as the native class type; both property accessors call this on
/// each get and set.
/// </summary>
unsafe internal new CCivilDbPipeCategory* GetImpObj()
{
return (CCivilDbPipeCategory*)UnmanagedObject.ToPointer();
}

public unsafe PipeType PipeType
	{ 
	get { 
		// The enum casts carry only the integer value, so the managed and native PipeType enums
		// must number their members the same way.
		return (PipeType)DrariNia.APIPE_CCivilDbPipeCategory_pipeType_get(GetImpObj());}
	set { 
		DrariNia.APIPE_CCivilDbPipeCategory_pipeType_set(GetImpObj(), (global::Pipe.PipeType)value);}
	}

	}
}
