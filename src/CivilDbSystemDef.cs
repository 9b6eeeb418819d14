/*
 * Wraps a native system definition stored as a dictionary record and manages its ordered list of
 * layer keys. Members get the native pointer through GetImpObj and call Module1 functions on it,
 * so the count and the contents always come from the native object. Adding and inserting hand over
 * the native pointer of a managed LayerKeyDefinition. Reading by index wraps the native pointer
 * that comes back in a new LayerKeyDefinition. Reads and deletes by index check the index against
 * NumOfLayerKey first.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Welvivio.AutoCAD.DatabaseServices;

namespace Welvivio.Pipe.DatabaseServices
{
    [Wrapper("CCivilDbSystemDef")]
    public class CivilDbSystemDef : Welvivio.AutoCAD.DatabaseServices.DbDictRecord
    {
        public CivilDbSystemDef(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        #region 属性
        public unsafe int NumOfLayerKey
        {
            get 
            {
                var p = GetImpObj();

                return Module1.axo(p);
            }
        }
        #endregion

        #region Public 方法
        public bool AddLayerKey(Welvivio.AutoCAD.DatabaseServices.LayerKeyDefinition layerKey)
        {
            unsafe
            {
                var p = GetImpObj();

                // Only the layer key's native pointer is passed on, and the managed wrapper given
                // as the argument is not kept here.
                var layerKeyDef = (CLayerKeyDefinition*)layerKey.UnmanagedObject.ToPointer();

                // Returns the native call's bool result unchanged.
                return Module1.ayh(p, layerKeyDef);
            }
        }

        public bool InsertLayerKeyAt(int index, Welvivio.AutoCAD.DatabaseServices.LayerKeyDefinition layerKey)
        {
            unsafe
            {
                var p = GetImpObj();

                var layerKeyDef = (CLayerKeyDefinition*)layerKey.UnmanagedObject.ToPointer();

                // No range check is done here, unlike GetLayerKeyAt and DeleteLayerKeyAt, so the
                // index reaches the native insert exactly as given.
                return Module1.ayg(p, index, layerKeyDef);
            }
        }

        public unsafe Welvivio.AutoCAD.DatabaseServices.LayerKeyDefinition GetLayerKeyAt(int index)
        {
            // A negative index or one at or past the current native count throws before the native
            // engine is asked for the key.
            if (index < 0 || index >= Module1.axo(GetImpObj())) throw new IndexOutOfRangeException();
            unsafe
            {
                var p = GetImpObj();

                var ptr = Module1.ayf(p, index);

                // A null native pointer gives null instead of a wrapper.
                if (ptr == null) return null;

                // The new wrapper is built over the returned pointer with autoDelete set to false.
                return new Welvivio.AutoCAD.DatabaseServices.LayerKeyDefinition((IntPtr)ptr, false);
            }
        }
        public unsafe void DeleteLayerKeyAt(int index)
        {
            // A negative index or one at or past the current count throws here, so the native delete
            // sees only indices within the list.
            if (index < 0 || index >= Module1.axo(GetImpObj())) throw new IndexOutOfRangeException();
            unsafe
            {
                var p = GetImpObj();

                Module1.ayd(p, index);
            }
        }
        #endregion

        #region internal 方法
        internal unsafe CCivilDbSystemDef* GetImpObj()
        {
            // Reinterprets the base wrapper's UnmanagedObject handle as the system definition
            // pointer used by every member here.
            return (CCivilDbSystemDef*)UnmanagedObject.ToPointer();
        }
        #endregion
    }
}
