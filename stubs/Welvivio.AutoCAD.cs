// Stand-in for the maker's CAD wrapper framework, which can't be had here: a wrapper holds the native pointer it is given.
using System;

namespace Welvivio.Utility {}
namespace Welvivio.AutoCAD.Geometry {}
namespace Welvivio.AutoCAD.Runtime {}
namespace Welvivio.AutoCAD.GraphicsInterface {}

namespace Welvivio.AutoCAD.DatabaseServices
{
    public class RxObject
    {
        public RxObject(IntPtr unmanagedPointer, bool autoDelete) => UnmanagedObject = unmanagedPointer;

        public IntPtr UnmanagedObject { get; }
    }

    public class DbObject : RxObject { public DbObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {} }

    public class DbDictRecord : DbObject { public DbDictRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {} }

    public class DbVars : DbObject { public DbVars(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {} }

    public class LayerKeyDefinition : RxObject { public LayerKeyDefinition(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {} }
}
