/*
 * Defines FindOptions, a value type that compares find settings by type, case and whole-word
 * flags, and ObjectWithProperty, which pairs a found object with a find type string and a property
 * name and value.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    struct FindOptions : IEquatable<FindOptions>
    {
        public readonly FindType type;
        public readonly bool matchCase;
        public readonly bool matchWholeWord;
        public FindOptions(FindType _type, bool _matchCase, bool _matchWholeWord)
        {
            this.type = _type;
            this.matchCase = _matchCase;
            this.matchWholeWord = _matchWholeWord;
        }

        public bool Equals(FindOptions other)
        {
            // Two options are equal only when all three fields match.
            if (this.type == other.type && this.matchCase == other.matchCase && this.matchWholeWord == other.matchWholeWord)
            {
                return true;
            }
            return false;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            FindOptions objAsPart = (FindOptions)obj;
            return Equals(objAsPart);
        }

        public override int GetHashCode()
        {
            // Combines the three hashes with bitwise AND; options equal by Equals have equal field
            // hashes and so equal results.
            return this.type.GetHashCode() & matchCase.GetHashCode() & matchWholeWord.GetHashCode();
        }

        public static bool operator ==(FindOptions left, FindOptions right)
        {
            // Both operators defer to Equals, comparing all three fields.
            if ((object)left == null || (object)right == null)
                return Object.Equals(left, right);

            return left.Equals(right);
        }

        public static bool operator !=(FindOptions left, FindOptions right)
        {
            if ((object)left == null || (object)right == null)
                return !Object.Equals(left, right);

            return !left.Equals(right);
        }
    }

	public class ObjectWithProperty
	{
		/// <summary>
		/// Stores the four values as given, with no checks.
		/// </summary>
		public ObjectWithProperty(object parent, string findTypeStr, string propertyName, string propertyValue)
		{
            Parent = parent;
            FindTypeStr = findTypeStr;
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public object Parent { get; set; }
        public string FindTypeStr { get; set; }
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
    }
}
