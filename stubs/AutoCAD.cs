// Stand-in for the CAD host's .NET API, which can't be had here: only what the wrappers name.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string nativeClassName) {}
    }
}

namespace Autodesk.AutoCAD.Geometry {}
namespace Autodesk.AutoCAD.DatabaseServices {}
namespace Autodesk.AutoCAD.Colors {}
