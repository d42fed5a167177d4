/*
 * Represents a named code with a category and flags saying whether it applies to points, links and
 * shapes, raising change notifications when any flag, name or category property is set. A snapshot
 * of name and flags taken by logOldValues lets CodeContainer.MarkUpdatedCodes work out renames and
 * unchecked types after an edit. Items sort by name ignoring case.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    // [Code item: code item class]
    // The code item specifies what type of items the itme is 
    // and the name of code.
    public class CodeItem : PropertyChangedBase, ICode, IComparable
    {
        private string _name;
        private bool _point;
        private bool _link;
        private bool _shape;
        private string _category;

        #region Constructors
        /// <summary>
        /// Every constructor except the type-taking one enables all three flags; category defaults
        /// to "Standard" and OldName starts null, which MarkUpdatedCodes treats as no rename.
        /// </summary>
        public CodeItem()
        {
            _name = string.Empty;
            _point = true;
            _link = true;
            _shape = true;
            _category = "Standard";
            OldName = null;
        }

        public CodeItem(string name)
        {
            _name = name;
            _point = true;
            _link = true;
            _shape = true;
            _category = "Standard";
            OldName = null;
        }

        public CodeItem(string name, string cat)
        {
            _name = name;
            _point = true;
            _link = true;
            _shape = true;
            _category = cat;
            OldName = null;
        }

        /// <summary>
        /// Only the given type's flag is set and the others keep their default false, so new
        /// CodeItem("X", CodeType.Link) applies to links alone.
        /// </summary>
        public CodeItem(string name, CodeType type)
        {
            _name = name;            
            _category = "Standard";
            updateType(type);
            OldName = null;
        }
        #endregion Constructors

        [XmlAttribute]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                this.NotifyPropertyChanged(p => p.Name);
            }
        }

        [XmlAttribute]
        public bool Point
        {
            get
            {
                return _point;
            }
            set
            {
                _point = value;
                this.NotifyPropertyChanged(p => p.Point);
            }
        }

        [XmlAttribute]
        public bool Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
                this.NotifyPropertyChanged(p => p.Link);
            }
        }

        [XmlAttribute]
        public bool Shape
        {
            get
            {
                return _shape;
            }
            set
            {
                _shape = value;
                this.NotifyPropertyChanged(p => p.Shape);
            }
        }

        [XmlAttribute]
        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
                this.NotifyPropertyChanged(p => p.Category);
            }
        }

        /// <summary>
        /// Snapshot of the state before an edit, set by logOldValues; unlike the properties above
        /// these raise no change notification.
        /// </summary>
        public string OldName
        {
            get; set;
        }

        public bool OldPoint
        {
            get; set;
        }

        public bool OldLink
        {
            get; set;
        }

        public bool OldShape
        {
            get; set;
        }

        /// <summary>
        /// Turns on one type flag through its field, so no change notification fires; returns true
        /// only when that flag was off before, and false for an already set flag or an unknown
        /// type. It never clears a flag.
        /// </summary>
        public bool updateType(CodeType type)
        {
            switch (type)
            {
                case CodeType.Point:
                    {
                        if (Point) // already Point type
                        {
                            return false;
                        }
                        _point = true;
                    }
                    break;
                case CodeType.Link:
                    {
                        if (Link) // already Link type
                        {
                            return false;
                        }
                        _link = true;
                    }
                    break;
                case CodeType.Shape:
                    {
                        if (Shape) // already Shape type
                        {
                            return false;
                        }
                        _shape = true;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes fields directly, so copying raises no change notifications; the Old snapshot is
        /// copied too, keeping rename tracking intact on the copy.
        /// </summary>
        public void CopyFrom(CodeItem item)
        {
            _name = item.Name;
            _category = item.Category;
            _point = item.Point;
            _link = item.Link;
            _shape = item.Shape;
            OldName = item.OldName;
            OldPoint = item.OldPoint;
            OldLink = item.OldLink;
            OldShape = item.OldShape;
        }

        /// <summary>
        /// Case-insensitive name order; anything that is not a CodeItem, including null, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            var castObj = obj as CodeItem;
            if (castObj == null)
            {
                throw new ArgumentException();
            }
            return String.Compare(Name, castObj.Name, true);
        }

        /// <summary>
        /// Copies all nine values into a fresh default item through CopyFrom.
        /// </summary>
        public CodeItem Clone()
        {
            var newItem = new CodeItem();
            newItem.CopyFrom(this);
            return newItem;
        }

        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Call before the user edits so MarkUpdatedCodes can compare; for example old name "A"
        /// with Point set, later renamed to "B", maps "A" to "B" in the point updates.
        /// </summary>
        public void logOldValues()
        {
            OldName = Name;
            OldPoint = Point;
            OldLink = Link;
            OldShape = Shape;
        }
    }
}
