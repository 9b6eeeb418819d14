/*
 * Wraps a native set of pipe drawing variables as a managed DbVars object, with separate joint
 * modes for rainwater and sewage pipes. Each getter and setter resolves the native pointer through
 * GetImpObj and hands it to the matching DrariNia get or set call.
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
	[Wrapper("CCivilDbVarsPipeBase")]
	public class CivilDbVarsPipeBase : Welvivio.AutoCAD.DatabaseServices.DbVars {
public CivilDbVarsPipeBase(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
unsafe internal new CCivilDbVarsPipeBase* GetImpObj()
{
return (CCivilDbVarsPipeBase*)UnmanagedObject.ToPointer();
}

public unsafe JointMode RainwaterPipeJointMode
	{ 
	get { 
		// The value crosses between the managed and native JointMode enums by integer cast, so
		// both enums must use the same numbers.
		return (JointMode)DrariNia.APIPE_CCivilDbVarsPipeBase_rainwaterPipeJointMode_get(GetImpObj());}
	set { 
		DrariNia.APIPE_CCivilDbVarsPipeBase_rainwaterPipeJointMode_set(GetImpObj(), (global::Pipe.JointMode)value);}
	}public unsafe JointMode SewagePipeJointMode
	{ 
	get { 
		// Reads and writes its own native field, separate from the rainwater joint mode, so
		// setting one leaves the other unchanged.
		return (JointMode)DrariNia.APIPE_CCivilDbVarsPipeBase_sewagePipeJointMode_get(GetImpObj());}
	set { 
		DrariNia.APIPE_CCivilDbVarsPipeBase_sewagePipeJointMode_set(GetImpObj(), (global::Pipe.JointMode)value);}
	}

	}
}
