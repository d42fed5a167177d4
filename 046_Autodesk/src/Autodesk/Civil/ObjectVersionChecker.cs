/*
 * Answers per-database questions about a runtime class by turning the Database and RXClass
 * wrappers' UnmanagedObject handles into native pointers and returning the matching Module1 query
 * result. Every method throws ArgumentNullException for a null argument before touching any
 * handle, checking arguments in parameter order. All members are static and the constructor is
 * private, so the class cannot be instantiated from outside.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil
{
    public sealed class ObjectVersionChecker
    {
        private unsafe ObjectVersionChecker()
        {
        }

        /// <summary>
        /// MarshalAs U1 fixes the bool's marshaled form at one byte when the method is called
        /// through interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsEntityCreatable(Database database)
        {
            const string str = "Database cannot be null";
            // Casting to object makes this a reference comparison, so any == operator overload on
            // Database is bypassed.
            if (null == (object)database)
            {
                throw new ArgumentNullException(str);
            }
            void* pointer1 = database.UnmanagedObject.ToPointer();
            // Creatable is the negation of the read-only test: a read-only database gives false,
            // any other gives true.
            return !Module1.IsDatabaseReadOnly((global::AcDbDatabase*)pointer1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsEntityWritable(Database database, RXClass rxClass)
        {
            const string str1 = "Database cannot be null";
            if (null == (object)database)
            {
                throw new ArgumentNullException(str1);
            }
            const string str2 = "Runtime Class cannot be null";
            if (null == (object)rxClass)
            {
                throw new ArgumentNullException(str2);
            }
            void* pointer1 = rxClass.UnmanagedObject.ToPointer();
            void* pointer2 = database.UnmanagedObject.ToPointer();
            // The result comes straight from HasRxClassInDatabase, without the inversion used in
            // IsEntityCreatable.
            return Module1.HasRxClassInDatabase((global::AcDbDatabase*)pointer2, (global::AcRxClass*)pointer1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsEntityReadable(Database database, RXClass rxClass)
        {
            const string str1 = "Database cannot be null";
            if (null == (object)database)
            {
                throw new ArgumentNullException(str1);
            }
            const string str2 = "Runtime Class cannot be null";
            if (null == (object)rxClass)
            {
                throw new ArgumentNullException(str2);
            }
            void* pointer1 = rxClass.UnmanagedObject.ToPointer();
            void* pointer2 = database.UnmanagedObject.ToPointer();
            // Readability is decided by IsDatabaseOfClass on the same database and class pointers.
            return Module1.IsDatabaseOfClass((global::AcDbDatabase*)pointer2, (global::AcRxClass*)pointer1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsEntityDeepClonable(Database srcDatabase, Database destDatabase, RXClass rxClass)
        {
            const string str1 = "Database cannot be null";
            if (null == (object)srcDatabase)
            {
                throw new ArgumentNullException(str1);
            }
            const string str = "Database cannot be null";
            if (null == (object)destDatabase)
            {
                throw new ArgumentNullException(str);
            }
            const string str2 = "Runtime Class cannot be null";
            if (null == (object)rxClass)
            {
                throw new ArgumentNullException(str2);
            }
            // Handles are read only after all three arguments have passed their null checks.
            void* pointer1 = rxClass.UnmanagedObject.ToPointer();
            void* pointer2 = destDatabase.UnmanagedObject.ToPointer();
            void* voidPtr2 = pointer2;
            void* pointer3 = srcDatabase.UnmanagedObject.ToPointer();
            // The source database goes first and the destination second; swapping the arguments
            // changes which database each native parameter receives.
            return Module1.IsSameDatabaseClass((global::AcDbDatabase*)pointer3, (global::AcDbDatabase*)voidPtr2, (global::AcRxClass*)pointer1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsEntityUpgradable(Database database, RXClass rxClass)
        {
            const string str1 = "Database cannot be null";
            if (null == (object)database)
            {
                throw new ArgumentNullException(str1);
            }
            const string str2 = "Runtime Class cannot be null";
            if (null == (object)rxClass)
            {
                throw new ArgumentNullException(str2);
            }
            void* pointer1 = rxClass.UnmanagedObject.ToPointer();
            void* pointer2 = database.UnmanagedObject.ToPointer();
            // Upgradability is reported directly by IsRxClassRegistered for this database and
            // class.
            return Module1.IsRxClassRegistered((global::AcDbDatabase*)pointer2, (global::AcRxClass*)pointer1);
        }
    }
}
