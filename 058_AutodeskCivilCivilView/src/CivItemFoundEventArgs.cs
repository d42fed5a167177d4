/*
 * Event argument holding one name, set once at construction and read-only afterwards.
 */
using System;

namespace Autodesk.Civil.CivilView {
    public sealed class CivItemFoundEventArgs : EventArgs {
        public CivItemFoundEventArgs(string name) {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
