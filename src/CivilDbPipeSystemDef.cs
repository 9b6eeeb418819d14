/*
 * Wraps a native pipe system definition and exposes its system type, minimum cover and pipe
 * category list as managed members. Each member gets the native pointer through GetImpObj and
 * passes it to a Module1 function, so no values are cached on the managed side and every read or
 * write goes to the native object. Removing a category by index first checks the index against the
 * current native count.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Welvivio.AutoCAD.DatabaseServices;

namespace Welvivio.Pipe.DatabaseServices
{
    [Wrapper("CCivilDbPipeSystemDef")]
    public class CivilDbPipeSystemDef : CivilDbSystemDef
    {
        /// <summary>
        /// Passes the native pointer and autoDelete flag unchanged to the CivilDbSystemDef
        /// constructor.
        /// </summary>
        public CivilDbPipeSystemDef(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        #region BlockType 枚举
        /// <summary>
        /// Each member has an explicit integer value from 0 to 5.
        /// </summary>
        public enum BlockType
        {
            BlockGeneralNode = 0,
            BlockCircleWell = 1,
            BlockRectangleWell = 2,
            BlockPipeSign = 3,
            BlockCircleSection = 4,
            BlockRectangleSection = 5
        }
        #endregion

        #region Public 属性
        public unsafe SystemType SystemType
        {
            get 
            {
                var p = GetImpObj();
                // The getter casts the native value to this namespace's SystemType, and the setter
                // casts to the global Pipe.SystemType, so the two enums are matched by integer
                // value.
                return (SystemType)Module1.axe(p);
            }
            set
            {
                var p = GetImpObj();  
                Module1.axd(p, (global::Pipe.SystemType)value);
            }
        }

        public unsafe double MinCover
        {
            get 
            {
                var p = GetImpObj();
                return Module1.awy(p);
            }
            set 
            {
                var p = GetImpObj();
                Module1.awx(p, value);
            }
        }

        public unsafe int NumPipeCategories
        {
            get
            {
                var p = GetImpObj();
                return Module1.aww(p);
            }
        }
        #endregion

        #region Public 方法
        public unsafe void RemovePipeCategoryAt(int index)
        {
            var p = GetImpObj();
            // Valid indices run from 0 to NumPipeCategories minus 1, so with 3 categories, index 3
            // throws IndexOutOfRangeException before the native removal runs.
            if (index < 0 || index >= Module1.aww(p)) throw new IndexOutOfRangeException();
            Module1.axv(p, index);
        }

        public unsafe void RemoveAllPipeCategory()
        {
            var p = GetImpObj();
            Module1.axu(p);
        }
        #endregion

        #region internal 方法
        internal unsafe CCivilDbPipeSystemDef* GetImpObj()
        {
            // Reinterprets the base wrapper's UnmanagedObject handle as the pipe definition
            // pointer that every member passes to Module1.
            return (CCivilDbPipeSystemDef*)UnmanagedObject.ToPointer();
        }
        #endregion
    }
}
