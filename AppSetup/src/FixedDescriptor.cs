/*
 * Provides preset arguments for file entries. Each constructor passes a fixed group of strings and
 * true to FileEntry, and the constructors differ only in which strings they pick.
 */
namespace App.Setup
{
    public class FixedDescriptor : FileEntry
    {

        public FixedDescriptor(int index) :
                base(index, StringLookup.ReadString(5585), StringLookup.ReadString(96978), StringLookup.ReadString(97025), StringLookup.ReadString(97148), true)
        {
        }

        /// <summary>
        /// The bool parameters are never read; only how many are given selects the overload, and
        /// with it the string set.
        /// </summary>
        public FixedDescriptor(int index, bool alternate) :
                base(index, StringLookup.ReadString(5585), StringLookup.ReadString(97314), StringLookup.ReadString(97351), StringLookup.ReadString(97501), true)
        {
        }

        public FixedDescriptor(int index, bool alternate, bool extended) :
                base(index, StringLookup.ReadString(5585), StringLookup.ReadString(97733), StringLookup.ReadString(97790), StringLookup.ReadString(97934), true)
        {
        }

        /// <summary>
        /// Only this overload passes a different name string from the others.
        /// </summary>
        public FixedDescriptor(int index, bool alternate, bool extended, bool separate) :
                base(index, StringLookup.ReadString(9759), StringLookup.ReadString(98154), StringLookup.ReadString(98201), StringLookup.ReadString(98278), true)
        {
        }

        /// <summary>
        /// Takes the path from the caller; StandardProvider uses this form with a rootFolder-based
        /// path.
        /// </summary>
        public FixedDescriptor(int index, string path) :
                base(index, StringLookup.ReadString(5585), path, StringLookup.ReadString(98387), StringLookup.ReadString(98510), true)
        {
        }
    }
}
