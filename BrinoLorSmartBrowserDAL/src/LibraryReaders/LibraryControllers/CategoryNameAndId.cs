/*
 * Pairs a category name with a numeric Id, defining equality and hashing on the Id alone, so
 * instances with different names but the same Id count as equal.
 */
using System;

namespace BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers
{
    public class CategoryNameAndId:IEquatable<CategoryNameAndId>
    {
        public string Name { get; set; }
        public long Id { get; set; } = -1L;

        public CategoryNameAndId(string name , long id)
        {
            Name = name;
            Id = id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CategoryNameAndId);
        }

        public bool Equals(CategoryNameAndId other)
        {
            // A null other makes other?.Id a null long?, and comparing it with Id gives false.
            return Id == other?.Id;
        }

        public override int GetHashCode()
        {
            // Hashes only the Id, matching Equals.
            return Id.GetHashCode();
        }
    }
}
